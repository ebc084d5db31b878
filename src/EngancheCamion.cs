using UnityEngine;

public class EngancheCamion : MonoBehaviour {
	
	public bool permitirEnganchar;
	public bool enganchado;
	public GUITexture guiEnganche;
	public Texture2D texturaEnganchar;
	public Texture2D texturatDesenganchar;
	public ConfigurableJoint cfgJoint;
	public Rigidbody engancheCamion;
	
	// Use this for initialization
	public void Start () {
		
		
	}
	
	public void OnTriggerStay (Collider other) {
		
		//El tag es del collider -> Si el collider es el de enganche del camion y lo que colisiona es el enganche del acoplado
		
		if (collider.tag == "EngancheCamion" && other.tag == "EngancheAcoplado" && enganchado == false) { 
			guiEnganche.enabled = true;
			guiEnganche.texture = texturaEnganchar;
			permitirEnganchar = true;
		}
		
	}
	
	public void OnTriggerExit (Collider other) {
		if (collider.tag == "EngancheCamion" && other.tag == "EngancheAcoplado" && enganchado == false) { 
			
			guiEnganche.enabled = false;			
			
		}
		
		permitirEnganchar = false;
	}
	
	public void Enganchar () {
		enganchado = true;
		cfgJoint.connectedBody = engancheCamion;
		guiEnganche.texture = texturatDesenganchar;		
	}
	
	public void Desenganchar () {
		enganchado = false;
		cfgJoint.connectedBody = null;	
	}
	
}
