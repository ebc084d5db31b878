/*
 * Calls camScript.switchTo(direction) when its GUI texture is touched or clicked, dimming it for
 * that frame.
 */
using UnityEngine;
[System.Serializable]
public class BtCamPan : MonoBehaviour {
		
	 public string direction;
	 public ScreenCamSwitcher camScript ; 
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 1);
		if(Application.platform==RuntimePlatform.Android  || Application.platform == RuntimePlatform.IPhonePlayer){
			foreach (Touch touch in Input.touches){
				// There is no touch phase check, so switchTo is called every frame a finger stays
				// on the button; the mouse path fires only on the press frame.
				if (guiTexture.HitTest (touch.position) ) {
					guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.75f);
						camScript.switchTo(direction);
		        }
		    }
		}else{
			if(Input.GetMouseButtonDown(0) && guiTexture.HitTest (Input.mousePosition)){
				guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.75f);
				camScript.switchTo(direction);
			}
		}
	}
}
