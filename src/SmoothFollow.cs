using UnityEngine;

/// <summary>
/// Level camera. Follows camdegisim.cam from the view that EventCallerOtopark cycles: c1 close
/// behind the car, c2 farther and higher, c3 from above. While r is set the car is reversing, so
/// the camera looks from the front.
/// </summary>
[System.Serializable]
public class SmoothFollow : MonoBehaviour
{
    public static bool r, c1, c2, c3;

    public float c1Distance = 6;
    public float c1Height = 2;
    public float c2Distance = 12;
    public float c2Height = 5;
    public float c3Height = 25;
    public float damping = 5;

    void Update()
    {
        if (!camdegisim.isready)
            return;

        Transform target = camdegisim.cam;
        float distance = c1 ? c1Distance : c2 ? c2Distance : 0;
        float height = c1 ? c1Height : c2 ? c2Height : c3Height;
        if (!r)
            distance = -distance;

        float yaw = target.eulerAngles.y * Mathf.Deg2Rad;
        Vector3 wanted = target.position + new Vector3(Mathf.Sin(yaw), 0, Mathf.Cos(yaw)) * distance + Vector3.up * height;
        transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
        transform.LookAt(target);
    }
}
