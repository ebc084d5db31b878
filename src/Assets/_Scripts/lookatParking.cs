/*
 * Turns this object every frame to face the scene object named ZoneParking.
 */
using UnityEngine;

[System.Serializable]
public class lookatParking : MonoBehaviour {
	private GameObject parking;
	
	void Start () {
	parking = GameObject.Find("ZoneParking");
	}
	
	void Update () {
	transform.LookAt(parking.transform);
	}
	
	
}
