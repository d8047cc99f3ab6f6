using UnityEngine;

public class RadarTakipSistemi : MonoBehaviour {

    public GameObject target;
    bool a1, a2;
	// Use this for initialization
	void Start () {
        // Needs an object tagged Player at Start, otherwise target is null and Update throws.
        target = GameObject.FindGameObjectWithTag("Player");
        gameObject.SetActive(true);
        
	}
	
	// Update is called once per frame
	void Update () {


        float s1, s2, s3;

        // Copies only x, z and yaw from the car, keeping the radar's own height and tilt so it
        // stays above the car.
        s1 = target.transform.position.x;
        Vector3 v1=new Vector3();
        v1 = transform.position;
        v1.x = s1;
        transform.position = v1;

        s2 = target.transform.position.z;
        Vector3 v2=new Vector3();
        v2=transform.position;
        v2.z= s2;
        transform.position = v2;

        s3 = target.transform.eulerAngles.y;
        Vector3 v3= new Vector3();
        v3 = transform.eulerAngles;
        v3.y = s3;
        transform.eulerAngles = v3;

	}

    public void radarac()
    {
        gameObject.SetActive(true);
    }
    public void radardac()
    {
        gameObject.SetActive(false);
    }
}
