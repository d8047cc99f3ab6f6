/*
 * Each frame it places this object at the x and z of the object tagged "Player", found once at
 * Start, and keeps its own height. It also copies the target's yaw while keeping its own pitch and
 * roll. radarac and radardac show and hide it, and Update does not run while it is hidden.
 */
using UnityEngine;

public class RadarTakipSistemi : MonoBehaviour {

    public GameObject target;
    bool a1, a2;
	// Use this for initialization
	void Start () {
        target = GameObject.FindGameObjectWithTag("Player");
        gameObject.SetActive(true);
        
	}
	
	// Update is called once per frame
	void Update () {


        Vector3 v1 = transform.position;
        v1.x = target.transform.position.x;
        transform.position = v1;

        Vector3 v2 = transform.position;
        v2.z = target.transform.position.z;
        transform.position = v2;

        Vector3 v3 = transform.eulerAngles;
        v3.y = target.transform.eulerAngles.y;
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
