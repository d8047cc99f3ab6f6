/*
 * When the player touches this trigger, plays this object's audio clip at its position, then hides
 * the linked kapi object and this object.
 */
using UnityEngine;

[System.Serializable]
public class Anahtarparkur : MonoBehaviour
{
    public GameObject kapi;



    public void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "Player")
        {
            AudioSource.PlayClipAtPoint(GetComponent<AudioSource>().clip, transform.position);
            kapi.SetActive(false);
            gameObject.SetActive(false);
        }
    }

}
