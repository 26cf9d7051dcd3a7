/*
 * Runs a vehicle that uses RCC_CarControllerV3 through one level. Start turns off the vehicle's
 * own camera and starts the engine after one second. Each frame, getHited checks whether the
 * vehicle is stopped with all four wheels on tagged ground. If so, the saved ParkingPlace value
 * picks a fixed pose, a camera switch, helper-truck setup and mission text, and then time is
 * paused. Collisions with GameOver-tagged objects drain the playarea life bar or end the level,
 * and CheckP triggers move playarea's checkpoint index forward.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarDriver : MonoBehaviour {
    /// <summary>
    /// Ground contact data for each wheel, filled through the out parameter of GetGroundHit each
    /// frame that getHited reaches those calls; only the front-left hit's object is ever destroyed.
    /// </summary>
    private WheelHit WheelHitRL;
    private WheelHit WheelHitRR;
    private WheelHit WheelHitFL;
    private WheelHit WheelHitFR;

    /// <summary>
    /// Gate for both parking branches in getHited: neither acts unless this is true, and every case
    /// that acts sets it back to false so the transition runs once.
    /// </summary>
    public bool hited;
    /// <summary>
    /// Read in getHited after truncation to int; nothing in this class assigns it.
    /// </summary>
    public float speed;
    /// <summary>
    /// All four colliders must report ground contact in the same frame before any parking check
    /// runs.
    /// </summary>
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;

    public Transform FL;
    public Transform RL;
    public Transform FR;
    public Transform RR; // Rear Right
    /// <summary>
    /// Becomes true two seconds after the first life-bar hit; until then a hit on an empty-enough
    /// bar is ignored instead of ending the level.
    /// </summary>
    bool Crash;
    public RCC_CarControllerV3 RCCv3;
    // Use this for initialization
    void Start () {
        Crash = false;
        // Replaces whatever was assigned in the inspector with the controller on this same
        // GameObject; Sensivity also relies on this reference.
        RCCv3 = this.GetComponent<RCC_CarControllerV3>();
        RCCv3.NGear = true;
        // GetComponentInChildren returns null when there is no child camera, which tests false, so
        // the disable is skipped rather than throwing.
        if (this.transform.GetComponentInChildren<Camera>()) this.transform.GetComponentInChildren<Camera>().enabled = false;
        // Started by name, so the coroutine can only be stopped by the same string.
        StartCoroutine("StartVehical");
    }
    IEnumerator StartVehical() {
        // WaitForSeconds uses scaled time, so the engine call is held back while Time.timeScale is
        // 0.
        yield return new WaitForSeconds(1f);
        // Runs once, one second after Start, and calls the controller's engine toggle a single
        // time.
        RCCv3.KillOrStartEngine();
        
    }
    // Update is called once per frame
    void Update () {
        // Polled every frame rather than on collision, because the check needs the vehicle to be
        // standing still.
        getHited();
    }
    void getHited() {
        // The cast truncates toward zero: a speed of 0.9 or -0.9 gives 0 and counts as stopped,
        // while 1.2 gives 1 and does not.
        int a = (int)speed;
        // The && chain stops at the first wheel that is not grounded, so later wheels are not
        // queried and their hit fields keep last frame's data, but the block is skipped anyway.
        if (a==0&& FrontLeftWheel.GetGroundHit(out WheelHitFL) && FrontRightWheel.GetGroundHit(out WheelHitFR) && RearLeftWheel.GetGroundHit(out WheelHitRL) && RearRightWheel.GetGroundHit(out WheelHitRR)) {
            // All four wheels must touch TakeCar-tagged objects; a vehicle straddling TakeCar and
            // other ground matches neither this branch nor the ParkPlace one.
            if (WheelHitFL.collider.gameObject.tag == "TakeCar" 
                && WheelHitFR.collider.gameObject.tag == "TakeCar" 
                && WheelHitRL.collider.gameObject.tag == "TakeCar" 
                && WheelHitRR.collider.gameObject.tag == "TakeCar") {//Car can park in the place
                // With hited false, or with a ParkingPlace value that no case below lists, nothing
                // happens and the check repeats next frame.
                if(hited)
                {                
                    // Looked up by object name on each use; the playarea and BodyRotation
                    // components are expected on that same object.
                    GameObject mainCamera = GameObject.Find("MainCamera");
                    playarea playArea = mainCamera.GetComponent<playarea>();
                    BodyRotation bodyRotation = mainCamera.GetComponent<BodyRotation>();
                    // Each branch handles a group of ParkingPlace values that share one pose and
                    // setup; the groups do not overlap, so at most one runs.
                    if (PlayerPrefs.GetInt("ParkingPlace") == 1 || PlayerPrefs.GetInt("ParkingPlace") == 16 || PlayerPrefs.GetInt("ParkingPlace") == 21 || PlayerPrefs.GetInt("ParkingPlace") == 36) {
                        // Removes the TakeCar object under the front-left wheel so the tag test
                        // cannot match again. Unity destroys it at the end of the frame.
                        Destroy(WheelHitFL.collider.gameObject);
                        // Making the body kinematic stops physics from moving the vehicle away
                        // from the pose set directly below.
                        GetComponent<Rigidbody>().isKinematic = true;
                        transform.position = new Vector3(-4.32f, -0.482f, -3.83f);
                        transform.rotation = Quaternion.Euler(0, 180f, 0);
                        playArea.CabinAlert.enabled = true;
                        // Swaps views: the scene camera goes off and the child camera that Start
                        // disabled comes back on.
                        playArea.PlayAreaMenu.enabled = false; mainCamera.GetComponent<Camera>().enabled = false; this.transform.GetComponentInChildren<Camera>().enabled = true;
                        playArea.MissionAlert.enabled = true;
                        playArea.MissionText.text = "Move Crane to the Right and Take Car into Hook !";
                        // Time.timeScale 0 stops physics and every scaled-time wait until
                        // something restores it; clearing hited keeps this block from running
                        // again on later frames.
                        Time.timeScale = 0;hited = false;
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 2 || PlayerPrefs.GetInt("ParkingPlace") == 22) {
                        // Same destroy-and-freeze start as the first group. This group also places
                        // UserTruck[3] next to the vehicle and views through that truck's camera.
                        Destroy(WheelHitFL.collider.gameObject);
                        GetComponent<Rigidbody>().isKinematic = true;
                        transform.position = new Vector3(-5.002f, -0.498f, -4.2f);
                        transform.rotation = Quaternion.Euler(0, 45, 0);
                        playArea.CabinAlert.enabled = true;
                        playArea.UserTruck[3].SetActive(true);
                        playArea.UserTruck[3].transform.position = new Vector3(-4.686f, -0.489f, -4.65f);
                        playArea.UserTruck[3].transform.rotation = Quaternion.Euler(0, 225f, 0);
                        // The helper truck is frozen too, so it stays where it is placed.
                        playArea.UserTruck[3].GetComponent<Rigidbody>().isKinematic = true;
                        // Puts the three BodyRotation parts into a fixed starting orientation
                        // before play resumes.
                        bodyRotation.SnowPlowTruckBody1.transform.rotation = Quaternion.Euler(0, 0, 0);
                        bodyRotation.SnowPlowTruckBody2.transform.rotation = Quaternion.Euler(340f, 0, 0);
                        bodyRotation.SnowPlowTruckBody3.transform.rotation = Quaternion.Euler(17f, 0, 0);
                        // Here the view moves to UserTruck[3]'s child camera, not to this
                        // vehicle's own camera.
                        playArea.PlayAreaMenu.enabled = false;mainCamera.GetComponent<Camera>().enabled = false; playArea.UserTruck[3].GetComponentInChildren<Camera>().enabled = true;
                        playArea.MissionAlert.enabled = true;
                        playArea.MissionText.text = "Take the JunkCar into Hook of Crane !";
                        Time.timeScale = 0; hited = false;
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 4 || PlayerPrefs.GetInt("ParkingPlace") == 17 || PlayerPrefs.GetInt("ParkingPlace") == 24 || PlayerPrefs.GetInt("ParkingPlace") == 37)
                    {
                        // Freezes and places the vehicle, then switches to its own camera before
                        // pausing.
                        Destroy(WheelHitFL.collider.gameObject);
                        GetComponent<Rigidbody>().isKinematic = true;
                        transform.position = new Vector3(2.3842f, -0.4989f, 1.789f);
                        transform.rotation = Quaternion.Euler(0, -90, 0);
                        mainCamera.GetComponent<Camera>().enabled = false; this.transform.GetComponentInChildren<Camera>().enabled = true;
                        playArea.CabinAlert.enabled = true;
                        playArea.PlayAreaMenu.enabled = false;
                        playArea.MissionAlert.enabled = true;
                        playArea.MissionText.text = "Move Down & Take the JunkCar !";
                        Time.timeScale = 0;hited = false;
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 5 || PlayerPrefs.GetInt("ParkingPlace") == 18 || PlayerPrefs.GetInt("ParkingPlace") == 25 || PlayerPrefs.GetInt("ParkingPlace") == 38)
                    {
                        Destroy(WheelHitFL.collider.gameObject);
                        GetComponent<Rigidbody>().isKinematic = true;
                        transform.position = new Vector3(-2.94f, -0.489f, -8.825f);
                        transform.rotation = Quaternion.Euler(0, 270f, 0);
                        // Stops the first child Animation so it does not keep playing on the
                        // parked vehicle.
                        this.transform.GetComponentInChildren<Animation>().Stop();
                        playArea.UserTruck[0].SetActive(true);
                        playArea.UserTruck[0].transform.position = new Vector3(-2.882f, -0.498f, -8.277f);
                        playArea.UserTruck[0].transform.rotation = Quaternion.Euler(0, 90, 0);
                        playArea.UserTruck[0].GetComponent<Rigidbody>().isKinematic = true;
                        // Retags the helper truck so code that searches by the UserTruck tag can
                        // find it.
                        playArea.UserTruck[0].tag = "UserTruck";
                        // Hides the first of that truck's JunkCars entries, so it starts this
                        // stage empty.
                        playArea.UserTruck[0].GetComponent<Truck_1>().JunkCars[0].SetActive(false);
                        mainCamera.GetComponent<Camera>().enabled = false; this.transform.GetComponentInChildren<Camera>().enabled = true;
                        playArea.CabinAlert.enabled = true;
                        playArea.PlayAreaMenu.enabled = false;
                        playArea.MissionAlert.enabled = true;
                        playArea.MissionText.text = "Move to the Right & Drop the JunkCar into Truck !";
                        // Turns on BodyRotation's Drop component; of the TakeCar groups, only
                        // 5/18/25/38, 8/28 and 15/35 do this.
                        bodyRotation.Drop.enabled = true;
                        Time.timeScale = 0; hited = false;
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 7 || PlayerPrefs.GetInt("ParkingPlace") == 27)
                    {
                        // Same sequence as the 4/17/24/37 group, with its own pose.
                        Destroy(WheelHitFL.collider.gameObject);
                        GetComponent<Rigidbody>().isKinematic = true;
                        transform.position = new Vector3(0.049f, -0.4914f, 4.2042f);
                        transform.rotation = Quaternion.Euler(0, 0, 0);
                        mainCamera.GetComponent<Camera>().enabled = false; this.transform.GetComponentInChildren<Camera>().enabled = true;
                        playArea.CabinAlert.enabled = true;
                        playArea.PlayAreaMenu.enabled = false;
                        playArea.MissionAlert.enabled = true;
                        playArea.MissionText.text = "Move Down & Take the JunkCar !";
                        Time.timeScale = 0; hited = false;
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 8 || PlayerPrefs.GetInt("ParkingPlace") == 28)
                    {
                        // Places the vehicle, stops its child animation and turns on Drop before
                        // pausing.
                        Destroy(WheelHitFL.collider.gameObject);
                        GetComponent<Rigidbody>().isKinematic = true;
                        transform.position = new Vector3(-9.108f, -0.489f, 5.272f);
                        transform.rotation = Quaternion.Euler(0, 180f, 0);
                        mainCamera.GetComponent<Camera>().enabled = false; this.transform.GetComponentInChildren<Camera>().enabled = true;
                        this.transform.GetComponentInChildren<Animation>().Stop();
                        playArea.CabinAlert.enabled = true;
                        playArea.PlayAreaMenu.enabled = false;
                        playArea.MissionAlert.enabled = true;
                        playArea.MissionText.text = "Put the JunkCar into JunkBox !";
                        bodyRotation.Drop.enabled = true;
                        Time.timeScale = 0;hited = false;
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 10 || PlayerPrefs.GetInt("ParkingPlace") == 30)
                    {
                        // Like the 2/22 group, except that this vehicle itself is retagged
                        // UserTruck before UserTruck[3] is placed beside it.
                        Destroy(WheelHitFL.collider.gameObject);
                        GetComponent<Rigidbody>().isKinematic = true;
                        this.transform.tag = "UserTruck";
                        transform.position = new Vector3(-8.934f, -0.498f, -4.39f);
                        transform.rotation = Quaternion.Euler(0, -135f, 0);
                        playArea.CabinAlert.enabled = true;
                        playArea.UserTruck[3].SetActive(true);
                        playArea.UserTruck[3].transform.position = new Vector3(-8.41f, -0.489f, -4.527f);
                        playArea.UserTruck[3].transform.rotation = Quaternion.Euler(0, 0, 0);
                        playArea.UserTruck[3].GetComponent<Rigidbody>().isKinematic = true;
                        bodyRotation.SnowPlowTruckBody1.transform.rotation = Quaternion.Euler(0, 0, 0);
                        bodyRotation.SnowPlowTruckBody2.transform.rotation = Quaternion.Euler(340f, 0, 0);
                        bodyRotation.SnowPlowTruckBody3.transform.rotation = Quaternion.Euler(17f, 0, 0);
                        playArea.PlayAreaMenu.enabled = false; mainCamera.GetComponent<Camera>().enabled = false; playArea.UserTruck[3].GetComponentInChildren<Camera>().enabled = true;
                        playArea.MissionAlert.enabled = true;
                        playArea.MissionText.text = "Take the JunkCar into Hook of Crane !";
                        Time.timeScale = 0; hited = false;
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 12 || PlayerPrefs.GetInt("ParkingPlace") == 20 || PlayerPrefs.GetInt("ParkingPlace") == 32 || PlayerPrefs.GetInt("ParkingPlace") == 40)
                    {
                        // This group neither pauses nor shows a mission alert; its next step is
                        // the ParkPlace branch below, which needs hited to be true again.
                        Destroy(WheelHitFL.collider.gameObject);
                        GetComponent<Rigidbody>().isKinematic = true;
                        transform.position = new Vector3(5.383f, -0.489f, -1.27f);
                        transform.rotation = Quaternion.Euler(0, 0, 0);
                        playArea.CabinAlert.enabled = true;
                        playArea.PlayAreaMenu.enabled = false;
                        mainCamera.GetComponent<Camera>().enabled = false;this.transform.GetComponentInChildren<Camera>().enabled = true;hited = false;
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 14 || PlayerPrefs.GetInt("ParkingPlace") == 34)
                    {
                        // Same sequence as the 4/17/24/37 and 7/27 groups, with its own pose.
                        Destroy(WheelHitFL.collider.gameObject);
                        GetComponent<Rigidbody>().isKinematic = true;
                        transform.position = new Vector3(-0.892f, -0.4914f, 6.902f);
                        transform.rotation = Quaternion.Euler(0, 180f, 0);
                        mainCamera.GetComponent<Camera>().enabled = false; this.transform.GetComponentInChildren<Camera>().enabled = true;
                        playArea.CabinAlert.enabled = true;
                        playArea.PlayAreaMenu.enabled = false;
                        playArea.MissionAlert.enabled = true;
                        playArea.MissionText.text = "Move Down & Take the JunkCar !";
                        Time.timeScale = 0;hited = false;
                    }
                    else if (PlayerPrefs.GetInt("ParkingPlace") == 15 || PlayerPrefs.GetInt("ParkingPlace") == 35)
                    {
                        // Places both this vehicle and UserTruck[0] at fixed poses, retags the
                        // truck and turns on Drop before pausing.
                        Destroy(WheelHitFL.collider.gameObject);
                        GetComponent<Rigidbody>().isKinematic = true;
                        transform.position = new Vector3(-8.41f, -0.489f, -4.527f);
                        transform.rotation = Quaternion.Euler(0, 0, 0);
                        this.transform.GetComponentInChildren<Animation>().Stop();
                        playArea.UserTruck[0].SetActive(true);
                        playArea.UserTruck[0].GetComponent<Rigidbody>().isKinematic = true;
                        playArea.UserTruck[0].tag = "UserTruck";
                        playArea.UserTruck[0].transform.position = new Vector3(-8.934f, -0.498f, -4.39f);
                        playArea.UserTruck[0].transform.rotation = Quaternion.Euler(0, -135f, 0);
                        playArea.PlayAreaMenu.enabled = false;
                        mainCamera.GetComponent<Camera>().enabled = false; this.transform.GetComponentInChildren<Camera>().enabled = true;
                        playArea.CabinAlert.enabled = true;
                        playArea.MissionAlert.enabled = true;
                        bodyRotation.Drop.enabled = true;
                        playArea.MissionText.text = "Move to the Left & Drop JunkCar into the Truck !";
                        Time.timeScale = 0;hited = false;
                    }
                }
                
            }
            else if (WheelHitFL.collider.gameObject.tag == "ParkPlace"
                && WheelHitFR.collider.gameObject.tag == "ParkPlace"
                && WheelHitRL.collider.gameObject.tag == "ParkPlace"
                && WheelHitRR.collider.gameObject.tag == "ParkPlace" && hited) {
                // For the 12/20/32/40 group, ParkPlace ground is the intended next stage: the
                // vehicle is frozen and the drop step is shown.
                if (PlayerPrefs.GetInt("ParkingPlace") == 12 || PlayerPrefs.GetInt("ParkingPlace") == 20 || PlayerPrefs.GetInt("ParkingPlace") == 32 || PlayerPrefs.GetInt("ParkingPlace") == 40)
                {
                    Destroy(WheelHitFL.collider.gameObject);
                    GetComponent<Rigidbody>().isKinematic = true;
                    this.transform.GetComponentInChildren<Camera>().enabled = true;
                    // Unlike the TakeCar branch, the main camera is looked up only inside this
                    // case.
                    GameObject mainCamera = GameObject.Find("MainCamera");
                    mainCamera.GetComponent<Camera>().enabled = false;
                    playarea playArea = mainCamera.GetComponent<playarea>();
                    BodyRotation bodyRotation = mainCamera.GetComponent<BodyRotation>();
                    bodyRotation.Drop.enabled = true;
                    playArea.CabinAlert.enabled = true;
                    playArea.PlayAreaMenu.enabled = false;
                    playArea.MissionAlert.enabled = true;
                    playArea.MissionText.text = "Now Drop the Car on the Ground !";
                    // Pauses and clears hited, so this second stage also runs only once.
                    Time.timeScale = 0; hited = false;
                }
                else
                {
                    // For every other ParkingPlace value, stopping on ParkPlace ground ends the
                    // level through GameOver.gameover.
                    GameObject mainCamera = GameObject.Find("MainCamera");
                    playarea playArea = mainCamera.GetComponent<playarea>();
                    // Stopped by name on playArea, so it only stops a coroutine that playArea
                    // started with the string GoTimer.
                    playArea.StopCoroutine("GoTimer");
                    GameOver gameOver = mainCamera.GetComponent<GameOver>();
                    // hited is cleared so game over is not triggered again on the following
                    // frames.
                    gameOver.gameover();hited = false;
                }
            }
        }
    }
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "GameOver")
        {//Collide
            // ParkingPlace values below 21 use the life bar, which allows one absorbed hit; values
            // of 21 or more end the level on the first hit.
            if (PlayerPrefs.GetInt("ParkingPlace") < 21)
            {
                GameObject mainCamera = GameObject.Find("MainCamera");
                playarea playArea = mainCamera.GetComponent<playarea>();
                // Example: a full bar of 1.0 drops to 0.5 on the first hit. On the next hit 0.5 is
                // not greater than 0.5, so it falls to the else branch. A bar starting at 0.8
                // would drop to 0.3 and its next hit would do the same.
                if (playArea.LifeTruck.fillAmount > 0.5f)
                {
                    playArea.LifeTruck.fillAmount -= 0.5f;
                    // Uses the first contact point as the place where the Collide prefab from a
                    // Resources folder is spawned.
                    ContactPoint contact = other.contacts[0];
                    Vector3 pos = contact.point;
                    Instantiate(Resources.Load("Collide"), pos, Quaternion.identity);
                    // Starts the two-second wait that arms Crash; each absorbed hit starts another
                    // wait.
                    StartCoroutine("CrashTime");
                }
                else
                {
                    // A hit within two seconds of the first, or after LevelFailed is no longer 1,
                    // changes nothing.
                    if (Crash && PlayerPrefs.GetInt("LevelFailed") == 1)
                    {
                        playArea.LifeTruck.fillAmount = 0;
                        // Zeroing velocity stops the vehicle at the crash before the game-over
                        // screen.
                        GetComponent<Rigidbody>().velocity = Vector3.zero;
                        ContactPoint contact = other.contacts[0];
                        Vector3 pos = contact.point;
                        Instantiate(Resources.Load("Collide"), pos, Quaternion.identity);
                        playArea.GameOver();
                        // Setting LevelFailed to 0 makes later collisions skip this path, so
                        // GameOver is called once.
                        PlayerPrefs.SetInt("LevelFailed", 0);
                    }
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("LevelFailed") == 1)
                {
                    // Same game-over sequence without the life bar, also guarded by LevelFailed so
                    // it runs once.
                    GetComponent<Rigidbody>().velocity = Vector3.zero;
                    ContactPoint contact = other.contacts[0];
                    Vector3 pos = contact.point;
                    Instantiate(Resources.Load("Collide"), pos, Quaternion.identity);
                    GameObject mainCamera = GameObject.Find("MainCamera");
                    playarea playArea = mainCamera.GetComponent<playarea>();
                    playArea.GameOver();
                    PlayerPrefs.SetInt("LevelFailed", 0);
                }
            }
        }
    }
    IEnumerator CrashTime() {
        // Scaled-time wait, so a paused game delays the arming of Crash.
        yield return new WaitForSeconds(2f);
        Crash = true;
        StopCoroutine("CrashTime");
    }
    void OnTriggerEnter(Collider other){//CheckPoint
		// Only CheckP-tagged triggers count; other triggers are ignored.
		if(other.gameObject.tag == "CheckP"){
            int i = PlayerPrefs.GetInt("sound2");
            // A stored sound2 of 1 mutes the checkpoint sound; any other value, including the
            // default 0, plays it.
            if (i!=1) {
                GameObject forSound = GameObject.Find("forSound");
                BGSound BgSound = forSound.GetComponent<BGSound>();
                BgSound.CPPlay();
            }
			GameObject mainCamera = GameObject.Find ("MainCamera");
			playarea playArea = mainCamera.GetComponent<playarea> ();
			// Hides whichever entry IndexOfCheckPoints points at, not necessarily the trigger that
			// was entered, so checkpoints must be reached in list order.
			playArea.LevelPoints[playArea.IndexOfCheckPoints].gameObject.SetActive(false);
			// The index moves forward even when the group check below returns early.
			playArea.IndexOfCheckPoints++;
            if (PlayerPrefs.GetInt("ParkingPlace") == 1 || PlayerPrefs.GetInt("ParkingPlace") == 16 || PlayerPrefs.GetInt("ParkingPlace") == 21 || PlayerPrefs.GetInt("ParkingPlace") == 36)
            {
                // In this group, reaching index 8 ends the run of checkpoints: nothing more is
                // shown. The other groups stop at 10, 17, 24, 22 and 20.
                if (playArea.IndexOfCheckPoints == 8)
                    return;
                if (playArea.IndexOfCheckPoints < playArea.LevelPoints.Count)
                    playArea.LevelPoints[playArea.IndexOfCheckPoints].gameObject.SetActive(true);
            }else if (PlayerPrefs.GetInt("ParkingPlace") == 4 || PlayerPrefs.GetInt("ParkingPlace") == 17 || PlayerPrefs.GetInt("ParkingPlace") == 24 || PlayerPrefs.GetInt("ParkingPlace") == 37){
                if (playArea.IndexOfCheckPoints == 10)
                    return;
                if (playArea.IndexOfCheckPoints < playArea.LevelPoints.Count)
                    playArea.LevelPoints[playArea.IndexOfCheckPoints].gameObject.SetActive(true);
            }else if (PlayerPrefs.GetInt("ParkingPlace") == 7 || PlayerPrefs.GetInt("ParkingPlace") == 27){
                if (playArea.IndexOfCheckPoints == 17)
                    return;
                if (playArea.IndexOfCheckPoints < playArea.LevelPoints.Count)
                    playArea.LevelPoints[playArea.IndexOfCheckPoints].gameObject.SetActive(true);
            }else if (PlayerPrefs.GetInt("ParkingPlace") == 10 || PlayerPrefs.GetInt("ParkingPlace") == 30){
                if (playArea.IndexOfCheckPoints == 24)
                    return;
                if (playArea.IndexOfCheckPoints < playArea.LevelPoints.Count)
                    playArea.LevelPoints[playArea.IndexOfCheckPoints].gameObject.SetActive(true);
            }else if (PlayerPrefs.GetInt("ParkingPlace") == 12 || PlayerPrefs.GetInt("ParkingPlace") == 20 || PlayerPrefs.GetInt("ParkingPlace") == 32 || PlayerPrefs.GetInt("ParkingPlace") == 40){
                if (playArea.IndexOfCheckPoints == 22)
                    return;
                if (playArea.IndexOfCheckPoints < playArea.LevelPoints.Count)
                    playArea.LevelPoints[playArea.IndexOfCheckPoints].gameObject.SetActive(true);
            }else if (PlayerPrefs.GetInt("ParkingPlace") == 14 || PlayerPrefs.GetInt("ParkingPlace") == 34){
                if (playArea.IndexOfCheckPoints == 20)
                    return;
                if (playArea.IndexOfCheckPoints < playArea.LevelPoints.Count)
                    playArea.LevelPoints[playArea.IndexOfCheckPoints].gameObject.SetActive(true);
            }
			else{
				// ParkingPlace values not listed above show every checkpoint until the list runs
				// out.
				if (playArea.IndexOfCheckPoints < playArea.LevelPoints.Count)
					playArea.LevelPoints[playArea.IndexOfCheckPoints].gameObject.SetActive(true);
				}
			}
		}

    /// <summary>
    /// Maps a stored value of 0 to 9 onto steerAngle 31 to 40, for example 4 gives 35, and always
    /// sets highspeedsteerAngle to 15. Any other value leaves both angles unchanged.
    /// </summary>
    public void Sensivity() {
        if (PlayerPrefs.GetInt("Sensivity") == 0) {
            RCCv3.steerAngle = 31;RCCv3.highspeedsteerAngle = 15;
        }else if (PlayerPrefs.GetInt("Sensivity") == 1) {
            RCCv3.steerAngle = 32; RCCv3.highspeedsteerAngle = 15;
        }
        else if (PlayerPrefs.GetInt("Sensivity") == 2) {
            RCCv3.steerAngle = 33; RCCv3.highspeedsteerAngle = 15;
        }
        else if (PlayerPrefs.GetInt("Sensivity") == 3) {
            RCCv3.steerAngle = 34; RCCv3.highspeedsteerAngle = 15;
        }
        else if (PlayerPrefs.GetInt("Sensivity") == 4) {
            RCCv3.steerAngle = 35; RCCv3.highspeedsteerAngle = 15;
        }
        else if (PlayerPrefs.GetInt("Sensivity") == 5) {
            RCCv3.steerAngle = 36; RCCv3.highspeedsteerAngle = 15;
        }
        else if (PlayerPrefs.GetInt("Sensivity") == 6) {
            RCCv3.steerAngle = 37; RCCv3.highspeedsteerAngle = 15;
        }
        else if (PlayerPrefs.GetInt("Sensivity") == 7) {
            RCCv3.steerAngle = 38; RCCv3.highspeedsteerAngle = 15;
        }
        else if (PlayerPrefs.GetInt("Sensivity") == 8) {
            RCCv3.steerAngle = 39; RCCv3.highspeedsteerAngle = 15;
        }
        else if (PlayerPrefs.GetInt("Sensivity") == 9) {
            RCCv3.steerAngle = 40; RCCv3.highspeedsteerAngle = 15;
        }
    }
}
