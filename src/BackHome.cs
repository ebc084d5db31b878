/*
 * Loads the "HOME" scene when its GUI texture is pressed by mouse or touch, after playing a click
 * sound and storing SceneToLoad in GameManager.levelToLoad.
 */
using UnityEngine;
[System.Serializable]
public class BackHome : MonoBehaviour {
	public string SceneToLoad;
	public AudioSource ClickSound;
	public bool clicked = false;
	
	public virtual void Start(){
		
	}
	
	public virtual void Update () {
	// Alpha goes back to opaque each frame, so the 0.1 dimming only shows on frames where a press
	// is detected.
	guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 1);
		if(Input.GetMouseButton(0) && guiTexture.HitTest (Input.mousePosition) && !clicked){	
		       	    guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
					ChargeScene(SceneToLoad);	
		}
				
		foreach (Touch touch in Input.touches){	
			if (guiTexture.HitTest (touch.position) &&  touch.phase ==TouchPhase.Began && !clicked){		
					
					clicked=true;
					guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
					ChargeScene(SceneToLoad);		
			}
	    }
	}
	
	public virtual void ChargeScene(string levelToLoad){
				ClickSound.Play();
				// Time scale survives scene loads, so it is set back to 1 here; PauseBT sets it to
				// 0.
				Time.timeScale=1;
				GameManager.levelToLoad=SceneToLoad;
				Application.LoadLevel("HOME");
	}
}
