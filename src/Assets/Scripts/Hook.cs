/*
 * Runs when a tagged car enters this hook's trigger. It destroys that car and reveals a matching
 * preset junk car held under the hook. The saved "ParkingPlace" value then decides what follows.
 * In most cases it frees the vehicle's rigidbody, switches to the main camera, updates the
 * playarea alerts and checkpoint, and pauses the game. In the other cases it only prompts the
 * player to drop the car. Drop then releases any visible junk car so it falls under physics. Every
 * branch reads its components from the object named "MainCamera".
 */
using UnityEngine;

public class Hook : MonoBehaviour{
	
	/// <summary>
	/// Junk cars kept under this hook. Index 0 is shown for tags Car1 and Car3, index 1 for Car4
	/// and index 2 for Car2, so the array needs three entries for all branches.
	/// </summary>
	public GameObject[] JunkCars;



	/// <summary>
	/// Hides every junk car so that one appears only after a matching hit; a null array entry would
	/// throw here.
	/// </summary>
	void Start(){
		foreach(GameObject JunkCar in JunkCars){
			JunkCar.SetActive(false);
		}
	}



	/// <summary>
	/// Branches first on the entering object's tag, then on ParkingPlace. A matching tag with an
	/// unlisted ParkingPlace still destroys the car but changes nothing else. A missing key reads
	/// as 0, which matches no branch.
	/// </summary>
	void OnTriggerEnter(Collider other){

		//For Normal Car
		if(other.gameObject.tag == "Car1"){
			// Destroys the parent, not just the colliding child. Destroy takes effect at the end
			// of the frame, so the rest of this method still runs.
			Destroy(other.gameObject.transform.parent.gameObject);

			//Get Main Camera
			GameObject MainCamera = GameObject.Find("MainCamera");
				//Class Calls
				BodyRotation _BodyRotation = MainCamera.GetComponent<BodyRotation>();
				// If no object is named "MainCamera", Find returns null and these GetComponent
				// calls throw.
				playarea _PlayArea = MainCamera.GetComponent<playarea>();



			//For First Push
			if(PlayerPrefs.GetInt("ParkingPlace") == 1 || PlayerPrefs.GetInt("ParkingPlace") == 16 || PlayerPrefs.GetInt("ParkingPlace") == 21 || PlayerPrefs.GetInt("ParkingPlace") == 36){
				//Rigidbody IsKinematic False
				transform.root.GetComponent<Rigidbody>().isKinematic = false;
				//Rotation
				transform.root.rotation = Quaternion.Euler(0.0f,0.0f,0.0f);
				//Camera Change
				transform.parent.transform.parent.GetComponentInChildren<Camera>().enabled = false;
				// For Car1 the vehicle camera is searched under the hook's grandparent rather than
				// under transform.root.
				MainCamera.GetComponent<Camera>().enabled = true;
				//Junk Car
				JunkCars[0].SetActive(true);
				//Rotation
				_BodyRotation.SnowPlowTruckBody1.transform.localRotation = Quaternion.Euler(0.0f,0.0f,0.0f);
				// Gives the three body parts fixed local X angles (0, 340 and 17 degrees), so the
				// body pose is the same whatever it was before the hit.
				_BodyRotation.SnowPlowTruckBody2.transform.localRotation = Quaternion.Euler(340.0f,0.0f,0.0f);
				_BodyRotation.SnowPlowTruckBody3.transform.localRotation = Quaternion.Euler(17.0f,0.0f,0.0f);
				//For Alert Change
				_PlayArea.CabinAlert.enabled = false;
				_PlayArea.PlayAreaMenu.enabled = true;
				//Enable Area
				_PlayArea.LevelPoints[_PlayArea.IndexOfCheckPoints].gameObject.SetActive(true);
				// Sets the hited flag on the CarDriver at this hook's root.
				transform.root.GetComponent<CarDriver>().hited = true;
				//For Mission Alert Text Change
				_PlayArea.MissionAlert.enabled = true;
				// Plays the default clip of the third body part's Animation.
				_BodyRotation.SnowPlowTruckBody3.GetComponent<Animation>().Play();
				_PlayArea.MissionText.text = "Now Reach to the Destination Place !";
				// A timeScale of 0 freezes physics and scaled time until other code restores it.
				// The rigidbody made non-kinematic above therefore does not move while the mission
				// alert is shown.
				Time.timeScale = 0.0f;
			}else if(PlayerPrefs.GetInt("ParkingPlace") == 2 || PlayerPrefs.GetInt("ParkingPlace") == 22){
				// For ParkingPlace 2 or 22 there is no camera or rigidbody change. The junk car
				// stays parented to the hook until Drop releases it.
				_PlayArea.UserTruck[0].SetActive(false);
				_PlayArea.PlayAreaMenu.GetComponent<RCC_MobileButtons>().steeringWheel.enabled = false;
				_PlayArea.MissionAlert.enabled = true;
				JunkCars[0].SetActive(true);
				_PlayArea.MissionText.text = "Now Click on Drop Button to drop it on Ground !";
				_BodyRotation.Drop.enabled = true;
				Time.timeScale = 0.0f;
			}

		}

		//For Small Truck
		else if(other.gameObject.tag == "Car3"){
			// Destroys the entering object itself, unlike Car1 and Car2, which destroy its parent.
			Destroy(other.gameObject);

			//Get Main Camera
			GameObject MainCamera = GameObject.Find("MainCamera");
				//Class Calls
				playarea _PlayArea = MainCamera.GetComponent<playarea>();



			//For First Push
			if(PlayerPrefs.GetInt("ParkingPlace") == 4 || PlayerPrefs.GetInt("ParkingPlace") == 17 || PlayerPrefs.GetInt("ParkingPlace") == 24 || PlayerPrefs.GetInt("ParkingPlace") == 37){
				//Rigidbody IsKinematic False
				transform.root.GetComponent<Rigidbody>().isKinematic = false;
				//Rotation
				transform.root.rotation = Quaternion.Euler(0.0f,-90.0f,0.0f);
				//Camera Change
				transform.root.GetComponentInChildren<Camera>().enabled = false;
				// Unlike the Car1 branch, this searches for the vehicle camera from
				// transform.root.
				MainCamera.GetComponent<Camera>().enabled = true;
				//Junk Car
				JunkCars[0].SetActive(true);
				//For Alert Change
				_PlayArea.CabinAlert.enabled = false;
				_PlayArea.PlayAreaMenu.enabled = true;
				//Enable Area
				_PlayArea.LevelPoints[_PlayArea.IndexOfCheckPoints].gameObject.SetActive(true);
				transform.root.GetComponent<CarDriver>().hited = true;
				//For Mission Alert Text Change
				_PlayArea.MissionAlert.enabled = true;
				_PlayArea.MissionText.text = "Now Reach to the Destination Place !";
				Time.timeScale = 0.0f;
			}else if(PlayerPrefs.GetInt("ParkingPlace") == 14 || PlayerPrefs.GetInt("ParkingPlace") == 34){
				//Rigidbody IsKinematic False
				transform.root.GetComponent<Rigidbody>().isKinematic = false;
				//Camera Change
				transform.root.GetComponentInChildren<Camera>().enabled = false;
				// Same as the branch above, but without the rotation reset, and the text points to
				// the yard.
				MainCamera.GetComponent<Camera>().enabled = true;
				//Junk Car
				JunkCars[0].SetActive(true);
				//For Alert Change
				_PlayArea.CabinAlert.enabled = false;
				_PlayArea.PlayAreaMenu.enabled = true;
				//Enable Area
				_PlayArea.LevelPoints[_PlayArea.IndexOfCheckPoints].gameObject.SetActive(true);
				transform.root.GetComponent<CarDriver>().hited = true;
				//For Mission Alert Text Change
				_PlayArea.MissionAlert.enabled = true;
				_PlayArea.MissionText.text = "Now Reach to the Yard !";
				Time.timeScale = 0.0f;
			}

		}
		//For Flatbed Truck
		else if(other.gameObject.tag == "Car4"){
			// Shows JunkCars[1], so that array entry must exist.
			Destroy(other.gameObject);

			//Get Main Camera
			GameObject MainCamera = GameObject.Find("MainCamera");
				//Class Calls
				playarea _PlayArea = MainCamera.GetComponent<playarea>();



			//For First Push
			if(PlayerPrefs.GetInt("ParkingPlace") == 7 || PlayerPrefs.GetInt("ParkingPlace") == 27){
				//Rigidbody IsKinematic False
				transform.root.GetComponent<Rigidbody>().isKinematic = false;
				//Rotation
				transform.root.rotation = Quaternion.Euler(0.0f,0.0f,0.0f);
				//Camera Change
				transform.root.GetComponentInChildren<Camera>().enabled = false;
				MainCamera.GetComponent<Camera>().enabled = true;
				//Junk Car
				JunkCars[1].SetActive(true);
				//For Alert Change
				_PlayArea.CabinAlert.enabled = false;
				_PlayArea.PlayAreaMenu.enabled = true;
				//Enable Area
				_PlayArea.LevelPoints[_PlayArea.IndexOfCheckPoints].gameObject.SetActive(true);
				transform.root.GetComponent<CarDriver>().hited = true;
				//For Mission Alert Text Change
				_PlayArea.MissionAlert.enabled = true;
				_PlayArea.MissionText.text = "Now Reach to the Destination Place !";
				Time.timeScale = 0.0f;
			}
		}
		//For Food Box Jeep
		else if(other.gameObject.tag == "Car2"){
			Destroy(other.gameObject.transform.parent.gameObject);

			//Get Main Camera
			GameObject MainCamera = GameObject.Find("MainCamera");
				//Class Calls
				BodyRotation _BodyRotation = MainCamera.GetComponent<BodyRotation>();
				// The Car2 branch uses both components, like Car1.
				playarea _PlayArea = MainCamera.GetComponent<playarea>();



			//For First Push
			if(PlayerPrefs.GetInt("ParkingPlace") == 10 || PlayerPrefs.GetInt("ParkingPlace") == 30){
				//For Mission Alert Text Change
				_PlayArea.MissionAlert.enabled = true;
				// For ParkingPlace 10 or 30 only the car and the Drop control are shown. Landing
				// on a truck is then handled by JunkCar's UserTruck case for the same values.
				JunkCars[2].SetActive(true);
				_PlayArea.MissionText.text = "Now Move the Junk Car to the Left and Click on Drop Button to drop it on Truck !";
				_BodyRotation.Drop.enabled = true;
				Time.timeScale = 0.0f;
			}else if(PlayerPrefs.GetInt("ParkingPlace") == 12 || PlayerPrefs.GetInt("ParkingPlace") == 20 || PlayerPrefs.GetInt("ParkingPlace") == 32 || PlayerPrefs.GetInt("ParkingPlace") == 40){
				//Rigidbody IsKinematic False
				transform.root.GetComponent<Rigidbody>().isKinematic = false;
				//Rotation
				transform.root.rotation = Quaternion.Euler(0.0f,180.0f,0.0f);
				//Camera Change
				transform.parent.transform.parent.GetComponentInChildren<Camera>().enabled = false;
				// For 12, 20, 32 and 40 the root is faced 180 degrees about Y before the same body
				// pose and animation as Car1.
				MainCamera.GetComponent<Camera>().enabled = true;
				//Junk Car
				JunkCars[2].SetActive(true);
				//Rotation
				_BodyRotation.SnowPlowTruckBody1.transform.localRotation = Quaternion.Euler(0.0f,0.0f,0.0f);
				_BodyRotation.SnowPlowTruckBody2.transform.localRotation = Quaternion.Euler(340.0f,0.0f,0.0f);
				_BodyRotation.SnowPlowTruckBody3.transform.localRotation = Quaternion.Euler(17.0f,0.0f,0.0f);
				_BodyRotation.SnowPlowTruckBody3.GetComponent<Animation>().Play();
				//For Alert Change
				_PlayArea.CabinAlert.enabled = false;
				_PlayArea.PlayAreaMenu.enabled = true;
				//Enable Area
				_PlayArea.LevelPoints[_PlayArea.IndexOfCheckPoints].gameObject.SetActive(true);
				transform.root.GetComponent<CarDriver>().hited = true;
				//For Mission Alert Text Change
				_PlayArea.MissionAlert.enabled = true;
				_PlayArea.MissionText.text = "Now Reach to the Yard !";
				// Pauses the game while the alert is shown, as in the other first-push branches.
				Time.timeScale = 0.0f;
			}

		}
	}



	/// <summary>
	/// Releases every junk car that is currently active; inactive ones are skipped.
	/// </summary>
	public void Drop(){
		foreach(GameObject k in JunkCars){
			if(k.activeSelf){
				// Unparents the car first, so it stops following the hook once the added Rigidbody
				// drives it.
				k.transform.parent = null;
				k.AddComponent<Rigidbody>();
			}
		}
	}

}
