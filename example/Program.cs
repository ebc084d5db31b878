// The host's part: plays the game as a player would, from the level select to the win of level 1.
using UnityEngine;

// Starts a new player: empty scene, no input, time at 0, no prefabs.
Host.Reset();
Debug.Log("== main_menu");
Escenas.Menu();
// One frame runs every Start, so the grid exists before it is listed.
Host.Frame();
MostrarGrilla();
Host.Frame();
// The path "1/1" matches an active object named 1 whose parent is also named 1.
Escenas.ClicMundo(GameObject.Find("1/1"));
Escenas.Jugar(1.2f);
Debug.Log("== " + Application.loadedLevelName);
Escenas.Cargando();
Host.Frame();
Debug.Log("== " + Application.loadedLevelName);
CamionManejo camion = Escenas.Nivel();
Host.Frame();
Host.keys.Add(KeyCode.W);
Escenas.Jugar(1);
Debug.Log("W held for a second: motor torque " + camion.MiddleLeftWheel.motorTorque + ", gear " + camion.CurrentGear);
Host.keys.Clear();
// The velocity is zeroed so the truck counts as stopped when the wheels enter the zone.
camion.rigidbody.velocity = Vector3.zero;
GameObject zona = GameObject.Find("ZoneParking");
foreach (WheelCollider rueda in camion.gameObject.GetComponentsInChildren<WheelCollider>()) {
	Debug.Log("wheel " + rueda.name + " enters the parking spot");
	// SendMessage calls OnTriggerEnter on every script of the zone with the wheel collider.
	zona.SendMessage("OnTriggerEnter", rueda);
}
Host.Frame();
Debug.Log("the truck is stopped: " + (GameObject.Find("Ganador") ? "WIN, " + GameManager.levelStars[0] + " stars" : "no win"));
// LoadLevel empties the scene, but static fields such as GameManager.levelStars keep their values
// for the rebuilt menu.
Application.LoadLevel("main_menu");
Escenas.Menu();
Host.Frame();
MostrarGrilla();

// Find only returns active objects, so a level with no active Locked child is listed as unlocked.
static void MostrarGrilla () {
	for (int n = 1; n <= 20; n++)
		Debug.Log("level " + n + ": " + (GameObject.Find(n + "/Locked") ? "locked" : "unlocked") + ", " + GameObject.Find(n + "/Stars").renderer.material.mainTexture.name);
}
