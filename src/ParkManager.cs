using UnityEngine;
using UnityEngine.UI;

public class ParkManager : MonoBehaviour {

    public GameObject bitisekran;
    public GameObject[] nextrestart;
    public Text levcomptext;
    public Animator anim;
    public static Rigidbody car;
    public static bool parketti;

    private bool completeShown;
	
	void Start ()
    {
        
        completeShown = false;
        parketti = false;
    }

    void Update()
    {
        if (FrontSensorTrigger.sensoron && PSArka.sensorarka)
        {
            // Fires once per park: Time.timeScale is set to 0 below and both flags latch true, so
            // later frames skip this block until xz clears completeShown and Start resets parketti.
            if (car.velocity.magnitude < 0.1f && parketti==false && completeShown==false)
            {
                anim.SetTrigger("bitis1");
                if (PlayerPrefs.GetInt("lan") == 0)
                {
                    levcomptext.text = "Level Completed";
                }
                if (PlayerPrefs.GetInt("lan") == 1)
                {
                    levcomptext.text = "Seviye Tamamlandi";
                }
                // Slot 0 is shown and slot 1 hidden here, the reverse of the shield-failure screen
                // in Parkur.
                nextrestart[0].SetActive(true);
                nextrestart[1].SetActive(false);
                // Freezes physics and time-scaled animation; the complete screen must not depend
                // on scaled time.
                Time.timeScale = 0;
                parketti = true;
                completeShown = true;
            }

        }
    }

    public void xz()
    {
        completeShown = false;
    }

   

	
}
