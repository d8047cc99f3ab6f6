using UnityEngine;

/// <summary>
/// The camera's target. CarSpawner sets it once the car is placed, and SmoothFollow waits for
/// isready before following it.
/// </summary>
public class camdegisim
{
    public static Transform cam;
    public static bool isready;
}
