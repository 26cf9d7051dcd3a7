/*
 * Follows the chosen truck: StartMethod picks it from playarea by the stored UserTruck index, and
 * LateUpdate eases toward a point above it.
 */
using UnityEngine;

public class CarCamera : MonoBehaviour {

	public Transform target;
	public float height = 3.0f;
	public float speed = 0.1f;

	public void StartMethod(){
		playarea pArea = GetComponent<playarea>();
		target = pArea.UserTruck[PlayerPrefs.GetInt("UserTruck")].transform;
	}

	void LateUpdate(){
		transform.position = Vector3.Lerp(transform.position, target.position + Vector3.up * height, speed);
	}
}
