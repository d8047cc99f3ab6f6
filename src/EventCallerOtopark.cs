/*
 * Controls the in-game parking scene. Start shows sagsolbut only when the saved sensor choice is 2
 * and fites only when the saved automatic-gear setting is 0, then arms the camera switch after a
 * short delay. UpdateCameraState steps through the three SmoothFollow camera flags. Pause and
 * Resume set the time scale, and the remaining methods load scenes behind a randomly chosen
 * loading hint.
 */
using UnityEngine;
using System.Collections;
#pragma warning disable 219
#pragma warning disable 642
#pragma warning disable 162
#pragma warning disable 168

[System.Serializable]
public class EventCallerOtopark : MonoBehaviour
{
	public GameObject background;
	
	public Animator ani;
	
	public SmoothFollow sf;
	
	public GameObject fites;
	
	public Transform loadingscreen;
	
	public Transform[] loadingscreenhints;
	
	public int loadint = 0;
	
	public GameObject sagsolbut;
	
	/// <summary>
	/// Only WaitBeforeMove sets this, and each camera step clears it, which limits camera changes
	/// to one per 0.1 seconds of game time.
	/// </summary>
	private bool canSwitchCamera;
	
	public virtual  void  Start ()
	{
		if ( PlayerPrefs.GetInt("sensor") == 2 )
		{
			this.sagsolbut.SetActive(true);
		}
		else
		{
			this.sagsolbut.SetActive(false);
		}
		Time.timeScale = 1;
		SmoothFollow.c1 = true;
		// canSwitchCamera stays false until 0.1 s after start, so UpdateCameraState cannot switch
		// the camera before then.
		this.StartCoroutine_Auto(this.WaitBeforeMove());
		// A stored value other than 0 or 1 matches neither check and leaves fites in its scene
		// state.
		if ( PlayerPrefs.GetInt("otovites") == 0 )
		{
			this.fites.SetActive(true);
		}
		if ( PlayerPrefs.GetInt("otovites") == 1 )
		{
			this.fites.SetActive(false);
		}
		Time.timeScale = 1;
	}
	
	public virtual  void  Update ()
	{
	}
	
	public virtual  IEnumerator WaitBeforeMove ()
	{
		// This wait uses scaled time, so while Pause holds timeScale at 0 it does not finish until
		// Resume.
		yield return new WaitForSeconds(0.1f);
		this.canSwitchCamera = true;
	}
	
	/// <summary>
	/// Cycles c1→c2→c3→c1, one step per call. Each block clears canSwitchCamera, so later blocks in
	/// the same call are skipped. WaitForSeconds runs on scaled time, so no step happens while paused.
	/// </summary>
	public virtual  void  UpdateCameraState ()
	{
		if ( SmoothFollow.c1 && this.canSwitchCamera )
		{
			SmoothFollow.c2 = true;
			SmoothFollow.c3 = false;
			SmoothFollow.c1 = false;
			this.canSwitchCamera = false;
			this.StartCoroutine_Auto(this.WaitBeforeMove());
		}
		if ( SmoothFollow.c2 && this.canSwitchCamera )
		{
			SmoothFollow.c3 = true;
			SmoothFollow.c1 = false;
			SmoothFollow.c2 = false;
			this.canSwitchCamera = false;
			this.StartCoroutine_Auto(this.WaitBeforeMove());
		}
		if ( SmoothFollow.c3 && this.canSwitchCamera )
		{
			SmoothFollow.c1 = true;
			SmoothFollow.c2 = false;
			SmoothFollow.c3 = false;
			this.canSwitchCamera = false;
			this.StartCoroutine_Auto(this.WaitBeforeMove());
		}
	}
	
	public virtual  void  Pause ()
	{
		Time.timeScale = 0;
	}
	
	public virtual  void  Resume ()
	{
		Time.timeScale = 1;
	}
	
	public virtual  void  LoadingScreen ()
	{
		this.loadingscreen.gameObject.SetActive(true);
		this.loadingscreenhints[0].gameObject.SetActive(false);
		this.loadingscreenhints[1].gameObject.SetActive(false);
		this.loadingscreenhints[2].gameObject.SetActive(false);
		this.loadint = UnityEngine.Random.Range(0,3);
		this.loadingscreenhints[this.loadint].gameObject.SetActive(true);
	}
	
	public virtual  void  Restart ()
	{
		this.LoadingScreen();
		Application.LoadLevel("Otopark");
	}
	
	public virtual  void  Restarttest ()
	{
		this.LoadingScreen();
		Application.LoadLevel("Otoparktestsurusu");
	}
	
	public virtual  void  MainMenu ()
	{
		this.LoadingScreen();
		Application.LoadLevel("Menu");
	}
	
	public virtual  void  Blackbg ()
	{
		this.background.SetActive(true);
	}
	
	public virtual  void  Blackbgr ()
	{
		this.background.SetActive(false);
	}
	
	public virtual  void  NextLevel ()
	{
		if ( Parkur.pb )
		{
			FrontSensorTrigger.sensoron = false;
			PSArka.sensorarka = false;
			this.LoadingScreen();
			Application.LoadLevel("Otopark");
		}
		// The counter cycles 0, 1, 2, 0: a stored 2 becomes 3 and resets to 0. A missing key reads
		// as 0 and is saved as 1.
		int adCounter = PlayerPrefs.GetInt("reklam");
		adCounter++;
		if ( adCounter == 3 )
		{
			adCounter = 0;
		}
		PlayerPrefs.SetInt("reklam",adCounter);
		// Only normal mode plays the end animation; parkur mode has already requested the reload
		// above.
		if ( Parkur.pb == false )
		{
			this.ani.SetTrigger("bitis2");
		}
	}
	
	public virtual  void  Level ()
	{
		Time.timeScale = 1;
		// Restores normal time and advances the shared level index that LevelEditor reads.
		LevelEditor.levelIndex = LevelEditor.levelIndex + 1;
	}
}
