/*
 * Builds the level-select screen. Start loads the saved cup counts per level for normal and parkur
 * modes, then sums them into the static toplamkupasayi that EventCaller shows. It also fills the
 * progress labels. normal and parkur redraw the first 40 level buttons, unlock up to one past the
 * last finished level of that mode, and show each unlocked level's cup sprite.
 */
using UnityEngine;
using UnityEngine.UI;
#pragma warning disable 219
#pragma warning disable 642
#pragma warning disable 162
#pragma warning disable 168

[System.Serializable]
public class LevelAlma : MonoBehaviour
{
	public Collider[] leveller;
	
	public Sprite[] sprites;
	
	public Sprite[] kuplar;
	
	public int firstCount = 0;
	
	public int secondCount = 0;
	
	public int thirdCount = 0;
	
	public int firstGroup = 0;
	public int secondGroup = 0;
	
	public Image[] spriteImages;
	public Image[] kupalar;
	
	public Text otos;
	
	public Text otop;
	
	public Text normalCupsText;
	
	public Text parkurCupsText;
	
	/// <summary>
	/// Cups earned per level, used as indexes into kuplar. Each array must be at least as long as
	/// spriteImages and hold only valid kuplar indexes.
	/// </summary>
	public int[] kupasayisio;
	public int[] kupasayisip;
	
	[System.NonSerialized]
	public static  int toplamkupasayi;
	public int toplamkupa = 0;
	
	public int toplamkupao = 0;
	public int toplamkupap = 0;
	
	[System.NonSerialized]
	public static  bool kupabool =false;
	[System.NonSerialized]
	public static  bool kupaboolp =false;
	
	private bool a1;
	
	private bool a2;
	
	private bool ka1;
	
	private bool ka2;
	
	[System.NonSerialized]
	public static  int firstIndex;
	[System.NonSerialized]
	public static  int secondIndex;
	
	public int firstOffset = 0;
	public int secondOffset = 0;
	
	public virtual  void  Start ()
	{
		if ( !PlayerPrefs.HasKey("parkur1") )
		{
			// -1 means no level is finished yet. The labels below add 1, so a fresh save shows 0.
			PlayerPrefs.SetInt("parkur1",-1);
		}
		if ( !PlayerPrefs.HasKey("parkc") )
		{
			PlayerPrefs.SetInt("parkc",-1);
		}
		// Without saved timers, the inspector-set arrays are kept.
		if ( PlayerPrefs.GetInt("parktimer1") > 0 )
		{
			this.kupasayisio = PlayerPrefsX.GetIntArray("kupamenusy");
		}
		if ( PlayerPrefs.GetInt("parktimer2") > 0 )
		{
			this.kupasayisip = PlayerPrefsX.GetIntArray("kupamenusyp");
		}
		this.firstCount = 1;
		this.secondCount = 1;
		if ( !PlayerPrefs.HasKey("deac") )
		{
			PlayerPrefs.SetInt("deac",0);
		}
		Parkur.pb = false;
		// Every cup image starts hidden until a mode is chosen.
		for ( var i = 0; i < kupalar.Length; i++ )
		{
			Color cupColor = this.kupalar[i].color;
			cupColor.a = 0;
			this.kupalar[i].color = cupColor;
		}
		// Parkur.pb was set to false just above, so this block always runs here.
		if ( Parkur.pb == false )
		{
			for ( var b = 0; b < spriteImages.Length; b++ )
			{
				spriteImages[b].sprite = sprites[2];
				spriteImages[0].sprite = sprites[3];
				toplamkupao = toplamkupao + kupasayisio[b];
				toplamkupap = toplamkupap + kupasayisip[b];
			}
		}
		this.toplamkupa = this.toplamkupao + this.toplamkupap;
		LevelAlma.toplamkupasayi = toplamkupa;
		this.normalCupsText.text = toplamkupao.ToString();
		this.parkurCupsText.text = toplamkupap.ToString();
		this.otos.text = (PlayerPrefs.GetInt("parkc") + 1).ToString();
		this.otop.text = (PlayerPrefs.GetInt("parkur1") + 1).ToString();
	}
	
	public virtual  void  parkur ()
	{
		// All 40 buttons are reset to the locked sprite first, so nothing from the other mode
		// remains.
		for ( var i = 0; i < 40; i++ )
		{
			spriteImages[i].sprite = sprites[0];
			Color hiddenColor = this.kupalar[i].color;
			hiddenColor.a = 0;
			this.kupalar[i].color = hiddenColor;
		}
		spriteImages[0].sprite = sprites[1];
		// Unlocks indexes 0 through parkur1 + 1: a fresh save (-1) unlocks only level 0, and
		// parkur1 = 2 unlocks levels 0 to 3.
		for ( var b = 0; b <= PlayerPrefs.GetInt("parkur1") + 1; b++ )
		{
			spriteImages[b].sprite = sprites[1];
			this.kupalar[b].sprite = this.kuplar[kupasayisip[b]];
			Color shownColor = this.kupalar[b].color;
			shownColor.a = 1;
			this.kupalar[b].color = shownColor;
		}
	}
	
	public virtual  void  normal ()
	{
		for ( var i = 0; i < 40; i++ )
		{
			spriteImages[i].sprite = sprites[0];
			Color hiddenColor = this.kupalar[i].color;
			hiddenColor.a = 0;
			this.kupalar[i].color = hiddenColor;
		}
		spriteImages[0].sprite = sprites[3];
		for ( var b = 0; b <= PlayerPrefs.GetInt("parkc") + 1; b++ )
		{
			spriteImages[b].sprite = sprites[3];
			this.kupalar[b].sprite = this.kuplar[kupasayisio[b]];
			Color shownColor = this.kupalar[b].color;
			shownColor.a = 1;
			this.kupalar[b].color = shownColor;
		}
	}
	
	public virtual  void  Update ()
	{
		if ( Input.GetKey(KeyCode.A) )
		{
			PlayerPrefs.DeleteAll();
		}
	}
}
