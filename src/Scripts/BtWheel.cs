/*
 * Passes "wheel" to lvlmanager.controlselected when its GUI texture gets a touch in its Began
 * phase or a mouse press.
 */
using UnityEngine;
[System.Serializable]
public class BtWheel : MonoBehaviour {
	
	public LevelManager lvlmanager ;
	
	public virtual void Start () {
		// Overwrites any inspector value with the component on the "LevelManager" object.
		lvlmanager=GameObject.Find("LevelManager").GetComponent("LevelManager") as LevelManager;
	}
	
	public virtual void Update () {
		if(Application.platform==RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			foreach (Touch touch in Input.touches){
				if (guiTexture.HitTest (touch.position) && touch.phase==TouchPhase.Began) {
					lvlmanager.controlselected("wheel");
		        }
			}
		}else{
		  	if(Input.GetMouseButtonDown(0) && guiTexture.HitTest (Input.mousePosition)){
				lvlmanager.controlselected("wheel");
			}
		}
	}
}
