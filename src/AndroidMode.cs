using UnityEngine;

/// <summary>
/// On-screen steering wheel for Android. Unity turns the first touch into the mouse, so PCMode's
/// drag already works there; Carscript enables this component in place of PCMode on Android.
/// </summary>
[System.Serializable]
public class AndroidMode : PCMode
{
}
