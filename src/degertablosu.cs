/*
 * Prints several PlayerPrefs values and static fields of other classes to the console every frame,
 * keeping its object alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class degertablosu : MonoBehaviour {

	public virtual void Start () {
	}
	
	public virtual void Update () {
		DontDestroyOnLoad(this);
		print( "otopark "+PlayerPrefs.GetInt("parkc"));
		print( "parkur "+PlayerPrefs.GetInt("parkur1"));
		print( "pb"+Parkur.pb);
		print( "z "+LevelAlma.firstIndex);
		print( "p "+LevelAlma.secondIndex);
		
	}
	
}
