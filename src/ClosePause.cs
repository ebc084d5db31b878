/*
 * Resumes play from the pause panel: a press on its GUI texture plays a click sound, restores time
 * scale to 1 and hides pausePanel, reversing PauseBT.
 */
using UnityEngine;
[System.Serializable]
public class ClosePause : MonoBehaviour {
	public GameObject pausePanel;
	public bool clicked = false;
	public AudioSource ClickSound;
	
	public virtual void Start(){
		
	}
	
	public virtual void Update () {
	guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 1);
		if(Input.GetMouseButton(0) && guiTexture.HitTest (Input.mousePosition) && !clicked){	
		       	    guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
					UnpauseGame();
					
		}
				
		foreach (Touch touch in Input.touches){	
			// Touch presses count only in their Began phase, unlike the mouse path, which reacts
			// on every frame the button is held.
			if (guiTexture.HitTest (touch.position) &&  touch.phase ==TouchPhase.Began && !clicked){		
					
					clicked=true;
					guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
					UnpauseGame();
					
			}
	    }
	}
	
	public virtual void UnpauseGame(){
				ClickSound.Play();
				Time.timeScale=1;
				pausePanel.gameObject.SetActive(false);
				// Clears the flag the touch path just set, so the button responds again the next
				// time the panel is shown.
				clicked=false;
	}
	
}
