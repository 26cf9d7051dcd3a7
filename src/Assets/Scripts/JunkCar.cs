/*
 * Reacts when a junk car hits something tagged Ground, UserTruck or JunkBox. It freezes the car's
 * rigidbody, then uses the saved ParkingPlace to choose an outcome. Listed cases stop the
 * playarea's GoTimer coroutine and call gameover on the GameOver component of "MainCamera". An
 * unlisted ground landing calls playarea.GameOver instead. ParkingPlace 10 or 30 hands the car
 * over to a truck.
 */
using UnityEngine;

public class JunkCar : MonoBehaviour {



	/// <summary>
	/// Collision messages need a Rigidbody on this object, such as the one Hook.Drop adds.
	/// </summary>
	void OnCollisionEnter(Collision other){

		if(other.gameObject.tag == "Ground"){

			// Stops the car moving on contact, whatever outcome follows.
			GetComponent<Rigidbody>().isKinematic = true;

			// The 2/22 branch and the 12/20/32/40 branch below do the same thing.
			if(PlayerPrefs.GetInt("ParkingPlace") == 2 || PlayerPrefs.GetInt("ParkingPlace") == 22){
				//Get Main Camera
				GameObject MainCamera = GameObject.Find("MainCamera");
					//Class Calls
					playarea _PlayArea = MainCamera.GetComponent<playarea>();
					// Stopping by name affects only a coroutine that was started by name on that
					// playarea component.
					_PlayArea.StopCoroutine("GoTimer");

					GameOver _GameOver = MainCamera.GetComponent<GameOver>();
					_GameOver.gameover();
				GetComponent<JunkCar>().enabled = false;
			}

			else if(PlayerPrefs.GetInt("ParkingPlace") == 12 || PlayerPrefs.GetInt("ParkingPlace") == 20 || PlayerPrefs.GetInt("ParkingPlace") == 32 || PlayerPrefs.GetInt("ParkingPlace") == 40){
				//Get Main Camera
				GameObject MainCamera = GameObject.Find("MainCamera");
					//Class Calls
					playarea _PlayArea = MainCamera.GetComponent<playarea>();
					_PlayArea.StopCoroutine("GoTimer");

					GameOver _GameOver = MainCamera.GetComponent<GameOver>();
					_GameOver.gameover();
				GetComponent<JunkCar>().enabled = false;
			}

			else{
				//Get Main Camera
				GameObject MainCamera = GameObject.Find("MainCamera");
					//Class Calls
					playarea _PlayArea = MainCamera.GetComponent<playarea>();
					_PlayArea.StopCoroutine("GoTimer");
					// Any other ParkingPlace ends through playarea.GameOver rather than
					// GameOver.gameover.
					_PlayArea.GameOver();
				GetComponent<JunkCar>().enabled = false;
			}


		}


		else if(other.gameObject.tag == "UserTruck"){
			GetComponent<Rigidbody>().isKinematic = true;

			//Get Main Camera
			GameObject MainCamera = GameObject.Find("MainCamera");
				//Class Calls
				playarea _PlayArea = MainCamera.GetComponent<playarea>();
				GameOver _GameOver = MainCamera.GetComponent<GameOver>();



			//For First Push
			if(PlayerPrefs.GetInt("ParkingPlace") == 5 || PlayerPrefs.GetInt("ParkingPlace") == 15 || PlayerPrefs.GetInt("ParkingPlace") == 18 || PlayerPrefs.GetInt("ParkingPlace") == 25 || PlayerPrefs.GetInt("ParkingPlace") == 35 || PlayerPrefs.GetInt("ParkingPlace") == 38){
				// ParkingPlace 5, 15, 18, 25, 35 and 38 end the level on truck contact.
				_PlayArea.StopCoroutine("GoTimer");
				_GameOver.gameover();
				GetComponent<JunkCar>().enabled = false;
			}
			else if(PlayerPrefs.GetInt("ParkingPlace") == 10 || PlayerPrefs.GetInt("ParkingPlace") == 30){
			// Retagging the truck keeps this branch from firing again for the same truck.
			other.gameObject.tag = "Untagged";

				// The saved "UserTruck" index picks the truck. Its own Truck_1 JunkCars[2] is
				// shown in place of this object, which is destroyed below.
				_PlayArea.UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponent<Rigidbody>().isKinematic = false;
				_PlayArea.UserTruck[PlayerPrefs.GetInt("UserTruck")].transform.rotation = Quaternion.Euler(0.0f, 45.0f, 0.0f);
				_PlayArea.UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponentInChildren<Truck_1>().JunkCars[2].SetActive(true);
				_PlayArea.UserTruck[PlayerPrefs.GetInt("UserTruck")].GetComponent<CarDriver>().hited = true;
				_PlayArea.UserTruck[3].GetComponentInChildren<Camera>().enabled = false;
				_PlayArea.UserTruck[3].SetActive(false);
				MainCamera.GetComponent<Camera>().enabled = true;

				_PlayArea.CabinAlert.enabled = false;
				_PlayArea.PlayAreaMenu.enabled = true;
				_PlayArea.MissionAlert.enabled = true;
				_PlayArea.MissionText.text = "Now Reach to the Yard !";
				_PlayArea.LevelPoints[_PlayArea.IndexOfCheckPoints].gameObject.SetActive(true);
				Time.timeScale = 0.0f;
				// Destroy is deferred to the end of the frame, so the next line still runs.
				Destroy(gameObject);
				GetComponent<JunkCar>().enabled = false;
			}

			}
		else if(other.gameObject.tag == "JunkBox"){
			GetComponent<Rigidbody>().isKinematic = true;

			//Get Main Camera
			GameObject MainCamera = GameObject.Find("MainCamera");
				//Class Calls
				playarea _PlayArea = MainCamera.GetComponent<playarea>();
			
			// Only ParkingPlace 8 or 28 ends the level when the car lands in a JunkBox.
			if(PlayerPrefs.GetInt("ParkingPlace") == 8 || PlayerPrefs.GetInt("ParkingPlace") == 28){
				_PlayArea.StopCoroutine("GoTimer");
				GameOver _GameOver = MainCamera.GetComponent<GameOver>();
				_GameOver.gameover();
				GetComponent<JunkCar>().enabled = false;
			}

		}

	}

}
