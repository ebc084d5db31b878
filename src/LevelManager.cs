using UnityEngine;

public class LevelManager : MonoBehaviour {

	public static bool gameEnded = false;
	public GameObject panelGameOver;
	public GUIText textoGameOver;
	public GameObject panelGanador;
	public RotableGui volante;
	public float tiempoTresEstrellas = 60; // segundos para estacionar con 3 estrellas
	public float tiempoDosEstrellas = 120; // segundos para estacionar con 2 estrellas, despues 1
	float inicioNivel;

	public void Start () {
		gameEnded = false;
		inicioNivel = Time.time;
	}

	public void GameOver (string razon) {
		gameEnded = true;
		textoGameOver.text = razon;
		panelGameOver.SetActive(true);
	}

	// el camion esta estacionado => guardo las estrellas (queda la mejor), desbloqueo el nivel siguiente y muestro el panel del ganador
	public void Win () {
		gameEnded = true;
		float tiempo = Time.time - inicioNivel;
		int estrellas = 1;
		if (tiempo <= tiempoDosEstrellas) estrellas = 2;
		if (tiempo <= tiempoTresEstrellas) estrellas = 3;
		int nivel = GameManager.currentLevel;
		if (estrellas > int.Parse(GameManager.levelStars[nivel - 1])) GameManager.levelStars[nivel - 1] = estrellas.ToString();
		if (nivel < GameManager.levelStars.Length && GameManager.levelStars[nivel] == "0") GameManager.levelStars[nivel] = "1";
		panelGanador.SetActive(true);
	}

	// "wheel" => se gira el volante con el dedo o el mouse, "gyro" => inclinando el telefono
	public void controlselected (string control) {
		volante.giroscopio = control == "gyro";
	}
}
