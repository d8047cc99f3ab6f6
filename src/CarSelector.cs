/*
 * Shows one of two cars and cycles between them, saving the choice under the "cari" preference so
 * CarSpawner can activate the same car in the next scene.
 */
using UnityEngine;

[System.Serializable]
public class CarSelector : MonoBehaviour
{
    [System.NonSerialized]
    public static int renkmat;
    public GameObject[] cars;

    public int carIndex;
    Transform currentcar;

    public Transform spawn;

   

    public void Start()
    {
        if (!PlayerPrefs.HasKey("cari"))
            PlayerPrefs.SetInt("cari", 0);

        carIndex = PlayerPrefs.GetInt("cari");

        cars[0].SetActive(false);
        cars[1].SetActive(false);

        cars[carIndex].SetActive(true);
    }

    public void CarSelect(int direction)
    {
        carIndex += direction;

        // Wraps around the two cars: from index 1 a step of +1 gives 2 and becomes 0; from 0 a
        // step of -1 gives -1 and becomes 1.
        if (carIndex > 1)
            carIndex = 0;
        if (carIndex < 0)
            carIndex = 1;

        cars[0].SetActive(false);
        cars[1].SetActive(false);

        cars[carIndex].SetActive(true);

        CarSpawner.selectedCarIndex = carIndex;
        renkmat = carIndex;
        PlayerPrefs.SetInt("cari", carIndex);
    }
}
