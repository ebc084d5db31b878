/*
 * Cycles which of four cameras renders when the player presses an on-screen button, which is the
 * GUITexture on the same object. Start shows only camera1 and sets the counter cCamera to 1. Each
 * frame, Update dims the button and then checks for a press: a new touch on Android or iOS, or a
 * left click on other platforms. A press advances cCamera, wrapping from 4 back to 1, and enables
 * only the matching camera while disabling the other three. On touch devices a press also briefly
 * brightens the button.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {
		public Transform cameraTarget;
		public GameObject camera1;
		public GameObject camera2;
		public GameObject camera3;
		public GameObject camera4;
 
		/// <summary>
		/// Index of the active camera, kept in the range 1 to 4; Start must run before the first
		/// press so the cycle begins from camera1.
		/// </summary>
		private  int cCamera;

	    public void Start () {
                // seteo la camara 1 como camara inicial
          cCamera = 1;
          // The other three are disabled explicitly so the scene starts with one view whatever
          // their editor settings are.
          camera1.camera.enabled = true;
          camera2.camera.enabled = false;
          camera3.camera.enabled = false;
          camera4.camera.enabled = false;
          
	    }

	    public void Update () {
	        // Resets the button to 20% opacity every frame, so the 0.35 highlight set on a touch
	        // lasts only until the next frame.
	        guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.2f);
    
		    // si se esta ejecutando la aplicacion en iOS o Android => Recorro los posibles touches (dedos apoyados en la pantalla)
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
            // Each touch that begins on the button in this frame advances the camera once, so two
            // fingers landing together skip two cameras.
            foreach (Touch t in Input.touches) {

                // detecto si el touch es toco el boton de Cambiar Camara 
                if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Began) { 

                    guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.35f);
                    cCamera = cCamera + 1;
                    // Wraps the counter: from camera 4 the next press gives 5, which becomes 1.
                    if (cCamera == 5) cCamera = 1;
                    Debug.Log("Changement de caméra "+cCamera);
     	              // Each case enables exactly one camera, so only one view renders at a time.
     	              switch (cCamera) { // cambio de camara
                      case 1: 
                            camera1.camera.enabled = true;
                            camera2.camera.enabled = false;
                            camera3.camera.enabled = false;
                            camera4.camera.enabled = false;
                            break;
             
                      case 2:
                            camera1.camera.enabled = false;
                            camera2.camera.enabled = true;
                            camera3.camera.enabled = false;
                            camera4.camera.enabled = false;
                            break;
                      
                      case 3:
                            camera1.camera.enabled = false;
                            camera2.camera.enabled = false;
                            camera3.camera.enabled = true;
                            camera4.camera.enabled = false;
                            break;

                      case 4:
                            camera1.camera.enabled = false;
                            camera2.camera.enabled = false;
                            camera3.camera.enabled = false;
                            camera4.camera.enabled = true;
                            break;
                     }
                }                  
            }
        } 


        // Sino, si se esta ejecutando el juego en Windows, MacOSX, WindowsWebPlayer  y se da click sobre el boton de Cambiar Camara => 
        else if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) { 

                // Mouse presses use the same increment and wrap as touches but leave the button's
                // opacity at 0.2.
                cCamera = cCamera + 1;
                if (cCamera == 5) cCamera = 1;
                    Debug.Log("Changement de caméra "+cCamera);
     	              switch (cCamera) { // cambio de camara
                      case 1: 
                            camera1.camera.enabled = true;
                            camera2.camera.enabled = false;
                            camera3.camera.enabled = false;
                            camera4.camera.enabled = false;
                            break;
             
                      case 2:
                            camera1.camera.enabled = false;
                            camera2.camera.enabled = true;
                            camera3.camera.enabled = false;
                            camera4.camera.enabled = false;
                            break;
                      
                      case 3:
                            camera1.camera.enabled = false;
                            camera2.camera.enabled = false;
                            camera3.camera.enabled = true;
                            camera4.camera.enabled = false;
                            break;

                      case 4:
                            camera1.camera.enabled = false;
                            camera2.camera.enabled = false;
                            camera3.camera.enabled = false;
                            camera4.camera.enabled = true;
                            break;
                     }
                }

       } 
}


public class CameraSwitch : UnityEngine.MonoBehaviour {
		
	    public void Start () {
	    }

	    public void Update () {
	    
		    }
}
