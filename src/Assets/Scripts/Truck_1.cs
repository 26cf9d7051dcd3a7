/*
 * Hides each listed junk car on start until other code activates it.
 */
using UnityEngine;

public class Truck_1 : MonoBehaviour{
	
	public GameObject[] JunkCars;



	void Start(){
		foreach(GameObject JunkCar in JunkCars){
			JunkCar.SetActive(false);
		}
	}



	void Update(){
	
	}

}
