/*
 * Keeps the coin count in a static field loaded from PlayerPrefs. Every frame it saves the count,
 * refreshes the label and keeps the object across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
#pragma warning disable 219
#pragma warning disable 642
#pragma warning disable 162
#pragma warning disable 168

[System.Serializable]
public class Parasist : MonoBehaviour
{
	[System.NonSerialized]
	public static  int para = 0;
	
	public Text paralabel;
	
	public virtual  void  Start ()
	{
		if ( !PlayerPrefs.HasKey("para") )
		{
			PlayerPrefs.SetInt("para",0);
		}
		Parasist.para = PlayerPrefs.GetInt("para");
	}
	
	public virtual  void  Update ()
	{
		PlayerPrefs.SetInt("para",Parasist.para);
		DontDestroyOnLoad(this);
		this.paralabel.text = para.ToString();
	}
	
	public virtual  void  SatinAl ()
	{
		// A purchase costs 200 and only goes through when the player can afford it: 250 leaves 50,
		// and 150 stays at 150.
		if ( Parasist.para >= 200 )
		{
			Parasist.para = Parasist.para - 200;
		}
	}
}
