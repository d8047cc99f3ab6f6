/*
 * Sets up and runs one parking level in the driving scene. In normal mode, Start shows only the
 * selected level object, places the chosen car at the previous level's marker and sets the floor
 * label; Update then turns the radar arrow toward the current level. restart and NextLevel move
 * the car or advance the level, and both clear the shared timer, sensor and parked flags that
 * other scripts read. In parkur mode the level objects stay hidden, and the arrow and floor label
 * are switched off.
 */
using UnityEngine;
using UnityEngine.UI;
#pragma warning disable 219
#pragma warning disable 642
#pragma warning disable 162
#pragma warning disable 168

[System.Serializable]
public class LevelEditor : MonoBehaviour
{
	public Transform[] leveller;
	
	/// <summary>
	/// Level numbers, counted from 1, that belong to floor 1; the next two arrays do the same for
	/// floors 2 and 3.
	/// </summary>
	public int[] birincikat;
	
	public int[] ikincikat;
	
	public int[] ucuncukat;
	
	/// <summary>
	/// Assigned elsewhere; Update only uses it when it is not null.
	/// </summary>
	[System.NonSerialized]
	public static  GameObject directionTarget;
	public GameObject[] cars;
	
	public GameObject currentcar;
	
	public Transform radarok;
	
	public GameObject bitisekran;
	
	public Text katyardim;
	
	public GameObject katyr;
	
	/// <summary>
	/// Index into leveller for the active level.
	/// </summary>
	[System.NonSerialized]
	public static  int levelIndex;
	
	[System.NonSerialized]
	public static  int currentLevelCount;
	
	private Vector3 startPosition;
	
	private Vector3 startAngles;
	
	private bool v;
	
	private bool z;
	
	public virtual  void  Start ()
	{
		if ( Parkur.pb )
		{
			this.katyr.SetActive(false);
		}
		else
		{
			this.katyr.SetActive(true);
		}
		// Every level object starts hidden so that only the one activated next is visible.
		for ( var level = 0; level < leveller.Length; level++ )
		{
			this.leveller[level].gameObject.SetActive(false);
		}
		if ( !Parkur.pb )
		{
			LevelEditor.levelIndex = MenuLevelEditor.selectedLevel;
			this.leveller[LevelEditor.levelIndex].gameObject.SetActive(true);
			LevelEditor.currentLevelCount = LevelEditor.levelIndex;
			this.currentcar = this.cars[CarSpawner.selectedCarIndex];
			this.startPosition = this.currentcar.transform.position;
			this.startAngles = this.currentcar.transform.eulerAngles;
			// Levels above 1 start at the previous level's marker, raised 1 unit and turned 90
			// degrees in yaw. Levels 0 and 1 keep the car where the scene placed it.
			if ( MenuLevelEditor.selectedLevel > 1 )
			{
				Vector3 carPosition = this.currentcar.transform.position;
				carPosition.x = this.leveller[LevelEditor.levelIndex - 1].position.x;
				carPosition.y = this.leveller[LevelEditor.levelIndex - 1].position.y + 1;
				carPosition.z = this.leveller[LevelEditor.levelIndex - 1].position.z;
				this.currentcar.transform.position = carPosition;
				Vector3 carAngles = this.currentcar.transform.eulerAngles;
				carAngles.y = this.leveller[LevelEditor.levelIndex - 1].eulerAngles.y + 90;
				this.currentcar.transform.eulerAngles = carAngles;
			}
		}
		if ( !Parkur.pb )
		{
			// selectedLevel is 0-based and the arrays hold 1-based numbers, so selectedLevel 4
			// matches 5. The loops run in order, so a number listed in more than one array ends
			// with the highest floor.
			if ( this.katyardim.text != "1" )
			{
				for ( var i = 0; i < this.birincikat.Length; i++ )
				{
					if ( MenuLevelEditor.selectedLevel + 1 == this.birincikat[i] )
					{
						this.katyardim.text = "1";
					}
				}
			}
			if ( this.katyardim.text != "2" )
			{
				for ( var i = 0; i < this.ikincikat.Length; i++ )
				{
					if ( MenuLevelEditor.selectedLevel + 1 == this.ikincikat[i] )
					{
						this.katyardim.text = "2";
					}
				}
			}
			if ( this.katyardim.text != "3" )
			{
				for ( var i = 0; i < this.ucuncukat.Length; i++ )
				{
					if ( MenuLevelEditor.selectedLevel + 1 == this.ucuncukat[i] )
					{
						this.katyardim.text = "3";
					}
				}
			}
		}
		if ( Parkur.pb )
		{
			this.radarok.gameObject.SetActive(false);
		}
		else
		{
			this.radarok.gameObject.SetActive(true);
		}
	}
	
	public virtual  void  Update ()
	{
		if ( !Parkur.pb && LevelEditor.directionTarget != null )
		{
			LevelEditor.directionTarget.transform.LookAt(this.leveller[LevelEditor.levelIndex]);
			Vector3 radarAngles = this.radarok.eulerAngles;
			// The pointer's yaw is negated and applied as the arrow's z rotation.
			radarAngles.z = -LevelEditor.directionTarget.transform.localEulerAngles.y;
			this.radarok.eulerAngles = radarAngles;
		}
	}
	
	public virtual  void  restart ()
	{
		// The first level has no previous spot, so the car goes back to where Start found it.
		if ( MenuLevelEditor.selectedLevel < 1 )
		{
			this.currentcar.transform.position = this.startPosition;
			this.currentcar.transform.eulerAngles = this.startAngles;
		}
		else
		{
			// Uses the same placement as Start: the previous level's marker, 1 unit up, with yaw
			// plus 90.
			this.currentcar.transform.position = new Vector3(this.leveller[MenuLevelEditor.selectedLevel - 1].position.x, this.leveller[MenuLevelEditor.selectedLevel - 1].position.y + 1, this.leveller[MenuLevelEditor.selectedLevel - 1].position.z);
			Vector3 carAngles = this.currentcar.transform.eulerAngles;
			carAngles.y = this.leveller[MenuLevelEditor.selectedLevel - 1].eulerAngles.y + 90;
			this.currentcar.transform.eulerAngles = carAngles;
		}
		// These shared flags are cleared so the timer and sensors start fresh for the retry.
		Timerkr.reset = true;
		FrontSensorTrigger.sensoron = false;
		PSArka.sensorarka = false;
		ParkManager.parketti = false;
	}
	
	public virtual  void  NextLevel ()
	{
		if ( Parkur.pb )
		{
			return;
		}
		for ( var i = 0; i < this.leveller.Length; i++ )
		{
			this.leveller[i].gameObject.SetActive(false);
		}
		this.bitisekran.SetActive(false);
		// Both counters advance by one. leveller must hold an entry at the new selectedLevel.
		LevelEditor.levelIndex = LevelEditor.levelIndex + 1;
		MenuLevelEditor.selectedLevel = MenuLevelEditor.selectedLevel + 1;
		this.leveller[MenuLevelEditor.selectedLevel].gameObject.SetActive(true);
		Timerkr.reset = true;
		FrontSensorTrigger.sensoron = false;
		PSArka.sensorarka = false;
		ParkManager.parketti = false;
		Time.timeScale = 1;
		if ( !Parkur.pb )
		{
			if ( this.katyardim.text != "1" )
			{
				for ( var i = 0; i < this.birincikat.Length; i++ )
				{
					if ( MenuLevelEditor.selectedLevel + 1 == this.birincikat[i] )
					{
						this.katyardim.text = "1";
					}
				}
			}
			if ( this.katyardim.text != "2" )
			{
				for ( var i = 0; i < this.ikincikat.Length; i++ )
				{
					if ( MenuLevelEditor.selectedLevel + 1 == this.ikincikat[i] )
					{
						this.katyardim.text = "2";
					}
				}
			}
			if ( this.katyardim.text != "3" )
			{
				for ( var i = 0; i < this.ucuncukat.Length; i++ )
				{
					if ( MenuLevelEditor.selectedLevel + 1 == this.ucuncukat[i] )
					{
						this.katyardim.text = "3";
					}
				}
			}
		}
	}
}
