/*
 * Drives a four-wheel car through WheelColliders from button and steering input, and detects a
 * finished park or course. Start reads preferences, picks tilt or on-screen wheel steering, and
 * starts two delays: engineidle enables movement and EnableParkSensors arms the finish checks. The
 * UI methods PressGas/ReleaseGas, Firen1/FirenR and Vites only set flags or torques. Each Update
 * turns the held flags into motor and brake torque, spins and steers the wheel meshes, and calls
 * animst when a finish is detected. animst pays the reward and, through ParkAnimationRoutine,
 * freezes time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Carscript : MonoBehaviour
{
    public WheelCollider FL;
    public WheelCollider FR;
    public WheelCollider RL;
    public WheelCollider RR;

    public Transform FLtrans;
    public Transform FRtrans;
    public Transform RLtrans;
    public Transform RRtrans;

    /// <summary>
    /// Added to the front-left mesh yaw and subtracted from the front-right one in Update.
    /// </summary>
    public float steerOffset;
    /// <summary>
    /// When set, wheel meshes spin about their local Y axis instead of X.
    /// </summary>
    public bool swapSpinAxis;

    public Vector3 CenterOfMass;

    public bool otoaccel;


    public bool direksiyonmodu;
    public bool sensor;
    public bool yontuslu;

    public Animation bitisanim;
    GameObject tamamekran;



    public GUITexture rightarrow;
    public GUITexture leftarrow;

    public float LowestSteerAtSpeed;
    public float LowSpeedSteerAngle;
    public float HighSpeedSteerAngle;

    bool sag;
    bool sol;

    public bool move = false;

    public float Acceleration;
    public float CurrentSpeed;
    public float TopSpeed;
    public float MaxReverseSpeed;
    public float BrakeTorque;

    public Light[] BackLights;

    public AudioClip startengine;
    public AudioClip idleengine;

    float midangle = 180;
    float midangle1 = 180;
    /// <summary>
    /// Gear state toggled by Vites; ApplyGas negates motor torque while it is set, and Update
    /// copies it to SmoothFollow.r each frame.
    /// </summary>
    public bool isReversing;
    /// <summary>
    /// Cleared for 0.1 s after each gear change by ReverseCooldown.
    /// </summary>
    public bool canShift;

    public GUIText text1;

    public bool slowdown;
    public bool slowdown1;

    [System.NonSerialized]
    public static bool park;

    /// <summary>
    /// Arms park and finish detection; it is false for the first second after Start and again once
    /// ParkAnimationRoutine runs.
    /// </summary>
    [System.NonSerialized]
    public static bool parksens=false;

    /// <summary>
    /// Set to MenuLevelEditor.selectedLevel while parked, and to one less otherwise.
    /// </summary>
    [System.NonSerialized]
    public static int parksv;

    [System.NonSerialized]
    public static int parksv1;

    /// <summary>
    /// Highest LevelEditor.levelIndex seen, loaded from and saved to the "parkc" preference.
    /// </summary>
    [System.NonSerialized]
    public static int parkc;

    [System.NonSerialized]
    public static int parkur1;

    [System.NonSerialized]
    public static bool brakeMode;

    /// <summary>
    /// Parasist.para captured at Start. AddMoney always writes this value plus 200, so repeated
    /// calls in one scene pay 200 once rather than adding up.
    /// </summary>
    public int parasi;

   /// <summary>
   /// Held-button flags set by the UI methods and consumed in Update.
   /// </summary>
   public bool isGasHeld;
   public bool isBrakeHeld;

    

 
	bool spareFlag;
	bool hcg;
    [System.NonSerialized]
    public static bool carpmasesc;

    /// <summary>
    /// Limits ParkAnimationRoutine to one step of the "reklam" counter per lifetime of this
    /// component.
    /// </summary>
    bool reklamyardim;

    
    public void Start()
    {
        reklamyardim = false;

        move = false;

        // Plays the start sound once; engineidle swaps in the idle loop after it.
        GetComponent<AudioSource>().clip = startengine;
        GetComponent<AudioSource>().PlayOneShot(startengine, 1);
        StartCoroutine(engineidle());

         if (!PlayerPrefs.HasKey("reklam"))
         PlayerPrefs.SetInt("reklam", 0);

        if (!PlayerPrefs.HasKey("parkc"))
            PlayerPrefs.SetInt("parkc", 0);

        if (!PlayerPrefs.HasKey("parkur1"))
            PlayerPrefs.SetInt("parkur1", 0);
        

        parkc = PlayerPrefs.GetInt("parkc");
        parkur1 = PlayerPrefs.GetInt("parkur1");


        parksens = false;
        parksv = MenuLevelEditor.selectedLevel-1;
        canShift = true;

        parasi = Parasist.para;

        BackLights[0].intensity = 0;
        BackLights[1].intensity = 0;
        BackLights[2].intensity = 0;
        BackLights[3].intensity = 0;
        BackLights[4].intensity = 0;
        BackLights[5].intensity = 0;
        
       

        // CenterOfMass is an offset added to the centre the Rigidbody computed, not an absolute
        // position.
        GetComponent<Rigidbody>().centerOfMass = GetComponent<Rigidbody>().centerOfMass +CenterOfMass;

        
    // A "sensor" preference of 1 selects tilt steering. A value of 0 selects the on-screen wheel,
    // and so does a missing key, since GetInt then returns 0.
    if (PlayerPrefs.GetInt("sensor") == 1)
    {
        sensor = true;
        direksiyonmodu = false;
    }


    if (PlayerPrefs.GetInt("sensor") == 0)
    {
        sensor = false;
        direksiyonmodu = true;
    }

        if(direksiyonmodu)
        {
		// Only the Android player and the Windows editor switch between AndroidMode and PCMode;
		// other platforms leave both components as they were.
		if(Application.platform == RuntimePlatform.Android ){
							((AndroidMode)gameObject.GetComponent(typeof(AndroidMode))).enabled = true;
							((PCMode)gameObject.GetComponent(typeof(PCMode))).enabled = false;
		}
		
		if(Application.platform == RuntimePlatform.WindowsEditor ){
							((AndroidMode)gameObject.GetComponent(typeof(AndroidMode))).enabled = false;
							((PCMode)gameObject.GetComponent(typeof(PCMode))).enabled = true;
		}
		
        }

         // Tilt mode disables both wheel components so neither handles input or draws.
         if (!direksiyonmodu)
        {
            ((AndroidMode)gameObject.GetComponent(typeof(AndroidMode))).enabled = false;
            ((PCMode)gameObject.GetComponent(typeof(PCMode))).enabled = false;
           
        }

        // Requires an object tagged tamamekran that carries an Animation, which animst plays.
        tamamekran = GameObject.FindGameObjectWithTag("tamamekran");

         bitisanim = (Animation)tamamekran.GetComponent(typeof(Animation));

         StartCoroutine(EnableParkSensors());

    }

    /// <summary>
    /// Waits out the start sound, then loops the idle clip and sets move, which gates gas and
    /// braking in Update.
    /// </summary>
    public IEnumerator engineidle()
    {
        yield return new WaitForSeconds(1.213f);
        GetComponent<AudioSource>().clip = idleengine;
        GetComponent<AudioSource>().Play();
        move = true;
    }

    /// <summary>
    /// Keeps park and finish detection off for one second after spawning.
    /// </summary>
    public IEnumerator EnableParkSensors()
    {
        yield return new WaitForSeconds(1);
            parksens = true;
    }


    public void  AddMoney (){

        Parasist.para =parasi+200;
		
	}

    /// <summary>
    /// Update calls this on every frame a finish condition holds while parksens is set, so it can
    /// run several times before ParkAnimationRoutine clears parksens.
    /// </summary>
    public void  animst (){
      
        bitisanim.Play();
        StartCoroutine(ParkAnimationRoutine());
        AddMoney();

    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so the 0.3 s passes before timeScale is set to 0 here. From
    /// then on the car and PCMode's wheel stop responding.
    /// </summary>
    public IEnumerator ParkAnimationRoutine()
    {
        
                yield return new WaitForSeconds(0.3f);
                bitisanim.Stop();
                parksens = false;

                Time.timeScale = 0;

                print(PlayerPrefs.GetInt("reklam"));
                // Advances the "reklam" counter by one step. From 0, the first branch sets 1 and
                // reklamyardim, which makes the second branch skip. From 1, only the second branch
                // runs and sets 2. At 2, neither runs.
                if (!reklamyardim && PlayerPrefs.GetInt("reklam") == 0)
                 {
                    PlayerPrefs.SetInt("reklam", 1);
                    reklamyardim = true;
                 }

	          if(!reklamyardim && PlayerPrefs.GetInt("reklam") == 1)
                {
                    PlayerPrefs.SetInt("reklam",2);
                    reklamyardim =true;
                }

                
		
		
    }

    public void  Update (){

		// Shared flag that is true whenever the computed speed is non-zero, in either direction.
		if(CurrentSpeed !=0)
			carpmasesc =true;
		else
			carpmasesc = false;
        // While idle is playing, engine pitch follows front-left wheel rpm: 350 rpm gives
        // 350/700+1 = 1.5, and -350 rpm gives -1.5. At exactly 0 rpm the pitch keeps its last
        // value.
        if (GetComponent<AudioSource>().clip == idleengine)
        {
            if (FL.rpm > 0)
                GetComponent<AudioSource>().pitch = (FL.rpm / 700) + 1;
            if (FL.rpm < 0)
                GetComponent<AudioSource>().pitch = (FL.rpm / 700) - 1;
        }
       
        // Keeps the highest level and course indices reached; both are written to PlayerPrefs
        // every frame below.
        if (parkc <= LevelEditor.levelIndex)
            parkc = LevelEditor.levelIndex;

        if (parkur1 <= Parkur.g)
            parkur1 = Parkur.g;

       
        // A course finish (Parkur.canbit) or a timer cup (Timerkr.kupasfr) also ends the run, but
        // only once parksens is armed.
        if (Parkur.canbit && parksens)
            animst();

        if (Timerkr.kupasfr && parksens)
            animst();

       PlayerPrefs.SetInt("parkur1", parkur1);
       PlayerPrefs.SetInt("parkc", parkc);
       
        if (isReversing == true)
            SmoothFollow.r = true;
        else
            SmoothFollow.r = false;

        // A park counts when both front and rear sensors report and the car is fully stopped, with
        // CurrentSpeed equal to 0.
        if (FrontSensorTrigger.sensoron && PSArka.sensorarka && CurrentSpeed == 0 && parksens)
        {
            park = true;
            animst();
            parksv = MenuLevelEditor.selectedLevel;
        }
        else
        {
            park = false;
            parksv = MenuLevelEditor.selectedLevel- 1;
        }

        // Tilt steering: an accelerometer x of 0.5 gives 25 degrees on both front wheels.
        if (sensor)
        {
            FL.steerAngle = Input.acceleration.x * 50;
            FR.steerAngle = Input.acceleration.x * 50;
        }

        if (direksiyonmodu)
        {
            // Parkur.pb pairs PCMode's maximumAngle 250 with divisor 7.5; otherwise 375 pairs with
            // 11.25. A fully turned PC wheel therefore steers about 33.3 degrees in both modes.
            // The sign is flipped because turning the wheel clockwise on screen lowers wheelAngle.
            if (Parkur.pb)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    FL.steerAngle = -AndroidMode.wheelAngle / 7.5f;
                    FR.steerAngle = -AndroidMode.wheelAngle / 7.5f;
                }
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    FL.steerAngle = -PCMode.wheelAngle / 7.5f;
                    FR.steerAngle = -PCMode.wheelAngle / 7.5f;
                }
            }
            if (!Parkur.pb)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    FL.steerAngle = -AndroidMode.wheelAngle / 11.25f;
                    FR.steerAngle = -AndroidMode.wheelAngle / 11.25f;
                }
                if (Application.platform == RuntimePlatform.WindowsEditor)
                {
                    FL.steerAngle = -PCMode.wheelAngle / 11.25f;
                    FR.steerAngle = -PCMode.wheelAngle / 11.25f;
                }
            }
        }
        
        // Spins each mesh by rpm/60*360 degrees per second; at 60 rpm and a 0.02 s frame that is
        // 7.2 degrees.
        if(!swapSpinAxis){
            FLtrans.Rotate(FL.rpm/60*360*Time.deltaTime, 0, 0);
            FRtrans.Rotate(FR.rpm/60*360*Time.deltaTime, 0, 0);
            RLtrans.Rotate(RL.rpm/60*360*Time.deltaTime, 0, 0);
            RRtrans.Rotate(RR.rpm/60*360*Time.deltaTime, 0, 0);
        }
        if(swapSpinAxis){
        
            FLtrans.Rotate(0,FL.rpm/60*360*Time.deltaTime,0);
            FRtrans.Rotate(0,FR.rpm/60*360*Time.deltaTime,0);
            RLtrans.Rotate(0,RL.rpm/60*360*Time.deltaTime,0);
            RRtrans.Rotate(0,RR.rpm/60*360*Time.deltaTime,0);
        }
        
        // The mesh yaw is rebuilt each frame from the collider steer angle, minus the mesh's
        // current local z, with steerOffset mirrored between left and right wheels.
        float yaw = FL.steerAngle - FLtrans.localEulerAngles.z + steerOffset;
        FLtrans.localEulerAngles = new Vector3(FLtrans.localEulerAngles.x,
                                                 yaw,
                                                 FLtrans.localEulerAngles.z);
        
        yaw = FR.steerAngle - FRtrans.localEulerAngles.z-steerOffset;
        FRtrans.localEulerAngles = new Vector3(FRtrans.localEulerAngles.x,
                                                 yaw,
                                                 FRtrans.localEulerAngles.z);


         // Speed estimate from front-right rpm and radius: radius 0.4 at 500 rpm gives
         // 6*0.4*500*60/1000 = 72. It is negative when rolling backward.
         CurrentSpeed = ((6.0f * FR.radius * FR.rpm * 60) / 1000);

        // Past either limit all motor torque is cut, and ApplyGas only sets torque while the speed
        // is inside its limit.
        if (CurrentSpeed > TopSpeed)
        {
            FL.motorTorque = 0;
            FR.motorTorque = 0;
            RL.motorTorque = 0;
            RR.motorTorque = 0;
        }

        if (CurrentSpeed < -MaxReverseSpeed)
        {
            FL.motorTorque = 0;
            FR.motorTorque = 0;
            RL.motorTorque = 0;
            RR.motorTorque = 0;
        }
        


        if(isGasHeld && move )
            ApplyGas();
       
        // The "otovites" preference picks the brake behaviour: 0 brakes with BrakeTorque, and 1
        // runs otomod, which applies negative motor torque instead.
        if (isBrakeHeld && move)
        {
            if(PlayerPrefs.GetInt("otovites")==0)
            Firen();
            if(PlayerPrefs.GetInt("otovites")==1)
            otomod();
        }
            

        // With neither pedal held, a light brake torque of 15 holds the car.
        if (!isBrakeHeld && !isGasHeld)
        {

            FL.brakeTorque = 15;
            FR.brakeTorque = 15;
            RL.brakeTorque = 15;
            RR.brakeTorque = 15;
        }
        }
        

        

    

    /// <summary>
    /// StartCoroutine runs this up to its yield at once, so canShift is already false when the call
    /// returns.
    /// </summary>
    public IEnumerator ReverseCooldown(){
        canShift = false;
        yield return new WaitForSeconds(0.1f);
        canShift = true;
    }

    /// <summary>
    /// Sets Acceleration torque forward, or its negative in reverse, only while the speed is under
    /// TopSpeed or above -MaxReverseSpeed. Otherwise the torque left from earlier frames stays.
    /// </summary>
    public void ApplyGas()
    {

        if (!isReversing)
        {
            if (CurrentSpeed < TopSpeed)
            {
                FL.motorTorque = Acceleration;
                FR.motorTorque = Acceleration;
                RL.motorTorque = Acceleration;
                RR.motorTorque = Acceleration;
            }
        
        }
        if (isReversing)
            if (CurrentSpeed > -MaxReverseSpeed)
            {
                FL.motorTorque = -Acceleration;
                FR.motorTorque = -Acceleration;
                RL.motorTorque = -Acceleration;
                RR.motorTorque = -Acceleration;
            }


    }

    public void PressGas()
    {
        isGasHeld = true;
    }

    /// <summary>
    /// Clears all motor torque at once instead of waiting for Update.
    /// </summary>
    public void ReleaseGas()
    {
        


            FL.motorTorque = 0;
            FR.motorTorque = 0;
            RL.motorTorque = 0;
            RR.motorTorque = 0;
            
        
        isGasHeld = false;
    }

    /// <summary>
    /// Lights lamps 2-5 while moving forward (CurrentSpeed &gt; 0) and lamps 0-1 otherwise. Then,
    /// as long as speed is above -MaxReverseSpeed, it applies -Acceleration to every wheel in
    /// either case.
    /// </summary>
    public void otomod()
       
    {
        bool ileri=true;
        
        if (CurrentSpeed > 0)
            ileri = false;
        else
            ileri = true;
        
        if (!ileri)
        {
            BackLights[0].intensity = 0;
            BackLights[1].intensity = 0;
            BackLights[2].intensity = 8;
            BackLights[3].intensity = 8;
            BackLights[4].intensity = 8;
            BackLights[5].intensity = 8;
        }



        if (ileri)
        {
            BackLights[0].intensity = 8;
            BackLights[1].intensity = 8;
            BackLights[2].intensity = 0;
            BackLights[3].intensity = 0;
            BackLights[4].intensity = 0;
            BackLights[5].intensity = 0;
        }

        if (CurrentSpeed > -MaxReverseSpeed)
        {
            if (!ileri)
            {
                FL.motorTorque = -Acceleration;
                FR.motorTorque = -Acceleration;
                RL.motorTorque = -Acceleration;
                RR.motorTorque = -Acceleration;
            }

            if (ileri)
            {
                FL.motorTorque = -Acceleration;
                FR.motorTorque = -Acceleration;
                RL.motorTorque = -Acceleration;
                RR.motorTorque = -Acceleration;
            }
        }


    }

    /// <summary>
    /// Only marks the brake as held; Update applies it each frame while move is set.
    /// </summary>
    public void Firen1()
    {
        
        isBrakeHeld = true;
    }


    public void Firen()
    {
        BackLights[0].intensity = 0;
        BackLights[1].intensity = 0;
        BackLights[2].intensity = 8;
        BackLights[3].intensity = 8;
        BackLights[4].intensity = 8;
        BackLights[5].intensity = 8;
        FL.brakeTorque = BrakeTorque;
        FR.brakeTorque = BrakeTorque;
        RL.brakeTorque = BrakeTorque;
        RR.brakeTorque = BrakeTorque;
    }

    /// <summary>
    /// Brake release clears every lamp, all brake and motor torque, and the held flag. The idle
    /// brake of 15 returns in the next Update if gas is not held.
    /// </summary>
    public void FirenR()
    {
        BackLights[0].intensity = 0;
        BackLights[1].intensity = 0;
        BackLights[2].intensity = 0;
        BackLights[3].intensity = 0;
        BackLights[4].intensity = 0;
        BackLights[5].intensity = 0;
        FL.brakeTorque = 0;
        FR.brakeTorque = 0;
        RL.brakeTorque = 0;
        RR.brakeTorque = 0;
        FL.motorTorque = 0;
        FR.motorTorque = 0;
        RL.motorTorque = 0;
        RR.motorTorque = 0;
        isBrakeHeld = false;
    }

    /// <summary>
    /// Toggles the gear once per call. The first branch starts ReverseCooldown, which sets canShift
    /// false before the second branch is tested, so the gear does not switch straight back. Calls
    /// within 0.1 s of a change are ignored.
    /// </summary>
    public void Vites()
    {
        if (isReversing == false)
            if (canShift == true)
            {
                isReversing = true;
                BackLights[0].intensity=8;
                BackLights[1].intensity=8;
                StartCoroutine(ReverseCooldown());
            }
        if (isReversing == true)
            if (canShift == true)
            {
                isReversing = false;
                BackLights[0].intensity=0;
                BackLights[1].intensity=0;
                StartCoroutine(ReverseCooldown());
            }
    }

}
