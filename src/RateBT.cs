/*
 * Opens an external store page once when its GUI texture is first touched, dimming it as the touch
 * begins.
 */
using UnityEngine;

[System.Serializable]
public class RateBT : MonoBehaviour {
	public bool hasclicked;

	public virtual void Start()
	{
		
	}
	
	public virtual void Update(){
		guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 1);
		
		foreach (Touch touch in Input.touches){
			if (guiTexture.HitTest (touch.position) && touch.phase==TouchPhase.Began) {
				guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.2f);
				// hasclicked is never cleared, so later taps only dim the button and open nothing.
				if(!hasclicked){
					hasclicked=true;
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.pridera.monstertruckparking");
				}
			}
		}
	}
}
