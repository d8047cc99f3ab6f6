/*
 * Activates the car saved under "cari" and hands its parts to other scripts: its Rigidbody to
 * ParkManager, child 0 to camdegisim as the camera, and child 1 to LevelEditor as the direction
 * target. When Parkur.pb is set, the car moves to spawnpointp and child 1 is hidden.
 * camdegisim.isready is raised only after all these references are assigned.
 */
using UnityEngine;

[System.Serializable]
public class CarSpawner : MonoBehaviour
{
    public GameObject[] cars;
    public Transform spawnpoint;
    public Transform spawnpointp;

    [System.NonSerialized]
    public static int selectedCarIndex;

    [System.NonSerialized]
    public static GameObject currcar;

    

    

    public void Start()
    {

       

        currcar = cars[PlayerPrefs.GetInt("cari")];

        

        cars[0].SetActive(false);
        cars[1].SetActive(false);
        
        currcar.SetActive(true);

        // Child 1 stays visible only outside Parkur.pb mode and outside the Otoparktestsurusu
        // scene.
        if(!Parkur.pb)
        currcar.transform.GetChild(1).gameObject.SetActive(true);
        if(Parkur.pb)
        {
            currcar.transform.position = spawnpointp.position;
            currcar.transform.rotation = spawnpointp.rotation;
            currcar.transform.GetChild(1).gameObject.SetActive(false);
        }

        ParkManager.car = currcar.GetComponent<Rigidbody>();
        camdegisim.cam = currcar.transform.GetChild(0);
        LevelEditor.directionTarget = currcar.transform.GetChild(1).gameObject;
        
        if (Application.loadedLevelName == "Otoparktestsurusu")
            currcar.transform.GetChild(1).gameObject.SetActive(false);

        camdegisim.isready = true;
    }

   
}
