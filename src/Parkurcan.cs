/*
 * Holds the static pdok true while an object tagged "Player" touches this collider and false once
 * it separates; Parkur reads the flag to drain the shield timer.
 */
using UnityEngine;

public class Parkurcan : MonoBehaviour {

    public static bool pdok;
    // Use this for initialization
    void Start ()
    {
        pdok = false;
       	
	}
    
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            pdok = true;
        }
    }

    void OnCollisionStay(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            pdok = true;
        }
    }
    void OnCollisionExit(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            pdok = false;
        }
    }

   
}
