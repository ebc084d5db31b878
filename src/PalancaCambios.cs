using UnityEngine;

public class PalancaCambios : MonoBehaviour {
    
    public Texture2D texturaForward;
    public Texture2D texturaReverse;
    public GUITexture gTexture;
    public bool palancaReversa;

    public void Start () {

    }

    public void Update () {
          
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
        	foreach (Touch t in Input.touches) {

            // si el touch colisiona con el boton de la palanca de cambios => colisiona y se termina de soltar el click de mouse							
        		if (gTexture.HitTest(t.position) && t.phase == TouchPhase.Ended) {
					// si la palanca esta en reversa => la sacamos de reversa y cambiamos la textura del boton a la textura de forward
            		if (palancaReversa == true) {
						palancaReversa = false; 
						gTexture.texture = texturaForward;
            		} 
					// sino la ponemos en reversa y cambiamos la textura del boton a la textura de reverse
					else {
						palancaReversa = true;
						gTexture.texture = texturaReverse;
            		}
        		}                  
  			}
		} else {
        	// si el click del mouse colisiona con el boton de la palanca de cambios
        	if (Input.GetMouseButtonDown(0) && gTexture.HitTest(Input.mousePosition)) { 

				// si la palanca esta en reversa => la sacamos de reversa y cambiamos la textura del boton a la textura de forward
            	if (palancaReversa == true) {
					palancaReversa = false; 
					gTexture.texture = texturaForward;
            	} 
				// sino la ponemos en reversa y cambiamos la textura del boton a la textura de reverse
				else {
					palancaReversa = true;
					gTexture.texture = texturaReverse;
            	}
			}
			
		}
    }
}
