using UnityEngine;

public class PedalFreno : MonoBehaviour {
    
    public int brake = 0;

    public void Update () {
    
    brake = 0;
    guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.2f);
    
	       // si se esta ejecutando la aplicacion en iOS o Android => Recorro los posibles touches (dedos apoyados en la pantalla)
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
            foreach (Touch t in Input.touches) {

				// si el touch (dedo apoyado sobre la pantalla) colisiona con el boton del pedal de freno = > si es que lo toca o si el dedo se esta actualmente moviendo sobre el pedal de freno
                if (guiTexture.HitTest(t.position)) { 

                    guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.35f);
                    brake = 1;
                }                  
            }
        } 
        // Sino, si se esta ejecutando el juego en Windows, MacOSX, WindowsWebPlayer  y el click del mouse colisiona con el boton del pedal de freno = > si es que lo toca o si el mouse se esta actualmente moviendo sobre el pedal de freno
        else {
        	if (Input.GetMouseButton(0) && guiTexture.HitTest(Input.mousePosition)) { 

				guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.35f);
				brake = 1;

			}
		if (Input.GetKey(KeyCode.S)) { 
                    guiTexture.color = new Color(guiTexture.color.r, guiTexture.color.g, guiTexture.color.b, 0.35f);
                    brake = 1;
                }   
        }

        
        
    }
}
