/*
 * Loads a color index from "renkr", defaulting to 0, and paints the car material chosen by
 * CarSelector.renkmat with it; renk saves a new index and applies it at once.
 */
using UnityEngine;

public class Renk : MonoBehaviour {

    public static int r;
    public Color[] renkler;
    public Camera camgui;
    public string renkstr;
    public Material[] carmat;

	void Start () {

        if(!PlayerPrefs.HasKey("renkr"))
        {
            PlayerPrefs.SetInt("renkr", 0);
        }

        r = PlayerPrefs.GetInt("renkr");
        carmat[CarSelector.renkmat].color = renkler[r];
	}
	
	void Update ()
    {
	
	}

    public void renk(int colorIndex)
    {
        PlayerPrefs.SetInt("renkr",colorIndex);
        carmat[CarSelector.renkmat].SetColor("_Color", renkler[colorIndex]);
    }
}
