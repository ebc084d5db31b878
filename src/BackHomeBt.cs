/*
 * Loads the "Accueil" scene with time scale restored to 1 when its GUI texture is touched on
 * mobile or clicked elsewhere.
 */
using UnityEngine;

[System.Serializable]
public class BackHomeBt : MonoBehaviour {
	public virtual void Start(){
	}
	
	public virtual void Update () {
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
			foreach (Touch touch in Input.touches){
				// There is no touch phase check, so the dimming and load request repeat on every
				// frame a finger rests on the button.
				if (guiTexture.HitTest (touch.position) ){
					guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.35f);
					Time.timeScale = 1;
					Application.LoadLevel("Accueil");
				}
		    }
		}else{
			if (Input.GetMouseButton(0) && guiTexture.HitTest (Input.mousePosition)) {
				Time.timeScale = 1;
				Application.LoadLevel("Accueil");
			}
		}
	}
}
