/*
 * Shows one course and runs a three-second shield timer that drains only while Parkurcan.pdok is
 * true; the image fill tracks timercan divided by three. When the fill reaches zero, once a 0.5 s
 * start delay has passed, it raises canbit and shows a failure message in the language stored
 * under "lan". It also swaps the next and restart buttons and plays the end animation. All of this
 * happens only when the static pb is set. NextLevel records the level just played and advances the
 * selection.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Parkur : MonoBehaviour {

    public GameObject[] nextrest;
    public Animator animt;
    public Text leveltext;
    public Transform[] parkurlar;
    public float timercan, arabafilled;
    public static int g;
    public Image arabacan;
    public GameObject bitisekran;
    public Collider bisonraki;
    public Image birsonrakisp;
    public Transform bg, carp;
    public static bool pb, canbit;

    bool shieldCheckReady;

    void Start()
    {
        shieldCheckReady = false;
        canbit = false;
        arabacan.fillAmount = 1;
        if (pb)
        {
            arabacan.gameObject.SetActive(true);
        }
        else
        {
            arabacan.gameObject.SetActive(false);
        }

        arabacan.fillAmount = 1f;
        timercan = 3f;
        arabacan.enabled = false;
        // Every course starts hidden, and Update then reveals only parkurlar[g]; nothing hides it
        // again.
        for (int i = 0; i < parkurlar.Length; i++)
        {
            parkurlar[i].gameObject.SetActive(false);
        }
        StartCoroutine(EnableShieldCheck());
        if (pb)
        {
            // g is copied once here, so a later NextLevel increment does not reach g until Start
            // runs again.
            g = MenuLevelEditor.selectedLevel;
        }
    }
    IEnumerator EnableShieldCheck()
    {
        yield return new WaitForSeconds(0.5f);
        shieldCheckReady = true;
    }
    public void NextLevel()
    {
        if (!pb)
        {
            return;
        }

        // The key holds the level before the increment: with selectedLevel 2, "parkur1" stores 2
        // and selectedLevel becomes 3.
        PlayerPrefs.SetInt("parkur1", MenuLevelEditor.selectedLevel);

        MenuLevelEditor.selectedLevel++;
    }
    void Update()
    {
        if (pb)
        {
            // g indexes parkurlar and must be below its length; in pb mode it comes from
            // MenuLevelEditor.selectedLevel at Start.
            parkurlar[g].gameObject.SetActive(true);
            arabacan.enabled = true;
            // The fill uses the arabafilled value left from the previous frame, because the timer
            // update comes after this check.
            arabacan.fillAmount = arabafilled;
            // shieldCheckReady stays false for the first 0.5 s, so the failure screen cannot fire
            // before the fill has been set from the full timer; it is cleared again after firing so the
            // trigger runs once.
            if (arabacan.fillAmount == 0 && shieldCheckReady)
            {
                canbit = true;

                if(PlayerPrefs.GetInt("lan")==0)
                {
                    leveltext.text = "magnetic shield is over";
                }
                if (PlayerPrefs.GetInt("lan") == 1)
                {
                    leveltext.text = "manyetik kalkan tukendi";
                }
                nextrest[0].SetActive(false);
                nextrest[1].SetActive(true);
                animt.SetTrigger("bitis1");
                shieldCheckReady = false;
            }
            else
            {
                // canbit is true only on the frame the failure fires, since the next frame sees
                // shieldCheckReady false and lands here.
                canbit = false;
            }

            if (Parkurcan.pdok == true)
            {
                timercan -= Time.deltaTime;
                // For example, after 1.5 s of contact timercan is 1.5 and the fill is 0.5.
                arabafilled = timercan / 3f;
                if (timercan < 0)
                {
                    // Clamping makes the fill exactly 0, which the equality check above needs.
                    timercan = 0f;
                    arabafilled = 0f;

                }
            }
            if (Parkurcan.pdok == false)
            {
                // Without contact the timer holds its value, so the shield is not refilled.
                timercan -= 0;
                arabafilled = timercan / 3f;

            }
        }
    }
}
