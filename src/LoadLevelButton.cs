/*
 * Level select button: on start it asks the GameManager whether its level is unlocked and picks
 * the button and star textures accordingly. A tap or click on an unlocked button stores the chosen
 * level in GameManager's static fields and loads the "loading" scene.
 */
using UnityEngine;

public class LoadLevelButton : MonoBehaviour {

    public int levelToLoad;
    public bool nivelDesbloqueado;
    GameManager gameManagerScript;
    GUITexture levelStars;

    public void Start () {
        // Needs an object tagged "GameManager" in the scene; otherwise this throws.
        gameManagerScript = GameObject.FindWithTag ("GameManager").GetComponent("GameManager") as GameManager;
        if (gameManagerScript.EstadoNivel(levelToLoad) == "unlocked") nivelDesbloqueado = true; else nivelDesbloqueado = false;  
         
        // Takes the second GUITexture found in this object and its children as the star display;
        // with fewer than two, this throws.
        levelStars =  gameObject.GetComponentsInChildren(typeof(GUITexture))[1] as GUITexture;
        
        if (nivelDesbloqueado) {
        	guiTexture.texture = Resources.Load("BotonLevel"+levelToLoad) as Texture;
        	// Star texture names follow the level's star count, for example "Stars_2".
        	levelStars.guiTexture.texture = Resources.Load ("Stars_"+gameManagerScript.EstrellasNivel(levelToLoad)) as Texture;        
        } else {
        	guiTexture.texture = Resources.Load ("BotonLevelCandado") as Texture;
        	levelStars.guiTexture.texture = Resources.Load ("Stars_0") as Texture; 
        }
        
    }
	
	// Update is called once per frame
	public void Update () {
	
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
            foreach (Touch t in Input.touches) {

                // detecto si el touch es toco el boton de ir al nivel indicado y si el nivel esta desbloqueado o no 
				  if (guiTexture.HitTest(t.position) && t.phase == TouchPhase.Began && nivelDesbloqueado ) { 
                    CargarNivel(levelToLoad.ToString());
                }                  
            }
        } 
        else if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition) && nivelDesbloqueado) { 
            CargarNivel(levelToLoad.ToString());
        }
	}
	
	public void CargarNivel(string levelToLoad) {
		// A level of 3 becomes the scene path "level_3", and currentLevel becomes 3.
		string levelPath = "level_"+levelToLoad;
		GameManager.levelToLoad = levelPath;
		GameManager.currentLevel = int.Parse(levelToLoad);
		Application.LoadLevel("loading");
	}
}
