/*
 * Replaces this object's local scale with scaleon320, only on a 480x320 screen.
 */
using UnityEngine;

[System.Serializable]
public class ScreenScaler : MonoBehaviour
{
    public Vector3 scaleon320;



    public void Start()
    {
        if (Screen.height == 320 && Screen.width == 480)
            transform.localScale = scaleon320;

        

    }
}
