/*
 * Menu-side controller. Start seeds default PlayerPrefs keys, copies the saved language, sound,
 * sensor and gear settings into the UI, and spawns zamanprefab once per instance. UI callbacks
 * write each changed setting straight back to PlayerPrefs. Update refreshes the cup percentage
 * label from LevelAlma.toplamkupasayi and the play-time label from the "saniye", "dakika" and
 * "saat" keys every frame. Level selection arrives through the static selected flag: another
 * script raises it, and the next Update loads the parking scene behind a loading screen.
 */
using UnityEngine;
using UnityEngine.UI;
#pragma warning disable 219
#pragma warning disable 642
#pragma warning disable 162
#pragma warning disable 168

[System.Serializable]
public class EventCaller : MonoBehaviour
{
	public Dropdown language;
	
	public GameObject cam;
	
	public bool sound= false;
	
	[System.NonSerialized]
	public static  bool levelFlag =false;
	[System.NonSerialized]
	public static  bool renkbool =false;
	public Toggle soundcheck;
	
	public bool sensor =false;
	
	public Toggle[] sensorcheck;
	
	public bool otomatikvites = false;
	
	public Toggle otocheck;
	
	public bool birdaha = false;
	
	public Toggle bdahacheck;
	
	public Transform helpTransform;
	
	public Text percentText;
	
	public int percentCount = 0;
	
	public Text oynsure;
	
	public int playedSeconds = 0;
	
	public Text topkupa;
	
	public GameObject zamanprefab;
	
	public bool zaman = true;
	
	public Transform loadingscreen;
	
	public Transform[] loadingscreenhints;
	
	public int loadint = 0;
	
	/// <summary>
	/// Raised from outside when a level is picked. Update consumes it once and clears it, and Start
	/// clears it so a stale value cannot trigger a load on entry.
	/// </summary>
	[System.NonSerialized]
	public static  bool selected;
	
	/// <summary>
	/// Guard that lets at most one of the three "oyunagiris" steps in Start run per call.
	/// </summary>
	private bool birdahayardim;
	
	public int prev = 0;
	
	public virtual  void  Start ()
	{
		EventCaller.selected = false;
		this.birdahayardim = true;
		if ( !PlayerPrefs.HasKey("lan") )
		{
			PlayerPrefs.SetInt("lan",0);
		}
		if ( this.language.value != PlayerPrefs.GetInt("lan") )
		{
			this.language.value = PlayerPrefs.GetInt("lan");
		}
		if ( !PlayerPrefs.HasKey("oyunagiris") )
		{
			PlayerPrefs.SetInt("oyunagiris",0);
		}
		if ( !PlayerPrefs.HasKey("birdaha") )
		{
			PlayerPrefs.SetInt("birdaha",0);
		}
		if ( !PlayerPrefs.HasKey("saniye") )
		{
			PlayerPrefs.SetFloat("saniye",0);
		}
		if ( !PlayerPrefs.HasKey("dakika") )
		{
			PlayerPrefs.SetInt("dakika",0);
		}
		if ( !PlayerPrefs.HasKey("saat") )
		{
			PlayerPrefs.SetInt("saat",0);
		}
		if ( this.zaman )
		{
			MonoBehaviour.Instantiate(zamanprefab, this.transform.position, this.transform.rotation);
			this.zaman = false;
		}
		if ( !PlayerPrefs.HasKey("otovites") )
		{
			PlayerPrefs.SetInt("otovites",0);
		}
		if ( !PlayerPrefs.HasKey("sensor") )
		{
			PlayerPrefs.SetInt("sensor",0);
		}
		if ( !PlayerPrefs.HasKey("sound") )
		{
			PlayerPrefs.SetInt("sound",0);
		}
		// Stored values other than 0 or 1 match neither branch and leave the toggle and field at
		// their inspector values.
		if ( PlayerPrefs.GetInt("sound") == 0 )
		{
			this.soundcheck.isOn = false;
			this.sound = false;
		}
		if ( PlayerPrefs.GetInt("sound") == 1 )
		{
			this.soundcheck.isOn = true;
			this.sound = true;
		}
		// The stored index comes from sensorcs, normally 0, 1 or 2, and must be a valid index into
		// sensorcheck.
		this.sensorcheck[PlayerPrefs.GetInt("sensor")].isOn = true;
		if ( PlayerPrefs.GetInt("otovites") == 0 )
		{
			this.otomatikvites = false;
			this.otocheck.isOn = false;
		}
		if ( PlayerPrefs.GetInt("otovites") == 1 )
		{
			this.otomatikvites = true;
			this.otocheck.isOn = true;
		}
		if ( PlayerPrefs.GetInt("birdaha") == 0 )
		{
			this.birdaha = false;
		}
		if ( PlayerPrefs.GetInt("birdaha") == 1 )
		{
			this.birdaha = true;
		}
		Time.timeScale = 1;
		EventCaller.levelFlag = false;
		EventCaller.renkbool = false;
		// The three checks run in order, and birdahayardim blocks the later ones once one fires,
		// so each start advances "oyunagiris" exactly one step: 0 to 1, 1 to 2, 2 to 0. Without
		// the guard, a stored 0 would pass all three checks and end at 0 again. Nothing advances
		// while birdaha is true.
		if ( PlayerPrefs.GetInt("oyunagiris") == 0 && !this.birdaha && this.birdahayardim )
		{
			PlayerPrefs.SetInt("oyunagiris",1);
			this.birdahayardim = false;
		}
		if ( PlayerPrefs.GetInt("oyunagiris") == 1 && !this.birdaha && this.birdahayardim )
		{
			PlayerPrefs.SetInt("oyunagiris",2);
			this.birdahayardim = false;
		}
		if ( PlayerPrefs.GetInt("oyunagiris") == 2 && !this.birdaha && this.birdahayardim )
		{
			this.birdahayardim = false;
			PlayerPrefs.SetInt("oyunagiris",0);
		}
	}
	
	public virtual  void  SetDil ()
	{
		PlayerPrefs.SetInt("lan",this.language.value);
	}
	
	public virtual  void  Update ()
	{
		// Integer division truncates: 7 cups gives 700/240 = 2, and 240 cups gives 100.
		this.percentCount = LevelAlma.toplamkupasayi * 100 / 240;
		this.percentText.text = "%" + this.percentCount;
		this.topkupa.text = LevelAlma.toplamkupasayi + "/240";
		// Only the seconds are rounded for display, so 12.6 shows as 13; hours and minutes are
		// shown as stored.
		this.playedSeconds = (int) Mathf.Round(PlayerPrefs.GetFloat("saniye"));
		this.oynsure.text = PlayerPrefs.GetInt("saat") + " : " + PlayerPrefs.GetInt("dakika") + " : " + this.playedSeconds;
		if ( EventCaller.selected )
		{
			this.Otopark();
			EventCaller.selected = false;
		}
	}
	
	public virtual  void  Quit ()
	{
		Application.Quit();
	}
	
	public virtual  void  sensorcs (int index)
	{
		// Reacts only when a toggle is switched on, so the three toggles behave as a radio group,
		// and switching the current one off saves nothing. If clearing the other toggles calls
		// back into this method, this early return stops those calls.
		if ( !this.sensorcheck[index].isOn )
		{
			return;
		}
		if ( index == 0 )
		{
			this.sensorcheck[1].isOn = false;
			this.sensorcheck[2].isOn = false;
		}
		if ( index == 1 )
		{
			this.sensorcheck[0].isOn = false;
			this.sensorcheck[2].isOn = false;
		}
		if ( index == 2 )
		{
			this.sensorcheck[1].isOn = false;
			this.sensorcheck[0].isOn = false;
		}
		PlayerPrefs.SetInt("sensor",index);
	}
	
	public virtual  void  OnSoundToggled ()
	{
		PlayerPrefs.SetInt("sound",this.soundcheck.isOn ? 1 : 0);
	}
	
	public virtual  void  otovites ()
	{
		PlayerPrefs.SetInt("otovites",this.otocheck.isOn ? 1 : 0);
	}
	
	public virtual  void  birdahagosterme ()
	{
		// Flips the setting only on the frame the left button is released; a call on any other
		// frame changes nothing.
		if ( Input.GetMouseButtonUp(0) )
		{
			if ( !this.birdaha )
			{
				this.birdaha = true;
				PlayerPrefs.SetInt("birdaha",1);
			}
			else
			{
				this.birdaha = false;
				PlayerPrefs.SetInt("birdaha",0);
			}
		}
	}
	
	public virtual  void  OpenStorePage ()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.alnevan.crazyrockets");
	}
	
	public virtual  void  parkurs (bool  parkurMode)
	{
		Parkur.pb = parkurMode;
	}
	
	public virtual  void  CamActive ()
	{
		this.cam.SetActive(true);
	}
	
	public virtual  void  CamDeactive ()
	{
		this.cam.SetActive(false);
	}
	
	public virtual  void  LevelBoolOn ()
	{
		EventCaller.levelFlag = true;
	}
	
	public virtual  void  LevelBoolOff ()
	{
		EventCaller.levelFlag = false;
	}
	
	public virtual  void  renkboolon ()
	{
		EventCaller.renkbool = true;
	}
	
	public virtual  void  renkbooloff ()
	{
		EventCaller.renkbool = false;
	}
	
	public virtual  void  LoadingScreen ()
	{
		this.loadingscreen.gameObject.SetActive(true);
		this.loadingscreenhints[0].gameObject.SetActive(false);
		this.loadingscreenhints[1].gameObject.SetActive(false);
		this.loadingscreenhints[2].gameObject.SetActive(false);
		// With int bounds the upper limit is excluded, so exactly one of hints 0, 1 or 2 is shown.
		this.loadint = UnityEngine.Random.Range(0,3);
		this.loadingscreenhints[this.loadint].gameObject.SetActive(true);
	}
	
	public virtual  void  Otoparktest ()
	{
		this.LoadingScreen();
		Application.LoadLevel("Otoparktestsurusu");
	}
	
	public virtual  void  Otopark ()
	{
		this.LoadingScreen();
		Application.LoadLevel("Otopark");
	}
}
