// Stand-in for the Realistic Car Controller asset's vehicle controller: only the members that the game's
// scripts use. No vehicle physics or input: it keeps the gear, the steer angles and whether the engine runs.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {

	public bool NGear;
	private float steer = 40f;
	public float steerAngle {
		get { return steer; }
		set { steer = value; print ("RCC: " + name + " steer angle " + value); }
	}
	public float highspeedsteerAngle = 15f;
	// Off until the game starts it: CarDriver.StartVehical calls KillOrStartEngine once to start the vehicle.
	public bool engineRunning;

	public void KillOrStartEngine(){
		engineRunning = !engineRunning;
		print ("RCC: " + name + " engine " + (engineRunning ? "started" : "stopped"));
	}
}
