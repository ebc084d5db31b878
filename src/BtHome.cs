/*
 * Returns to the main menu by clearing LevelManager.gameEnded, setting GameManager.levelToLoad to
 * "main_menu" and loading the "loading" scene.
 */
using UnityEngine;
[System.Serializable]
public class BtHome : MonoBehaviour {
	
	
		public virtual void Start () {
		
	}
	
	public virtual void Update () {
			if(Application.platform==RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			foreach (Touch touch in Input.touches){
				// Only the Began phase counts, and the mouse path uses GetMouseButtonDown, so one
				// press fires once rather than on every held frame.
				if (guiTexture.HitTest (touch.position) && touch.phase==TouchPhase.Began) {
					LevelManager.gameEnded=false;
					GameManager.levelToLoad="main_menu";
					Application.LoadLevel("loading");
		        }
			}
		}else{
		  	if(Input.GetMouseButtonDown(0) && guiTexture.HitTest (Input.mousePosition)){
				LevelManager.gameEnded=false;
				GameManager.levelToLoad="main_menu";
				Application.LoadLevel("loading");
			}
		}
	}
}
