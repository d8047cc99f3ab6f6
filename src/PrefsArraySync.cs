/*
 * Syncs an int array with the PlayerPrefs key "array" through held keys; the flag "a" turns 1 once
 * d loads it, and from then on every frame reloads the stored array.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PrefsArraySync : MonoBehaviour
{
	public int[] SavedValues;
   
   public virtual void Start () {
      
      if(!PlayerPrefs.HasKey("a"))
         PlayerPrefs.SetInt("a",0);
   }
   
   public virtual void Update () {    
       
       if(Input.GetKey("r"))
       	PlayerPrefs.DeleteAll();       
       	
       // Runs before the increment, so increments that s does not save in the same frame are lost
       // on the next frame.
       if(PlayerPrefs.GetInt("a")==1)
       	SavedValues=PlayerPrefsX.GetIntArray("array");

       if(Input.GetKey("a"))//değer artır
       	{
       		for (var i = 0; i < SavedValues.Length; i++)
  				SavedValues[i]=SavedValues[i]+1;
		}
       
       if(Input.GetKey("s"))//dizi oluştur (1)
       	PlayerPrefsX.SetIntArray("array", SavedValues);
       	
       if(Input.GetKey("d")&&PlayerPrefs.GetInt("a")==0)//diziyi çek (lvlçöz)
       {
       	SavedValues=PlayerPrefsX.GetIntArray("array");
       	PlayerPrefs.SetInt("a",1);
       }
   }
}
