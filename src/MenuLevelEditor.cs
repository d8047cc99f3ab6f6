using UnityEngine;
#pragma warning disable 219
#pragma warning disable 642
#pragma warning disable 162
#pragma warning disable 168

[System.Serializable]
public class MenuLevelEditor : MonoBehaviour
{
	[System.NonSerialized]
	public static  int selectedLevel = 0;
	
	public Camera camgui;
	
	public string lvstr;
	
	private bool jk;
	
	public virtual  void  Start ()
	{
		this.jk = false;
		if ( !PlayerPrefs.HasKey("level") )
		{
			PlayerPrefs.SetInt("level",0);
		}
	}
	
	/// <summary>
	/// Rejects level beyond one past the last finished level of the active mode. For example, parkc = 2
	/// allows 0..3. An accepted pick raises selected, which EventCaller.Update turns into a scene
	/// load.
	/// </summary>
	public virtual  void  getlevel (int level)
	{
		if ( Parkur.pb )
		{
			if ( level > PlayerPrefs.GetInt("parkur1") + 1 )
			{
				return;
			}
		}
		if ( !Parkur.pb )
		{
			if ( level > PlayerPrefs.GetInt("parkc") + 1 )
			{
				return;
			}
		}
		MenuLevelEditor.selectedLevel = level;
		EventCaller.selected = true;
	}
}
