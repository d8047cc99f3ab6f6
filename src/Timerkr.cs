using UnityEngine;

/// <summary>
/// Level clock. Cups are 3 in the first third of levelSeconds, 2 in the second, 1 in the last and 0
/// after, when kupasfr tells Carscript to end the level. On a park the cups are saved once for the
/// level, keeping the best, where LevelAlma reads them.
/// </summary>
[System.Serializable]
public class Timerkr : MonoBehaviour
{
    [System.NonSerialized]
    public static bool kupasfr;

    // Set by LevelEditor on a restart or next level; cleared here once the clock is reset.
    [System.NonSerialized]
    public static bool reset;

    public float levelSeconds = 90;
    public float elapsed;
    public int kupa = 3;

    bool saved;

    void Start()
    {
        ResetClock();
    }

    void ResetClock()
    {
        elapsed = 0;
        kupa = 3;
        kupasfr = false;
        saved = false;
    }

    void Update()
    {
        if (reset)
        {
            ResetClock();
            reset = false;
        }

        elapsed += Time.deltaTime;
        kupa = 3 - (int)(elapsed * 3 / levelSeconds);
        if (kupa <= 0)
        {
            kupa = 0;
            kupasfr = true;
        }

        if (ParkManager.parketti && !saved)
            SaveCups();
    }

    void SaveCups()
    {
        string key = Parkur.pb ? "kupamenusyp" : "kupamenusy";
        int index = Parkur.pb ? Parkur.g : LevelEditor.levelIndex;
        int[] cups = PlayerPrefsX.GetIntArray(key);
        // The menu indexes one entry per level, 40 in all.
        if (cups.Length < 40)
            System.Array.Resize(ref cups, 40);
        cups[index] = Mathf.Max(cups[index], kupa);
        PlayerPrefsX.SetIntArray(key, cups);
        // LevelAlma reads the array only once this is set.
        PlayerPrefs.SetInt(Parkur.pb ? "parktimer2" : "parktimer1", 1);
        saved = true;
    }
}
