/*
 * Exposes one GUIText field to the inspector; Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class textReplace: MonoBehaviour {

	public GUIText targetGuiText;
	

	void Start () {
	}

	void Update () {
	}
}
