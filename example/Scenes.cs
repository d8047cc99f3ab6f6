using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes in code, as the Unity editor would load them: every script of src/ on
/// its object and every inspector field that its code touches wired, with placeholder art.
/// </summary>
public static class Scenes
{
    // Materials are assets: the colour painted in the menu stays on the cars in the level.
    public static readonly Material[] carMaterials = { new Material { name = "car0" }, new Material { name = "car1" } };

    public static void Build(string scene)
    {
        if (scene == "Menu")
            Menu();
        else
            Level();
    }

    static void Menu()
    {
        Camera();
        GameObject oyna = new GameObject("Oyna");
        oyna.transform.position = new Vector3(0, 0, 10);
        oyna.AddComponent<Collider>().size = new Vector3(200, 80, 1);
        Menu menu = Add<Menu>("Menu");
        menu.AnimatorAnaMenu = Add<Animator>("AnaMenu");
        menu.AnimatorHaritaSecme = Add<Animator>("HaritaSecme");

        GameObject zaman = new GameObject("Oynananzaman");
        zaman.AddComponent<Oynananzaman>();
        Engine.MakePrefab(zaman);
        EventCaller events = Add<EventCaller>("EventCaller");
        events.language = Add<Dropdown>("Language");
        events.cam = new GameObject("MenuCamera");
        events.soundcheck = Add<Toggle>("Sound");
        events.sensorcheck = new[] { Add<Toggle>("Wheel"), Add<Toggle>("Tilt"), Add<Toggle>("Buttons") };
        events.otocheck = Add<Toggle>("AutoGear");
        events.percentText = Add<Text>("Percent");
        events.oynsure = Add<Text>("PlayTime");
        events.topkupa = Add<Text>("Cups");
        events.zamanprefab = zaman;
        events.loadingscreenhints = LoadingScreen(out events.loadingscreen);

        LevelAlma levels = Add<LevelAlma>("LevelAlma");
        levels.sprites = Art<Sprite>("level", 4);
        levels.kuplar = Art<Sprite>("kupa", 4);
        levels.spriteImages = new Image[40];
        levels.kupalar = new Image[40];
        for (int i = 0; i < 40; i++)
        {
            levels.spriteImages[i] = Add<Image>("Level" + i);
            levels.kupalar[i] = Add<Image>("Kupa" + i);
        }
        levels.otos = Add<Text>("NormalProgress");
        levels.otop = Add<Text>("ParkurProgress");
        levels.normalCupsText = Add<Text>("NormalCups");
        levels.parkurCupsText = Add<Text>("ParkurCups");
        levels.kupasayisio = new int[40];
        levels.kupasayisip = new int[40];

        Add<MenuLevelEditor>("MenuLevelEditor");
        Add<CarSelector>("CarSelector").cars = new[] { new GameObject("MenuCar0"), new GameObject("MenuCar1") };
        Renk renk = Add<Renk>("Renk");
        renk.renkler = new[] { new Color(1, 1, 1), new Color(1, 0, 0), new Color(0, 0, 1), new Color(0, 0, 0) };
        renk.carmat = carMaterials;
        Parasist parasist = Add<Parasist>("Parasist");
        parasist.paralabel = parasist.gameObject.AddComponent<Text>();
    }

    /// <summary>"Otopark" and the test-drive scene "Otoparktestsurusu" share one layout.</summary>
    static void Level()
    {
        SmoothFollow follow = Camera().gameObject.AddComponent<SmoothFollow>();
        CarSpawner spawner = Add<CarSpawner>("CarSpawner");
        spawner.cars = new[] { Car("Car0"), Car("Car1") };
        spawner.spawnpointp = new GameObject("SpawnPointParkur").transform;
        spawner.spawnpointp.position = new Vector3(0, 0, -50);

        Transform[] spots = new Transform[40];
        Transform[] courses = new Transform[40];
        for (int i = 0; i < 40; i++)
        {
            spots[i] = ParkingSpot("Spot" + i, null, new Vector3(20 * i, 0, 30), 45 * i);
            courses[i] = new GameObject("Course" + i).transform;
            courses[i].position = new Vector3(20 * i, 0, -100);
            GameObject obstacle = Box("Obstacle", courses[i], new Vector3(0, 0, 10));
            obstacle.AddComponent<Parkurcan>();
            Anahtarparkur key = Box("Key", courses[i], new Vector3(5, 0, 20)).AddComponent<Anahtarparkur>();
            key.gameObject.AddComponent<AudioSource>().clip = new AudioClip { name = "key" };
            key.kapi = Box("Door", courses[i], new Vector3(0, 0, 30));
            ParkingSpot("End", courses[i], new Vector3(20 * i, 0, -60), 0);
        }

        GameObject endScreen = new GameObject("EndScreen");
        Animator endAnimator = endScreen.AddComponent<Animator>();
        Text levelText = endScreen.AddComponent<Text>();
        GameObject[] nextRestart = { Child("NextButton", endScreen.transform), Child("RestartButton", endScreen.transform) };
        GameObject tamamekran = new GameObject("tamamekran");
        tamamekran.tag = "tamamekran";
        tamamekran.AddComponent<Animation>();

        LevelEditor editor = Add<LevelEditor>("LevelEditor");
        editor.leveller = spots;
        editor.birincikat = new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };
        editor.ikincikat = new[] { 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26 };
        editor.ucuncukat = new[] { 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40 };
        editor.cars = spawner.cars;
        editor.radarok = new GameObject("RadarArrow").transform;
        editor.bitisekran = endScreen;
        editor.katyardim = Add<Text>("GroupLabel");
        editor.katyr = editor.katyardim.gameObject;

        ParkManager park = Add<ParkManager>("ParkManager");
        park.bitisekran = endScreen;
        park.nextrestart = nextRestart;
        park.levcomptext = levelText;
        park.anim = endAnimator;

        Parkur parkur = Add<Parkur>("Parkur");
        parkur.nextrest = nextRestart;
        parkur.animt = endAnimator;
        parkur.leveltext = levelText;
        parkur.parkurlar = courses;
        parkur.arabacan = Add<Image>("arabacan");

        EventCallerOtopark events = Add<EventCallerOtopark>("EventCallerOtopark");
        events.background = new GameObject("Background");
        events.background.SetActive(false);
        events.ani = endAnimator;
        events.sf = follow;
        events.fites = new GameObject("BrakeButton");
        events.sagsolbut = new GameObject("LeftRightButtons");
        events.loadingscreenhints = LoadingScreen(out events.loadingscreen);

        Add<RadarTakipSistemi>("Radar").transform.position = new Vector3(0, 100, 0);
        Add<ScreenScaler>("Controls").scaleon320 = new Vector3(0.75f, 0.75f, 0.75f);
        Add<Timerkr>("Timer");
    }

    static GameObject Car(string name)
    {
        GameObject car = new GameObject(name);
        car.tag = "Player";
        Child("CamTarget", car.transform);
        Child("Direction", car.transform);
        car.AddComponent<Collider>().size = new Vector3(2, 1.5f, 4);
        car.AddComponent<Rigidbody>();
        car.AddComponent<AudioSource>();
        Carscript script = car.AddComponent<Carscript>();
        WheelCollider[] wheels = new WheelCollider[4];
        Transform[] meshes = new Transform[4];
        string[] corners = { "FL", "FR", "RL", "RR" };
        for (int i = 0; i < 4; i++)
        {
            wheels[i] = Child(corners[i], car.transform).AddComponent<WheelCollider>();
            wheels[i].radius = 0.4f;
            meshes[i] = Child(corners[i] + "Mesh", car.transform).transform;
        }
        script.FL = wheels[0]; script.FR = wheels[1]; script.RL = wheels[2]; script.RR = wheels[3];
        script.FLtrans = meshes[0]; script.FRtrans = meshes[1]; script.RLtrans = meshes[2]; script.RRtrans = meshes[3];
        script.BackLights = new Light[6];
        for (int i = 0; i < 6; i++)
            script.BackLights[i] = Child("BackLight" + i, car.transform).AddComponent<Light>();
        script.startengine = new AudioClip { name = "startengine" };
        script.idleengine = new AudioClip { name = "idleengine" };
        script.Acceleration = 300;
        script.TopSpeed = 60;
        script.MaxReverseSpeed = 20;
        script.BrakeTorque = 1000;
        foreach (PCMode wheel in new[] { car.AddComponent<PCMode>(), car.AddComponent<AndroidMode>() })
        {
            wheel.wheelposa = new Vector2(8, 2);
            wheel.wheelTexture = new Texture2D { name = "wheel" };
        }
        Box("FrontSensor", car.transform, new Vector3(0, 0, 2)).AddComponent<FrontSensorTrigger>();
        Box("RearSensor", car.transform, new Vector3(0, 0, -2)).AddComponent<PSArka>();
        return car;
    }

    static Transform ParkingSpot(string name, Transform parent, Vector3 position, float yaw)
    {
        Transform spot = Child(name, parent).transform;
        spot.position = position;
        spot.eulerAngles = new Vector3(0, yaw, 0);
        Box("sensoron", spot, new Vector3(0, 0, 2)).tag = "sensoron";
        Box("sensorarka", spot, new Vector3(0, 0, -2)).tag = "sensorarka";
        return spot;
    }

    static Transform[] LoadingScreen(out Transform screen)
    {
        screen = new GameObject("LoadingScreen").transform;
        screen.gameObject.SetActive(false);
        Transform[] hints = new Transform[3];
        for (int i = 0; i < 3; i++)
            hints[i] = Child("Hint" + i, screen).transform;
        return hints;
    }

    static Camera Camera()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        return camera.AddComponent<Camera>();
    }

    static T Add<T>(string name) where T : Component
    {
        return new GameObject(name).AddComponent<T>();
    }

    static GameObject Child(string name, Transform parent)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent);
        return child;
    }

    static GameObject Box(string name, Transform parent, Vector3 localPosition)
    {
        GameObject box = Child(name, parent);
        box.transform.localPosition = localPosition;
        box.AddComponent<Collider>().size = new Vector3(2, 2, 1);
        return box;
    }

    static T[] Art<T>(string name, int count) where T : Object, new()
    {
        T[] art = new T[count];
        for (int i = 0; i < count; i++)
            art[i] = new T { name = name + i };
        return art;
    }
}
