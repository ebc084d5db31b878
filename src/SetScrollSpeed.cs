/*
 * Advances a timer by speed per second, reversed by flipDirection, into the material's _EnvTimer.
 */
using UnityEngine;

[System.Serializable]
public class SetScrollSpeed : MonoBehaviour {
	public bool flipDirection = false;
	public float speed;
	float timer = 0;
	
	public virtual void Update () {
		timer += !flipDirection ? Time.deltaTime * speed : Time.deltaTime * -speed;
		renderer.material.SetFloat ("_EnvTimer", timer);
	}
}
