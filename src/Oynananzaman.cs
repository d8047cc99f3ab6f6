/*
 * Counts total play time in seconds, minutes and hours. The values are loaded from PlayerPrefs in
 * Start and written back every frame, and the object survives scene loads.
 */
using UnityEngine;
#pragma warning disable 219
#pragma warning disable 642
#pragma warning disable 162
#pragma warning disable 168

[System.Serializable]
public class Oynananzaman : MonoBehaviour
{
	public float saniye = 0;
	
	public int dakika = 0;
	
	public int saat = 0;
	
	public float toplamzaman = 0;
	
	public bool saniyeasim;
	
	public bool dakikaasim;
	
	public virtual  void  Start ()
	{
		this.saniye = PlayerPrefs.GetFloat("saniye");
		this.dakika = PlayerPrefs.GetInt("dakika");
		this.saat = PlayerPrefs.GetInt("saat");
	}
	
	public virtual  void  Update ()
	{
		DontDestroyOnLoad(this);
		// Values are saved before this frame's time is added, so the stored values lag one frame
		// behind.
		PlayerPrefs.SetFloat("saniye",this.saniye);
		PlayerPrefs.SetInt("dakika",this.dakika);
		PlayerPrefs.SetInt("saat",this.saat);
		this.saniye += Time.deltaTime;
		// At 60 seconds the count restarts at 0, and the flag adds one minute in the same frame.
		// Minutes roll into hours the same way.
		if ( this.saniye >= 60 )
		{
			this.saniye = 0;
			this.saniyeasim = true;
		}
		if ( this.saniyeasim )
		{
			this.dakika = this.dakika + 1;
			this.saniyeasim = false;
		}
		if ( this.dakika >= 60 )
		{
			this.dakika = 0;
			this.dakikaasim = true;
		}
		if ( this.dakikaasim )
		{
			this.saat = this.saat + 1;
			this.dakikaasim = false;
		}
	}
}
