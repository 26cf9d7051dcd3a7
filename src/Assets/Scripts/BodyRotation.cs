/*
 * Holds references to three truck bodies and a Drop button; nothing more.
 */
using UnityEngine;
using UnityEngine.UI;

public class BodyRotation : MonoBehaviour{

	public GameObject SnowPlowTruckBody1;
	public GameObject SnowPlowTruckBody2;
	public GameObject SnowPlowTruckBody3;
	public Button Drop;

}
