using UnityEngine;

public class WheelAlignment : MonoBehaviour {

	//WheelAlignment Script
	//put this script on each wheel of a vehicle that you want to spin ingame
	
	
	public WheelCollider correspondingCollider;
	public float rotationValue;
	private RaycastHit hit;
	private Vector3 wheelPos;
	public float tresHold = 0.55f;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		transform.rotation = correspondingCollider.transform.rotation * Quaternion.Euler(rotationValue, correspondingCollider.steerAngle, 0);
		// rpm × 6 gives degrees per second (360/60). rpm 10 over 0.02 s adds 1.2, and the rotation
		// above still uses the old value.
		rotationValue += correspondingCollider.rpm * 6 * Time.deltaTime;
	}
}
