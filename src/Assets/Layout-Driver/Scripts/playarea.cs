/*
 * Runs the play scene's menus and level setup from values saved in PlayerPrefs, which carry state
 * between scene loads and between handlers. On load, Start either shows the level-select canvas or
 * calls Levels to build the stored level (ParkingPlace 1 to 40), then restores the control mode,
 * music, engine sound and steering sensitivity from saved keys. Levels chooses a vehicle, mission
 * text and target time, activates that level's checkpoint and parking objects, places the truck
 * and starts the GoTimer clock, leaving time frozen until the mission alert is closed. On a crash,
 * GameOver stops the audio and the clock, then Failed starts three counting coroutines, and Update
 * freezes time once their GM flags are all set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Fetches CarCamera, EventTriggerSetUp and GameOver with GetComponent, so those components must
/// sit on the same GameObject as this one.
/// </summary>
public class playarea : MonoBehaviour {

	/// <summary>
	/// Indexed by the UserTruck pref. Going by the mission texts Levels pairs with them, 0 is the
	/// truck that carries junk cars, 1 the plain truck, 2 the forklift and 3 the crane.
	/// </summary>
	public GameObject[] UserTruck;
    public Canvas Pause_Alert ,Sensitivity_Alert ,Sound_Alert ,RateUs_Alert,LevelFailedAlert ,LevelCompletedAlert ,CabinAlert ,MissionAlert ,PlayAreaMenu ,SelectLevel;
    public RawImage SteeringB ,ButtonB ,TiltB;
	/// <summary>
	/// Each array holds two textures. SetControl gives index 0 to the button of the active control
	/// mode and index 1 to the other two.
	/// </summary>
	public Texture[] SteeringT, ButtonT ,TiltT;
	public RawImage music_mid ,sound_mid ,music_on ,music_off ,sound_on ,sound_off , GearMiddle;
	public int GB;
	public Texture SensivityOnT;
	public Texture SensivityOffT; 
	/// <summary>
	/// Sensitivity step images: steps 0 through SensivityNo show SensivityOnT and the rest show
	/// SensivityOffT. TestMe writes indices 0 to 6, so the array needs at least seven entries.
	/// </summary>
	public RawImage[] SensivityR;
    public int SensivityNo;
    public RawImage LeftImg,RightImg ,SteeringImg; 
    public Text Timer;
    /// <summary>
    /// Seconds elapsed since the level clock started. GoTimer raises it once per scaled second, and
    /// Update shows it as mm:ss.
    /// </summary>
    public int TimeS;
	/// <summary>
	/// Starts at twice targetTime and drops by one on each GoTimer tick. For example, targetTime
	/// 120 gives 240, which reaches 0 after 240 running seconds.
	/// </summary>
	public int ScoreL;
    public RawImage LevelImg;
    public Texture[] LevelT;
    public Text TargetTime , BestTime ,Score;
    public int targetTime;
    public RawImage Crashed;
    /// <summary>
    /// Spawn position and Euler rotation per level, both indexed by ParkingPlace minus one.
    /// </summary>
    public Vector3[] TruckPos;
    public Vector3[] TruckRot;
    public Transform LevelCheckPoints;
    /// <summary>
    /// Scratch array for FindCheckPoints: first every transform under LevelCheckPoints, later
    /// reused only during that method.
    /// </summary>
    public Transform[] LevelWalls;
    public Transform[] LevelCp;
    /// <summary>
    /// After FindCheckPoints runs, this holds the current level's CheckPoint transforms rather than
    /// the level containers it briefly held first.
    /// </summary>
    public List<Transform> LevelPoints;
    public List<Transform> ParkObj;
    public Transform ParkingPlace;
    public Transform[] ParkPoints;
    /// <summary>
    /// Index into LevelPoints of the one checkpoint left active. Levels resets it to 0 each time a
    /// level is built.
    /// </summary>
    public int IndexOfCheckPoints;
    public RawImage MissionImg;
    public Texture[] MissionT;
    public Text MissionText;
    public RawImage[] LockImg;
    /// <summary>
    /// Level-select paging has four positions, but Page only holds 0 to 2. The first and last
    /// positions both read 0 and are told apart by whether Left or Right is non-interactable (see
    /// next1 and previous1).
    /// </summary>
    private int Page;
    public Animation Panel1 ,Panel2 ,Panel3 ,Panel4;
    public Button Left, Right;
    public GameObject LifeBar;
    public Image LifeTruck;
    /// <summary>
    /// Completion flags for TargetTimer, BestTimer and ScoreTimer, in that order. Update freezes
    /// time only when all three are true.
    /// </summary>
    public bool[] GM;
    // Use this for initialization
    void Start () {
		PlayerPrefs.SetInt ("LevelFailed",1);
		// Every vehicle starts hidden. Only Levels activates the one chosen for the level.
		foreach (GameObject car in UserTruck) {
			car.SetActive(false);							
		}
        // The follow camera stays off while the select menu is shown. Levels turns it back on.
        GetComponent<CarCamera>().enabled = false;
        // choose_level sets this pref before reloading the scene. It is cleared below so that the
        // next load builds a level directly.
        if (PlayerPrefs.GetInt("SelectLevel") == 1)
        {
            Time.timeScale = 1;
            // This branch runs only while the marker key reads 0. It unlocks level 1 and stores a
            // nonzero marker, so later loads skip it.
            if (PlayerPrefs.GetInt("123456") == 0)
            {
                PlayerPrefs.SetInt("unlockLevel", 1);
                PlayerPrefs.SetInt("123456", 100);
            }

            setLockTexture();
            // The select pages open on the first page, so paging backwards starts blocked.
            Left.interactable = false;
            SelectLevel.enabled = true;
            MissionAlert.enabled = false;
            PlayAreaMenu.enabled = false;
            PlayerPrefs.SetInt("SelectLevel", 0);
        }
        else
        {
            // Levels already ends by setting timeScale to 0. The line below repeats it, so the
            // mission alert sits over a frozen scene until CloseMission.
            Levels();
            MissionAlert.enabled = true;
            PlayAreaMenu.enabled = true;
            SelectLevel.enabled = false;
            Time.timeScale = 0f;
        }
        // All popups start hidden, whichever branch ran.
        Pause_Alert.enabled = false;
        Sensitivity_Alert.enabled = false;
        Sound_Alert.enabled = false;
        RateUs_Alert.enabled = false;
        LevelFailedAlert.enabled = false;
        LevelCompletedAlert.enabled = false;
        CabinAlert.enabled = false;
        // Restores the control mode, music and engine-sound state from prefs. Both Volume methods
        // look up a GameObject named forSound and use its BGSound without a null check.
        SetControl();
        VolumeONOFF();
        VolumeONOFF1();
        Crashed.enabled = false;
        // Clears the freeze flags so Update does not stop time on a fresh level.
        GM[0] = false;
        GM[1] = false;
        GM[2] = false;
        // TestMe waits 0.1 s of scaled time. When Levels has frozen time, it only continues after
        // CloseMission sets timeScale to 1.
        StartCoroutine("TestMe");	
		// Moves the AudioListener from the forSound object onto this one while the play scene is
		// up. home, restart and SelectLevelBackClick move it back before leaving.
		GameObject go = GameObject.Find ("forSound");
		if (go) {
			Destroy(go.GetComponent<AudioListener>());
			gameObject.AddComponent<AudioListener>();
		}
    }

    /// <summary>
    /// Rebuilds the sensitivity bar and pushes the value to the active truck's CarDriver. On the
    /// first run (FirstTimeSensivity is 0), it lights steps 0 to 6, stores 6 and marks the key done
    /// with 50. Later runs light steps 0 through the saved value; for example, a saved 3 lights
    /// steps 0 to 3 and leaves SensivityNo at 3.
    /// </summary>
    IEnumerator TestMe()
    {
		yield return new WaitForSeconds (0.1f);

		SensivityNo =PlayerPrefs.GetInt ("Sensivity");
        if (PlayerPrefs.GetInt("FirstTimeSensivity") == 0)
        {
            for (int x = 0; x < 7; x++)
            {
                SensivityR[x].texture = SensivityOnT;
                SensivityNo = x;
                PlayerPrefs.SetInt("Sensivity", SensivityNo);
            }
            // On the select-menu path Levels has not run yet, so this uses whatever UserTruck
            // value was stored last.
            UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponent<CarDriver>().Sensivity();
            PlayerPrefs.SetInt("FirstTimeSensivity", 50);
        }
        else
        {
            int saved = PlayerPrefs.GetInt("Sensivity");
            for (int i = 0; i <= saved; i++)
            {
                SensivityR[i].texture = SensivityOnT;
                SensivityNo = i;
            }
            UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponent<CarDriver>().Sensivity();
        }
    }

    /// <summary>
    /// Hides the lock overlay on the first unlockLevel buttons; for example, unlockLevel 3 reveals
    /// levels 1 to 3. LockImg must have at least unlockLevel entries.
    /// </summary>
    private void setLockTexture()
    {
        int unlockLevel = PlayerPrefs.GetInt("unlockLevel");
        for (int i = 0; i < unlockLevel; i++)
        {
            LockImg[i].enabled = false;
        }
    }
    /// <summary>
    /// Closing the mission alert is what starts time. Only then do GoTimer, TestMe and the delayed
    /// level coroutines advance.
    /// </summary>
    public void CloseMission()
    {
        ClickSound();
        MissionAlert.enabled = false;
        Time.timeScale = 1;
    }

    /// <summary>
    /// Toggles background music. sound1 set to 0 means on and 1 means off, and soundImage mirrors
    /// it so VolumeONOFF can restore icons and playback on the next load. Turning music on stops
    /// the generic background track and plays the play-area track instead.
    /// </summary>
    public void musicOnOff()
    {
		ClickSound ();
		int i = PlayerPrefs.GetInt ("sound1");
		if (i == 0) {
            GameObject forSound = GameObject.Find("forSound");
            BGSound BgSound = forSound.GetComponent<BGSound>();
            BgSound.bgStop();
            BgSound.playAreaStop();
            music_on.enabled  = false;
			music_off.enabled = true;
            music_mid.enabled = false;
            PlayerPrefs.SetInt("sound1", 1);
			PlayerPrefs.SetInt("allSound", 1);
			PlayerPrefs.SetInt("soundImage", 1);
		} else {
            GameObject forSound = GameObject.Find("forSound");
            BGSound BgSound = forSound.GetComponent<BGSound>();
            BgSound.bgStop();
            BgSound.playAreaPlay();
            music_on.enabled = true;
            music_off.enabled = false;
            music_mid.enabled = true;
            PlayerPrefs.SetInt("sound1", 0);
			PlayerPrefs.SetInt("allSound", 1);
			PlayerPrefs.SetInt("soundImage", 0);
		}

	}
    /// <summary>
    /// Applies the saved music state without toggling it. Any soundImage other than 1, including
    /// the unset default 0, counts as on.
    /// </summary>
    public void VolumeONOFF()
    {
        int i = PlayerPrefs.GetInt("soundImage");
        if (i != 1)
        {
            GameObject forSound = GameObject.Find("forSound");
            BGSound BgSound = forSound.GetComponent<BGSound>();
            BgSound.bgStop();
            BgSound.playAreaPlay();
            music_on.enabled = true;
            music_off.enabled = false;
            music_mid.enabled = true;
        }
        else
        {
            GameObject forSound = GameObject.Find("forSound");
            BGSound BgSound = forSound.GetComponent<BGSound>();
            BgSound.bgStop();
            BgSound.playAreaStop();
            music_on.enabled = false;
            music_off.enabled = true;
            music_mid.enabled = false;
        }

    }
    /// <summary>
    /// The same toggle for engine sound, keyed on sound2 and soundImage1. ClickSound checks sound2
    /// before it flips, so the click is heard when turning sound off but not when turning it back
    /// on.
    /// </summary>
    public void musicOnOff1()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("sound2");
		if (i == 0) {
            GameObject forSound = GameObject.Find("forSound");
            BGSound BgSound = forSound.GetComponent<BGSound>();
            BgSound.CarEngineStop();
            sound_on.enabled =  false;
			sound_off.enabled = true ;
            sound_mid.enabled = false;
            PlayerPrefs.SetInt ("sound2", 1);
			PlayerPrefs.SetInt("allSound1", 1);
			PlayerPrefs.SetInt("soundImage1", 1);
		} else {
            GameObject forSound = GameObject.Find("forSound");
            BGSound BgSound = forSound.GetComponent<BGSound>();
            BgSound.CarEnginePlay();
            sound_on.enabled =  true;
			sound_off.enabled = false ;
            sound_mid.enabled = true;
            PlayerPrefs.SetInt ("sound2", 0);
			PlayerPrefs.SetInt("allSound1", 1);
			PlayerPrefs.SetInt("soundImage1", 0);
		}

	}
	/// <summary>
	/// Restores engine sound from soundImage1, with an unset key treated as on.
	/// </summary>
	public void VolumeONOFF1()
	{

        int i = PlayerPrefs.GetInt("soundImage1");
        if (i != 1)
        {
            GameObject forSound = GameObject.Find("forSound");
            BGSound BgSound = forSound.GetComponent<BGSound>();
            BgSound.CarEnginePlay();
            sound_on.enabled = true;
            sound_off.enabled = false;
            sound_mid.enabled = true;
        }
        else
        {
            GameObject forSound = GameObject.Find("forSound");
            BGSound BgSound = forSound.GetComponent<BGSound>();
            BgSound.CarEngineStop();
            sound_on.enabled = false;
            sound_off.enabled = true;
            sound_mid.enabled = false;
        }

    }
	/// <summary>
	/// Plays the button click effect. It is gated on the engine-sound setting sound2, not on the
	/// music setting.
	/// </summary>
	private void ClickSound()
	{
        int i = PlayerPrefs.GetInt("sound2");
		if (i != 1) {
			GameObject forSound = GameObject.Find ("forSound");		
			BGSound BgSound = forSound.GetComponent<BGSound> ();				
			BgSound.BTEffect (); 
		}


	}



	/// <summary>
	/// Advances the stored level and grows the unlock range by at most one. At level 40 it does
	/// nothing. Otherwise ParkingPlace 5 with unlockLevel 5 becomes 6 and unlocks 6, while an
	/// unlockLevel already at 10 stays 10, so this never lowers it.
	/// </summary>
	public void levelUpValueSet(){

        int no = PlayerPrefs.GetInt("ParkingPlace");

        if (no == 40)
            return;

        PlayerPrefs.SetInt("ParkingPlace", no + 1);

        int i = PlayerPrefs.GetInt("unlockLevel");
        if ((no + 1) > i)
        {
            PlayerPrefs.SetInt("unlockLevel", i + 1);
        }
	
	}

    /// <summary>
    /// Maps the Controller pref to the visible on-screen controls. 0 shows the steering wheel, 1
    /// (tilt) hides all touch steering, and any other value shows left/right buttons. It also sets
    /// the three option textures to mark the active mode.
    /// </summary>
    private void SetControl()
    {
        if (PlayerPrefs.GetInt("Controller") == 0)
        {
            SteeringImg.enabled = true;
            LeftImg.enabled = false;
            RightImg.enabled = false;
            ButtonB.texture = ButtonT[1];
            SteeringB.texture = SteeringT[0];
            TiltB.texture = TiltT[1];
        }
        else if (PlayerPrefs.GetInt("Controller") == 1)
        {
            SteeringImg.enabled = false;
            LeftImg.enabled = false;
            RightImg.enabled = false;
            ButtonB.texture = ButtonT[1];
            SteeringB.texture = SteeringT[1];
            TiltB.texture = TiltT[0];
        }
        else
        {
            SteeringImg.enabled = false;
            LeftImg.enabled = true;
            RightImg.enabled = true;
            ButtonB.texture = ButtonT[0];
            SteeringB.texture = SteeringT[1];
            TiltB.texture = TiltT[1];
        }
    }
    /// <summary>
    /// Builds the level stored in ParkingPlace. Levels 21 to 40 reuse the vehicle, mission text and
    /// target time of level n-20 but hide LifeBar. Each branch stores UserTruck before the
    /// CarCamera and EventTriggerSetUp StartMethod calls, and the truck is placed and activated
    /// only after the branch. ParkingPlace 0, the unset default, gives index -1 in FindCheckPoints
    /// and throws.
    /// </summary>
    void Levels()
    {
        // Checkpoint progress restarts at the first checkpoint every time a level is built.
        IndexOfCheckPoints = 0;
        FindCheckPoints();
        FindParkPoints();
        PlayAreaMenu.GetComponent<RCC_MobileButtons>().steeringWheel.enabled = true;
        GetComponent<CarCamera>().enabled = true;
        // The life bar appears only in the first twenty levels.
        if (PlayerPrefs.GetInt("ParkingPlace") <21)
        {
            LifeBar.SetActive(true);
        }
        else
        {
            LifeBar.SetActive(false);
        }
        if (PlayerPrefs.GetInt("ParkingPlace") == 1 || PlayerPrefs.GetInt("ParkingPlace") == 21)
        {
            PlayerPrefs.SetInt("UserTruck", 3);                   
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the Crane to the JunkYard & Take JunkCar into Hook !";
            targetTime = 120;

        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 2 || PlayerPrefs.GetInt("ParkingPlace") == 22)
        {
            PlayerPrefs.SetInt("UserTruck", 0);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            // Levels 2/22 and 6/26 preload a junk car on the Truck_1 component: element 0 for the
            // former and element 1 for the latter.
            UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponent<Truck_1>().JunkCars[0].SetActive(true);
            MissionText.text = "Drive the Truck loaded with JunkCar to the Yard !";
            targetTime = 70;

        }
        else if(PlayerPrefs.GetInt("ParkingPlace") == 3 || PlayerPrefs.GetInt("ParkingPlace") == 23)
        {
            PlayerPrefs.SetInt("UserTruck", 1);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the Truck and Reach to the Destination Place !";
            targetTime = 132;

        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 4 || PlayerPrefs.GetInt("ParkingPlace") == 24)
        {
            PlayerPrefs.SetInt("UserTruck", 2);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the ForkLift and Reach to the JunkCar !";
            targetTime = 80;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 5 || PlayerPrefs.GetInt("ParkingPlace") == 25)
        {
            PlayerPrefs.SetInt("UserTruck", 3);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            // Crane levels that start with a car already hooked do three things. They set two body
            // parts to fixed X angles of 340 and 17 degrees through the BodyRotation on
            // MainCamera, enable one Hook junk car, and play the hook animation after a delay.
            GameObject go = GameObject.Find("MainCamera");
            BodyRotation bodyRotation = go.GetComponent<BodyRotation>();
            bodyRotation.SnowPlowTruckBody2.transform.localRotation = Quaternion.Euler(340, 0, 0);
            bodyRotation.SnowPlowTruckBody3.transform.localRotation = Quaternion.Euler(17, 0, 0);
            UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponentInChildren<Hook>().JunkCars[1].SetActive(true);
            StartCoroutine("HookAnimation");
            MissionText.text = "Drive the Crane loaded with JunkCar and Reach to the Yard !";
            targetTime = 77;

        }
        else if(PlayerPrefs.GetInt("ParkingPlace") == 6 || PlayerPrefs.GetInt("ParkingPlace") == 26)
        {
            PlayerPrefs.SetInt("UserTruck", 0);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponent<Truck_1>().JunkCars[1].SetActive(true);
            MissionText.text = "Drive the Truck loaded with JunkCar & Reach to the Yard !";
            targetTime = 127;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 7 || PlayerPrefs.GetInt("ParkingPlace") == 27)
        {
            PlayerPrefs.SetInt("UserTruck", 2);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the ForkLift and Reach to the JunkCar !";
            targetTime = 115;
        }
        else if(PlayerPrefs.GetInt("ParkingPlace") == 8 || PlayerPrefs.GetInt("ParkingPlace") == 28)
        {
            PlayerPrefs.SetInt("UserTruck", 3);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            GameObject go = GameObject.Find("MainCamera");
            BodyRotation bodyRotation = go.GetComponent<BodyRotation>();
            bodyRotation.SnowPlowTruckBody2.transform.localRotation = Quaternion.Euler(340, 0, 0);
            bodyRotation.SnowPlowTruckBody3.transform.localRotation = Quaternion.Euler(17, 0, 0);
            UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponentInChildren<Hook>().JunkCars[2].SetActive(true);
            StartCoroutine("HookAnimation");
            MissionText.text = "Drive the Crane loaded with JunkCar and Reach to the Yard !";
            targetTime = 87;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 9 || PlayerPrefs.GetInt("ParkingPlace")== 29)
        {
            PlayerPrefs.SetInt("UserTruck", 1);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the Truck and Reach to the Destination Place !";
            targetTime = 213;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 10 || PlayerPrefs.GetInt("ParkingPlace") == 30)
        {
            PlayerPrefs.SetInt("UserTruck", 0);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the Truck to the Yard & Load the Junk Car into it !";
            targetTime = 180;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 11 || PlayerPrefs.GetInt("ParkingPlace") == 31)
        {
            PlayerPrefs.SetInt("UserTruck", 2);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the ForkLift loaded with JunkCar and Reach to the Yard !";
            // LevelCar enables the forklift's junk car after a short delay rather than here.
            StartCoroutine("LevelCar");
            targetTime = 106;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 12 || PlayerPrefs.GetInt("ParkingPlace") == 32)
        {
            PlayerPrefs.SetInt("UserTruck", 3);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the Crane to the JunkYard & Take JunkCar into Hook !";
            targetTime = 135;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 13 || PlayerPrefs.GetInt("ParkingPlace") == 33)
        {
            PlayerPrefs.SetInt("UserTruck", 1);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the Truck and Reach to the Destination Place !";
            targetTime = 132;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 14 || PlayerPrefs.GetInt("ParkingPlace") == 34)
        {
            PlayerPrefs.SetInt("UserTruck", 2);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the ForkLift and Take the JunkCar !";
            targetTime = 130;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 15 || PlayerPrefs.GetInt("ParkingPlace") == 35)
        {
            PlayerPrefs.SetInt("UserTruck", 3);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            GameObject go = GameObject.Find("MainCamera");
            BodyRotation bodyRotation = go.GetComponent<BodyRotation>();
            bodyRotation.SnowPlowTruckBody2.transform.localRotation = Quaternion.Euler(340, 0, 0);
            bodyRotation.SnowPlowTruckBody3.transform.localRotation = Quaternion.Euler(17, 0, 0);
            UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponentInChildren<Hook>().JunkCars[2].SetActive(true);
            StartCoroutine("HookAnimation");
            MissionText.text = "Drive the Crane loaded with JunkCar and Reach to the Yard !";
            targetTime = 83;
        }

        else if (PlayerPrefs.GetInt("ParkingPlace") == 16 || PlayerPrefs.GetInt("ParkingPlace") == 36)
        {
            PlayerPrefs.SetInt("UserTruck", 3);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the Crane to the JunkYard & Take JunkCar into Hook !";
            targetTime = 115;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 17 || PlayerPrefs.GetInt("ParkingPlace") == 37)
        {
            PlayerPrefs.SetInt("UserTruck", 2);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the ForkLift and Reach to the JunkCar !";
            targetTime = 75;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 18 || PlayerPrefs.GetInt("ParkingPlace") == 38)
        {
            PlayerPrefs.SetInt("UserTruck", 3);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            GameObject go = GameObject.Find("MainCamera");
            BodyRotation bodyRotation = go.GetComponent<BodyRotation>();
            bodyRotation.SnowPlowTruckBody2.transform.localRotation = Quaternion.Euler(340, 0, 0);
            bodyRotation.SnowPlowTruckBody3.transform.localRotation = Quaternion.Euler(17, 0, 0);
            UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponentInChildren<Hook>().JunkCars[1].SetActive(true);
            StartCoroutine("HookAnimation");
            MissionText.text = "Drive the Crane loaded with JunkCar and Reach to the Yard !";
            targetTime = 75;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 19 || PlayerPrefs.GetInt("ParkingPlace") == 39)
        {
            PlayerPrefs.SetInt("UserTruck", 1);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the Truck and Reach to the Destination Place !";
            targetTime = 132;
        }
        else if (PlayerPrefs.GetInt("ParkingPlace") == 20 || PlayerPrefs.GetInt("ParkingPlace") == 40)
        {
            PlayerPrefs.SetInt("UserTruck", 3);
            GetComponent<CarCamera>().StartMethod();
            GetComponent<EventTriggerSetUp>().StartMethod();
            MissionText.text = "Drive the Crane to the JunkYard & Take JunkCar into Hook !";
            targetTime = 135;
        }
        // Common tail for every level. Art and spawn arrays use ParkingPlace minus one, so level 7
        // reads element 6.
        GetComponent<GameOver>().StartMethod();
        LevelImg.texture = LevelT[PlayerPrefs.GetInt("ParkingPlace") - 1];
        MissionImg.texture = MissionT[PlayerPrefs.GetInt("ParkingPlace") - 1];
        // The score budget is twice the target time; for example, 132 s gives 264.
        ScoreL = targetTime * 2;
        // The truck is moved while still inactive and activated only afterwards, so it appears
        // directly at the spawn point.
        UserTruck[PlayerPrefs.GetInt("UserTruck")].transform.position = TruckPos[PlayerPrefs.GetInt("ParkingPlace") - 1];
        UserTruck[PlayerPrefs.GetInt("UserTruck")].transform.rotation = Quaternion.Euler(TruckRot[PlayerPrefs.GetInt("ParkingPlace") - 1]);
        Debug.Log(PlayerPrefs.GetInt("UserTruck"));
        UserTruck[PlayerPrefs.GetInt("UserTruck")].SetActive(true);
        MissionAlert.enabled = true;
        PlayAreaMenu.enabled = true;
        SelectLevel.enabled = false;
        // GoTimer waits in scaled time, so the clock does not advance until the mission alert is
        // closed.
        StartCoroutine("GoTimer");
        GameObject add = GameObject.Find("Add");
        GoogleMobileAdsDemoScript ads = add.GetComponent<GoogleMobileAdsDemoScript>();
        // Banner ads are hidden while a level is being played.
        ads.HideBannerAds();
        // Time stays frozen until CloseMission.
        Time.timeScale = 0f;
    }

    /// <summary>
    /// Waits 0.1 s of scaled time, so it resumes only once time runs and after Levels has activated
    /// the truck. Only levels 11 and 31 then enable Hook junk car 2.
    /// </summary>
    IEnumerator LevelCar()
    {
        yield return new WaitForSeconds(0.1f);
        if (PlayerPrefs.GetInt("ParkingPlace") == 11 || PlayerPrefs.GetInt("ParkingPlace") == 31)
        {
            UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponentInChildren<Hook>().JunkCars[2].SetActive(true);
        }
        StopCoroutine("LevelCar");
    }
    /// <summary>
    /// After the delay, plays the first Animation found under the active truck.
    /// </summary>
    IEnumerator HookAnimation()
    {
        yield return new WaitForSeconds(0.1f);
        UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponentInChildren<Animation>().Play();
        StopCoroutine("HookAnimation");
    }
    /// <summary>
    /// Collects level containers under LevelCheckPoints by name. x advances only when the next
    /// expected name (Level1, Level2, ...) is met, so they must appear in that order in the
    /// hierarchy walk, and a missing number stops collection. Only the current level's container is
    /// shown. Inside it, every transform named CheckPoint is gathered and hidden, and only the one
    /// at IndexOfCheckPoints is shown.
    /// </summary>
    void FindCheckPoints()
    {
        LevelWalls = LevelCheckPoints.GetComponentsInChildren<Transform>();
        LevelPoints = new List<Transform>();
        int x = 1;
        foreach (Transform child in LevelWalls)
        {
            if (child.name == "Level" + x)
            {
                LevelPoints.Add(child);
                x++;
            }     
        }
        foreach (Transform child in LevelPoints)
        {
            child.gameObject.SetActive(false);  
        }

        // Needs at least ParkingPlace containers to have been collected above.
        LevelPoints[(PlayerPrefs.GetInt("ParkingPlace") - 1)].gameObject.SetActive(true);
        LevelCp = LevelPoints[(PlayerPrefs.GetInt("ParkingPlace") - 1)].GetComponentsInChildren<Transform>();
        // LevelPoints is replaced here, so from now on it holds checkpoints instead of level
        // containers.
        LevelPoints = new List<Transform>();
        foreach (Transform child in LevelCp)
        {
            if(child.name == "CheckPoint")
            {
                LevelPoints.Add(child);
            }         
        }
        foreach (Transform child in LevelPoints)
        {
            child.gameObject.SetActive(false);
        }
		// The level must contain at least one CheckPoint, or this index is out of range.
		LevelPoints[IndexOfCheckPoints].gameObject.SetActive(true);
    }
	/// <summary>
	/// Uses the same name-ordered scan under the ParkingPlace transform, leaving only the current
	/// level's parking target active.
	/// </summary>
	void FindParkPoints()
	{
		ParkPoints = ParkingPlace.GetComponentsInChildren<Transform>();
		ParkObj = new List<Transform>();
		int x = 1;
		foreach (Transform child in ParkPoints)
		{
			if (child.name == "Level" + x)
			{
				ParkObj.Add(child);
				x++;
			}     
		}
		foreach (Transform child in ParkObj)
		{
			child.gameObject.SetActive(false);  
		}
		ParkObj [(PlayerPrefs.GetInt ("ParkingPlace") - 1)].gameObject.SetActive(true);
	}
    // Update is called once per frame
    void Update () {
        // Formats elapsed seconds; for example, TimeS 125 gives 2 and 5, shown as 02:05.
        int minutes = TimeS / 60;
        int seconds = TimeS % 60;
        Timer.text = minutes.ToString("00") + ":" + seconds.ToString("00");
        // Time freezes only after all three result counters started by Failed have finished.
        if (GM[0] == true && GM[1] == true && GM[2] == true )
        {
            Time.timeScale = 0;
        }
	}
    /// <summary>
    /// An endless once-per-second tick that pauses whenever timeScale is 0. In this class only
    /// GameOver stops it.
    /// </summary>
    IEnumerator GoTimer()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            TimeS++;
            ScoreL--;
        }
    }

    /// <summary>
    /// Handles a crash. It silences every BGSound channel, calls showIV on the ad component, and
    /// stops the clock so TimeS keeps its final value for ScoreTimer. It then raises and slows the
    /// camera, plays the Crashed animation and schedules Failed.
    /// </summary>
    public void GameOver()
    {
        GameObject forSound = GameObject.Find("forSound");
        BGSound BgSound = forSound.GetComponent<BGSound>();
        BgSound.bgStop();
        BgSound.playAreaStop();
        BgSound.CarEngineStop();
        GameObject add = GameObject.Find("Add");
        GoogleMobileAdsDemoScript ads = add.GetComponent<GoogleMobileAdsDemoScript>();
        ads.showIV(); StopCoroutine("GoTimer");

        GetComponent<CarCamera>().height = 8;
        GetComponent<CarCamera>().speed = 0.02f;
        Crashed.enabled =true;
        Crashed.GetComponent<Animation>().Play();
        StartCoroutine("Failed");
        
    }
    /// <summary>
    /// After 2 s, swaps the crash image for the failed alert and starts three counters that run
    /// side by side. Each counter sets its own GM flag when done.
    /// </summary>
    IEnumerator Failed()
    {
        yield return new WaitForSeconds(2);
        Crashed.enabled = false;
        LevelFailedAlert.enabled = true;
        StartCoroutine("BestTimer");
        StartCoroutine("TargetTimer");
        StartCoroutine("ScoreTimer");
        StopCoroutine("Failed");
    }
    /// <summary>
    /// Animates targetTime as mm:ss. Minutes tick at 0.1 s each showing only the minute part, then
    /// seconds tick at 0.01 s each. For example, 132 gives 2 and 12, shown as 00:, 01:, then 02:00
    /// through 02:12. With under a minute, the first loop is skipped.
    /// </summary>
    IEnumerator TargetTimer()
    {
        int minutes = targetTime / 60;
        int seconds = targetTime % 60;
        for (int b = 0; b < minutes; b++)
        {
            yield return new WaitForSeconds(0.1f);
            TargetTime.text = b.ToString("00") + ":";
        }
        for (int w = 0; w <= seconds; w++)
        {
            yield return new WaitForSeconds(0.01f);
            TargetTime.text = minutes.ToString("00") + ":" + w.ToString("00");
        }
        GM[0] = true;
        StopCoroutine("TargetTimer");
    }
    /// <summary>
    /// Runs the same animation for the saved best time, read from the key BestTime plus the level
    /// number, such as BestTime7. An unset key reads 0, so the second loop runs once and shows
    /// 00:00.
    /// </summary>
    IEnumerator BestTimer()
    {
        int pp = PlayerPrefs.GetInt("ParkingPlace");
        string PP = string.Empty + pp;
        int time = PlayerPrefs.GetInt("BestTime" + PP);
        int minutes = time / 60;
        int seconds = time % 60;
        for (int b = 0; b < minutes; b++)
        {
            yield return new WaitForSeconds(0.1f);
            BestTime.text = b.ToString("00") + ":";
        }
        for (int w = 0; w <= seconds; w++)
        {
            yield return new WaitForSeconds(0.01f);
            BestTime.text = minutes.ToString("00") + ":" + w.ToString("00");
        }

        GM[1] = true;
        StopCoroutine("BestTimer");
    }
    /// <summary>
    /// The shown score is TimeS times 71, counted up in steps of 112 and then set to the exact
    /// value. For example, TimeS 50 gives 3550, shown as 0, 112, ..., 3472 and then 3550. It turns
    /// off the follow camera before raising GM[2].
    /// </summary>
    IEnumerator ScoreTimer()
    {
        float scoreH = TimeS*71f;
        
        for (int i = 0; i <= scoreH; i += 112)
        {
            yield return new WaitForSeconds(0.01f);
            Score.text = i.ToString();
        }
        Score.text = scoreH.ToString();
        gameObject.GetComponent<CarCamera>().enabled = false;
        GM[2] = true;
        StopCoroutine("ScoreTimer");
    }
    /// <summary>
    /// Freezes time under the pause alert. Resume undoes both.
    /// </summary>
    public void pause()
    {
        ClickSound();
        Time.timeScale = 0f;
        Pause_Alert.enabled = true;
    }

    /// <summary>
    /// Reloads the play scene. When the GameOver component's pp is below 40, it first lowers the
    /// stored ParkingPlace by one, so 8 becomes 7.
    /// </summary>
    public void RetryClick()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("ParkingPlace");
        if (GetComponent<GameOver>().pp < 40) {
            i--;
            PlayerPrefs.SetInt ("ParkingPlace", i);
            Application.LoadLevel ("PlayArea");
        } else {
			Application.LoadLevel ("PlayArea");
		}
    }
    public void MoreGame()
    {
        ClickSound();
        GameObject add = GameObject.Find("Add");
        GoogleMobileAdsDemoScript ads = add.GetComponent<GoogleMobileAdsDemoScript>();
        ads.MoreGamesLink();
    }

    /// <summary>
    /// Closes the sensitivity alert and restarts time. sensitivity() is the counterpart that opens
    /// it frozen.
    /// </summary>
    public void close()
    {
        ClickSound();
        Time.timeScale = 1;
        Sensitivity_Alert.enabled = false;
    }
     public void sensitivity()
    {
        ClickSound();
        Time.timeScale = 0f;
        Sensitivity_Alert.enabled = true;
    }
    /// <summary>
    /// Each control option stores its Controller value (2 for buttons, 1 for tilt, 0 for steering).
    /// SetControl then applies the matching control visibility and textures.
    /// </summary>
    public void button()
    {
        ClickSound();
        ButtonB.texture = ButtonT[0];
        SteeringB.texture = SteeringT[1];
        TiltB.texture = TiltT[1];
        PlayerPrefs.SetInt("Controller", 2);
        SetControl();
    }
    public void tile()
    {
        ClickSound();
        ButtonB.texture = ButtonT[1];
        SteeringB.texture = SteeringT[1];
        TiltB.texture = TiltT[0];
        PlayerPrefs.SetInt("Controller", 1);
        SetControl();
    }
    public void stearing()
    {
        ClickSound();
        ButtonB.texture = ButtonT[1];
        SteeringB.texture = SteeringT[0];
        TiltB.texture = TiltT[1];
        PlayerPrefs.SetInt("Controller", 0);
        SetControl();
    }
    /// <summary>
    /// The sound and rate-us popups are never shown together. closeall hides both.
    /// </summary>
    public void sound()
    {
        ClickSound();
        Sound_Alert.enabled = true;
        RateUs_Alert.enabled = false;
    }
    public void rateus()
    {
        ClickSound();
        Sound_Alert.enabled = false;
        RateUs_Alert.enabled = true;       
    }
    public void closeall()
    {
        ClickSound();
        Sound_Alert.enabled = false;
        RateUs_Alert.enabled = false;
    }
    public void RateYesClick()
    {
        ClickSound();
        RateUs_Alert.enabled = false;
        GameObject add = GameObject.Find("Add");
        GoogleMobileAdsDemoScript ads = add.GetComponent<GoogleMobileAdsDemoScript>();
        ads.RateUsLink();
    }
    public void RateNoClick()
    {
        ClickSound();
        RateUs_Alert.enabled = false;
    }
    /// <summary>
    /// Leaves for the splash scene. LoadLevel completes on the next frame, so the lines after it
    /// still run and hand the AudioListener back to forSound before this object is destroyed.
    /// </summary>
    public void home()
    {
        ClickSound();
        GameObject add = GameObject.Find("Add");
        GoogleMobileAdsDemoScript ads = add.GetComponent<GoogleMobileAdsDemoScript>();
        ads.showIV();
        ads.showB();
        Application.LoadLevel("splash");
		GameObject forSound = GameObject.Find ("forSound");
		if (forSound) {
			Destroy(gameObject.GetComponent<AudioListener>());
			forSound.AddComponent<AudioListener>();
		}

    }
    /// <summary>
    /// Flags the select menu for Start and reloads the scene asynchronously, so the new instance
    /// opens on level selection.
    /// </summary>
    public void choose_level()
    {
        ClickSound();
        PlayerPrefs.SetInt("SelectLevel",1);
        GameObject add = GameObject.Find("Add");
        GoogleMobileAdsDemoScript ads = add.GetComponent<GoogleMobileAdsDemoScript>();
        ads.showB();
        Application.LoadLevelAsync("PlayArea");
        
    }
    public void Resume()
    {
        ClickSound();
        Time.timeScale = 1f;
        Pause_Alert.enabled = false;
    }
    /// <summary>
    /// Reloads the scene. Start on the new instance rebuilds the stored ParkingPlace and takes the
    /// AudioListener from forSound again.
    /// </summary>
    public void restart()
    {
        ClickSound();
        Application.LoadLevelAsync("PlayArea");
		GameObject go = GameObject.Find ("forSound");
		if (go) {
			Destroy(gameObject.GetComponent<AudioListener>());
			go.AddComponent<AudioListener>();
		}
    }

    /// <summary>
    /// Lowers sensitivity by one step, never below 0. The current step's image is dimmed before the
    /// index drops; for example, 3 dims step 3 and saves 2. The active truck's CarDriver is then
    /// told through Sensivity().
    /// </summary>
    public void LeftClickSensivity(){
		ClickSound ();
		if (SensivityNo > 0) {
           
            SensivityR [SensivityNo].texture = SensivityOffT;		
			SensivityNo--;
			PlayerPrefs.SetInt("Sensivity",SensivityNo);
            UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponent<CarDriver>().Sensivity();
        }
	

	}

    /// <summary>
    /// Raises sensitivity, never above SensivityR.Length-1. The index rises first and then the new
    /// step lights; for example, 2 becomes 3 and step 3 lights.
    /// </summary>
    public void RightClickSensivity(){
		ClickSound ();
		if (SensivityNo < SensivityR.Length-1)
        {
            SensivityNo++;
            SensivityR[SensivityNo].texture = SensivityOnT;
            PlayerPrefs.SetInt("Sensivity",SensivityNo);
            UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponent<CarDriver>().Sensivity();   
        }

	}
    /// <summary>
    /// Level 1 is always playable. Level2 to Level40 each compare unlockLevel with their own number
    /// first.
    /// </summary>
    public void Level1()
    {
        ClickSound();
        PlayerPrefs.SetInt("ParkingPlace", 1);
        Levels();
    }
    /// <summary>
    /// Ignores the click unless unlockLevel is at least 2. The same pattern repeats through
    /// Level40, each with its own number.
    /// </summary>
    public void Level2()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 2)
        {
            PlayerPrefs.SetInt("ParkingPlace", 2);
            Levels();
        }
    }
    public void Level3()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 3)
        {
            PlayerPrefs.SetInt("ParkingPlace", 3);
            Levels();
        }
    }
    public void Level4()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 4)
        {
            PlayerPrefs.SetInt("ParkingPlace", 4);
            Levels();
        }
    }
    public void Level5()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 5)
        {
            PlayerPrefs.SetInt("ParkingPlace", 5);
            Levels();
        }
    }
    public void Level6()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 6)
        {
            PlayerPrefs.SetInt("ParkingPlace", 6);
            Levels();
        }
    }
    public void Level7()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 7)
        {
            PlayerPrefs.SetInt("ParkingPlace", 7);
            Levels();
        }
    }
    public void Level8()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 8)
        {
            PlayerPrefs.SetInt("ParkingPlace", 8);
            Levels();
        }
    }
    public void Level9()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 9)
        {
            PlayerPrefs.SetInt("ParkingPlace", 9);
            Levels();
        }
    }
    public void Level10()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 10)
        {
            PlayerPrefs.SetInt("ParkingPlace", 10);
            Levels();
        }
    }
    public void Level11()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 11)
        {
            PlayerPrefs.SetInt("ParkingPlace", 11);
            Levels();
        }
    }
    public void Level12()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 12)
        {
            PlayerPrefs.SetInt("ParkingPlace", 12);
            Levels();
        }
    }
    public void Level13()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 13)
        {
            PlayerPrefs.SetInt("ParkingPlace", 13);
            Levels();
        }
    }
    public void Level14()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 14)
        {
            PlayerPrefs.SetInt("ParkingPlace", 14);
            Levels();
        }
    }
    public void Level15()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 15)
        {
            PlayerPrefs.SetInt("ParkingPlace", 15);
            Levels();
        }
    }
    public void Level16()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 16)
        {
            PlayerPrefs.SetInt("ParkingPlace", 16);
            Levels();
        }
    }
    public void Level17()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 17)
        {
            PlayerPrefs.SetInt("ParkingPlace", 17);
            Levels();
        }
    }
    public void Level18()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 18)
        {
            PlayerPrefs.SetInt("ParkingPlace", 18);
            Levels();
        }
    }
    public void Level19()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 19)
        {
            PlayerPrefs.SetInt("ParkingPlace", 19);
            Levels();
        }
    }
    public void Level20()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 20)
        {
            PlayerPrefs.SetInt("ParkingPlace", 20);
            Levels();
        }
    }
    /// <summary>
    /// From here on, each level reuses the setup of its number minus twenty in Levels, without the
    /// life bar.
    /// </summary>
    public void Level21()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 21)
        {
            PlayerPrefs.SetInt("ParkingPlace", 21);
            Levels();
        }
    }
    public void Level22()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 22)
        {
            PlayerPrefs.SetInt("ParkingPlace", 22);
            Levels();
        }
    }
    public void Level23()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 23)
        {
            PlayerPrefs.SetInt("ParkingPlace", 23);
            Levels();
        }
    }
    public void Level24()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 24)
        {
            PlayerPrefs.SetInt("ParkingPlace", 24);
            Levels();
        }
    }
    public void Level25()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 25)
        {
            PlayerPrefs.SetInt("ParkingPlace", 25);
            Levels();
        }
    }
    public void Level26()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 26)
        {
            PlayerPrefs.SetInt("ParkingPlace", 26);
            Levels();
        }
    }
    public void Level27()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 27)
        {
            PlayerPrefs.SetInt("ParkingPlace", 27);
            Levels();
        }
    }
    public void Level28()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 28)
        {
            PlayerPrefs.SetInt("ParkingPlace", 28);
            Levels();
        }
    }
    public void Level29()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 29)
        {
            PlayerPrefs.SetInt("ParkingPlace", 29);
            Levels();
        }
    }
    public void Level30()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 30)
        {
            PlayerPrefs.SetInt("ParkingPlace", 30);
            Levels();
        }
    }
    public void Level31()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 31)
        {
            PlayerPrefs.SetInt("ParkingPlace", 31);
            Levels();
        }
    }
    public void Level32()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 32)
        {
            PlayerPrefs.SetInt("ParkingPlace", 32);
            Levels();
        }
    }
    public void Level33()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 33)
        {
            PlayerPrefs.SetInt("ParkingPlace", 33);
            Levels();
        }
    }
    public void Level34()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 34)
        {
            PlayerPrefs.SetInt("ParkingPlace", 34);
            Levels();
        }
    }
    public void Level35()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 35)
        {
            PlayerPrefs.SetInt("ParkingPlace", 35);
            Levels();
        }
    }
    public void Level36()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 36)
        {
            PlayerPrefs.SetInt("ParkingPlace", 36);
            Levels();
        }
    }
    public void Level37()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 37)
        {
            PlayerPrefs.SetInt("ParkingPlace", 37);
            Levels();
        }
    }
    public void Level38()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 38)
        {
            PlayerPrefs.SetInt("ParkingPlace", 38);
            Levels();
        }
    }
    public void Level39()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 39)
        {
            PlayerPrefs.SetInt("ParkingPlace", 39);
            Levels();
        }
    }
    /// <summary>
    /// The last level. levelUpValueSet stops advancing ParkingPlace once it reaches 40.
    /// </summary>
    public void Level40()
    {
        ClickSound();
        int i = PlayerPrefs.GetInt("unlockLevel");
        if (i >= 40)
        {
            PlayerPrefs.SetInt("ParkingPlace", 40);
            Levels();
        }
    }
    /// <summary>
    /// Moves every level-select panel one page forward, playing a named clip per panel per
    /// transition. Page goes 0, 1, 2. The last step plays the -3 clips, sets Page back to 0 and
    /// disables Right, so Page 0 with Right disabled means the fourth position.
    /// </summary>
    public void next1()
    {
        ClickSound();
        if (Page == 0)
        {
            Panel1.Play("Panel1-1");
            Panel2.Play("Panel2-1");
            Panel3.Play("Panel3-1");
            Panel4.Play("Panel4-1");
            Page = 1;
            Left.interactable = true;
        }
        else if (Page == 1)
        {
            Panel1.Play("Panel1-2");
            Panel2.Play("Panel2-2");
            Panel3.Play("Panel3-2");
            Panel4.Play("Panel4-2");
            Page = 2;
        }
        else if (Page == 2)
        {
            Panel1.Play("Panel1-3");
            Panel2.Play("Panel2-3");
            Panel3.Play("Panel3-3");
            Panel4.Play("Panel4-3");
            Page = 0;
            Right.interactable = false;
        }
    }
    /// <summary>
    /// Moves the panels one page back. With Page 0, Left must be interactable, so the view is at
    /// the fourth position, and the -4 clips return to the third (Page 2). From Page 1 the -6 clips
    /// reach the first position and disable Left again.
    /// </summary>
    public void previous1()
    {
        ClickSound();
        if (Page == 0)
        {
            Panel1.Play("Panel1-4");
            Panel2.Play("Panel2-4");
            Panel3.Play("Panel3-4");
            Panel4.Play("Panel4-4");
            Page = 2;
            Right.interactable = true;
        }
        else if (Page == 2)
        {
            Panel1.Play("Panel1-5");
            Panel2.Play("Panel2-5");
            Panel3.Play("Panel3-5");
            Panel4.Play("Panel4-5");
            Page = 1;
        }
        else if (Page == 1)
        {
            Panel1.Play("Panel1-6");
            Panel2.Play("Panel2-6");
            Panel3.Play("Panel3-6");
            Panel4.Play("Panel4-6");
            Page = 0;
            Left.interactable = false;
        }
    }
    /// <summary>
    /// Returns to the splash scene and hands the AudioListener back to forSound, as home does.
    /// </summary>
    public void SelectLevelBackClick()
    {
        ClickSound();
        Application.LoadLevel("Splash");
		GameObject forSound = GameObject.Find ("forSound");
		if (forSound) {
			Destroy(gameObject.GetComponent<AudioListener>());
			forSound.AddComponent<AudioListener>();
		}
    }
}
