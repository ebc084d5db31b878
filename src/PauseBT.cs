/*
 * Pauses play: a press on its GUI texture plays a click sound, sets time scale to 0 and shows
 * pausePanel, which ClosePause hides again.
 */
using UnityEngine;
[System.Serializable]
public class PauseBT : MonoBehaviour {
	public GameObject pausePanel;
	public bool clicked = false;
	public AudioSource ClickSound;
	
	public virtual void Start(){
		
	}
	
	public virtual void Update () {
		// Resting alpha is 0.5, reset each frame so the 0.1 press dimming lasts only on frames a
		// press is seen.
		guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.5f);
		
		if(Input.GetMouseButton(0) && guiTexture.HitTest (Input.mousePosition) && !clicked){	
		       	    guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
					pauseGame();
					
		}
				
		foreach (Touch touch in Input.touches){	
			if (guiTexture.HitTest (touch.position) && touch.phase==TouchPhase.Began && !clicked){		
				
					clicked=true;
					
					guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
					pauseGame();
					
			}
	    }
	}
	
	public virtual void pauseGame(){
				ClickSound.Play();
				Time.timeScale=0;
				pausePanel.gameObject.SetActive(true);
		        // Clears the flag the touch path just set, so later presses still work.
		        clicked=false;
	}
	
}
