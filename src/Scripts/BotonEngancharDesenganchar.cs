/*
 * Toggles the truck's trailer hitch on tap or click: when hitched it unhitches and pulls the
 * camera in, otherwise, if engancheAcopladoScript.permitirEnganchar allows, it hitches and pulls
 * the camera back. truckScript.AttachedTrailer is kept in step with each change.
 */
using UnityEngine;
[System.Serializable]
public class BotonEngancharDesenganchar : MonoBehaviour {
	
	public SmoothFollow smoothFollow;
	public CamionManejo truckScript;
	public EngancheCamion engancheAcopladoScript;
	
	private float newCameraPosition;
	private float newCameraPivotPosition;

	public virtual void Start () {
		// Base distance and height are read once before any change, so FarCamera and NearCamera
		// scale from them and never compound: distance 6 gives 12 when far and 6 when near,
		// however often toggled.
		newCameraPosition = smoothFollow.distance;
		newCameraPivotPosition = smoothFollow.height;
		NearCamera();
	}
	
	//Controla la manera en la que los botones de engancha y desengancha actuan
	public virtual void Update () {
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			foreach (Touch touch in Input.touches) {
				if (guiTexture.HitTest (touch.position) && touch.phase == TouchPhase.Began) {
					// The else-if means one tap either unhitches or hitches, never both.
					if (engancheAcopladoScript.enganchado) { 						
						truckScript.AttachedTrailer = false;
						engancheAcopladoScript.Desenganchar ();
						NearCamera();
					} else if (engancheAcopladoScript.permitirEnganchar) {
						truckScript.AttachedTrailer = true;
						engancheAcopladoScript.Enganchar ();
						FarCamera();
					}
				}
			}
		} else {
			if (Input.GetMouseButtonDown (0) && guiTexture.HitTest (Input.mousePosition)) {
				if (engancheAcopladoScript.enganchado) {
					
					truckScript.AttachedTrailer = false;
					engancheAcopladoScript.Desenganchar ();
					NearCamera();
				} else if (engancheAcopladoScript.permitirEnganchar) {
					truckScript.AttachedTrailer = true;
					engancheAcopladoScript.Enganchar ();
					FarCamera();
				}
			}
		}
	}
	
	public virtual void FarCamera(){
		smoothFollow.distance = newCameraPosition * 2;
		smoothFollow.height = newCameraPivotPosition * 2;
	}
	
	public virtual void NearCamera(){
		smoothFollow.distance = newCameraPosition;
		smoothFollow.height = newCameraPivotPosition;
	}
	
}
