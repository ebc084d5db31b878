/*
 * Opens an external web page once when its GUI texture is touched or clicked, dimming it while
 * pressed.
 */
using UnityEngine;

[System.Serializable]
public class opendorrara : MonoBehaviour {
	public bool hasClicked;
	
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
		guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 1);
		
		foreach (Touch touch in Input.touches){
			if (guiTexture.HitTest (touch.position) && touch.phase==TouchPhase.Began) {
				guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.2f);
				// Touch and mouse paths share hasClicked, which is never reset, so only the first
				// press from either opens the page; later presses just dim the button.
				if(!hasClicked){
					hasClicked=true;
					Application.OpenURL("http://www.dorrara.com/?g=monstertruck");
				}
			}
		}
		if(Input.GetMouseButton(0) && guiTexture.HitTest (Input.mousePosition)){	
		       	    guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.1f);
					if(!hasClicked){
					hasClicked=true;
					Application.OpenURL("http://www.dorrara.com/?g=monstertruck");
				}
		}
	}
}
