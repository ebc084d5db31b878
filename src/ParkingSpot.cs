using UnityEngine;

public class ParkingSpot : MonoBehaviour {

public int spotplacer = 0; // contador que me indica cuando esta correctamente estacionado el auto en el cajon de estacionamiento
public GameObject theCar;
public LevelManager lvlmanager;
public bool isParked;

	public void Start(){
    theCar = GameObject.Find ("Car");
	} 
	

	public void Update()
	{   
		if(spotplacer == 4 && isParked == false){ // si estan las 4 ruedas del auto en el cajon y el auto esta casi completamente detenido =>
			if(theCar.transform.rigidbody.velocity.magnitude < 0.01f && LevelManager.gameEnded == false){
			isParked = true; // => aparco y gane el nivel !
            lvlmanager.Win(); // llamo al script LevelManager para ejecutar las funciones del ganador del nivel
			}
		}

		}
	
	
	public void OnTriggerEnter (Collider other) {
		if (other.tag == "SpotVoiture" ) { // si alguna rueda entra en el plano del cajon de estacionamiento =>
           other.gameObject.transform.localScale = new Vector3 (1,15,1); // modifico el localScale de las ruedas del auto para que no se "enganchen" en el plano del cajon
            spotplacer++; // incremento el contador que me indica cuando esta correctamente estacionado el auto en el cajon de estacionamiento
		}
	}
	public void OnTriggerExit (Collider other) {
		if (other.tag == "SpotVoiture" ) { // si alguna rueda sale del plano del cajon de estacionamiento =>
           other.gameObject.transform.localScale = new Vector3 (1,1,1); // restauro el localScale de las ruedas del auto
            spotplacer--; // decremento el contador que me indica cuando esta correctamente estacionado el auto en el cajon de estacionamiento
		}
	}
}
