using UnityEngine;
using Xunit;

public class NivelTests : Prueba {
	CamionManejo camion;

	public NivelTests () {
		camion = Escenas.Nivel();
		Host.Frame();
	}

	[Fact]
	public void ElVolanteSigueAlDedoOALaInclinacion () {
		Escenas.Clic(GameObject.Find("BtGyro"));
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Host.Frame();
		Host.Frame();
		Assert.Equal(-45, camion.volante.angle, 3);
		Assert.Equal(11.25f, camion.FrontLeftWheel.steerAngle, 3);

		Escenas.Clic(GameObject.Find("BtWheel"));
		Input.mousePosition = new Vector3(90, 50, 0);
		Host.mouseButton = true;
		Host.Frame();
		Input.mousePosition = new Vector3(50, 90, 0);
		Host.Frame();
		Host.Frame();
		Assert.Equal(90, camion.volante.angle, 3);
		Assert.Equal(-22.5f, camion.FrontRightWheel.steerAngle, 3);
		Host.mouseButton = false;
		Host.Frame();
		Assert.Equal(0, camion.volante.angle);

		Application.platform = RuntimePlatform.Android;
		Input.touches = new[] { new Touch { fingerId = 3, position = new Vector2(50, 90), phase = TouchPhase.Began } };
		Host.Frame();
		Input.touches = new[] { new Touch { fingerId = 1, position = new Vector2(950, 50), phase = TouchPhase.Began }, new Touch { fingerId = 3, position = new Vector2(90, 50), phase = TouchPhase.Moved } };
		Host.Frame();
		Assert.Equal(-90, camion.volante.angle, 3);
		Input.touches = new Touch[0];
		Host.Frame();
		Assert.Equal(0, camion.volante.angle);
	}

	[Fact]
	public void LosPedalesAceleranYFrenan () {
		Host.keys.Add(KeyCode.W);
		Escenas.Jugar(0.04f);
		Assert.Equal(230f / 4.31f, camion.MiddleLeftWheel.motorTorque, 3);
		Assert.Equal(0, camion.MiddleRightWheel.brakeTorque);
		camion.rigidbody.velocity = new Vector3(0, 0, 7);
		Host.Frame();
		Assert.Equal(0, camion.MiddleRightWheel.motorTorque);
		Host.keys.Clear();
		Escenas.Jugar(0.04f);
		Assert.Equal(50, camion.MiddleLeftWheel.brakeTorque);
		Input.mousePosition = new Vector3(850, 50, 0);
		Host.mouseButton = true;
		Escenas.Jugar(0.04f);
		Assert.Equal(1000, camion.MiddleRightWheel.brakeTorque);
	}

	[Fact]
	public void LaPalancaPoneLaReversa () {
		GameObject palanca = GameObject.Find("PalancaCambios");
		Escenas.Clic(palanca);
		Assert.Equal("PalancaReverse", palanca.guiTexture.texture.name);
		Host.keys.Add(KeyCode.W);
		Escenas.Jugar(0.04f);
		Assert.Equal(-230f / 4.31f, camion.MiddleLeftWheel.motorTorque, 3);
		camion.rigidbody.velocity = new Vector3(0, 0, -4);
		Host.Frame();
		Assert.Equal(0, camion.MiddleRightWheel.motorTorque);
		Escenas.Clic(palanca);
		Assert.False(camion.palancaCambios.palancaReversa);
		Assert.Equal("PalancaForward", palanca.guiTexture.texture.name);
	}

	[Fact]
	public void LasMarchasSiguenLasRevolucionesYElMotorSuena () {
		camion.FrontLeftWheel.rpm = camion.FrontRightWheel.rpm = 800;
		Host.Frame();
		Assert.Equal(1, camion.CurrentGear);
		Assert.Equal(2, camion.audio.pitch);
		Host.Frame();
		Assert.Equal(800 * 2.71f / 3000 + 1, camion.audio.pitch, 3);
		camion.FrontLeftWheel.rpm = camion.FrontRightWheel.rpm = 300;
		Host.Frame();
		Assert.Equal(0, camion.CurrentGear);
	}

	[Fact]
	public void UnChoqueTerminaElNivel () {
		GameObject suelo = new GameObject("Ground");
		suelo.AddComponent<Collider>();
		camion.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = suelo.collider });
		Assert.False(LevelManager.gameEnded);
		GameObject muro = new GameObject("Wall");
		muro.AddComponent<Collider>();
		camion.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = muro.collider });
		Assert.Equal(new[] { camion.CrashSound }, camion.audio.played);
		Assert.Equal("Crash !", GameObject.Find("GameOver/TextoGameOver").GetComponent<GUIText>().text);
		Host.keys.Add(KeyCode.W);
		Escenas.Jugar(0.04f);
		Assert.Equal(1000, camion.MiddleLeftWheel.brakeTorque);
	}

	[Fact]
	public void CuatroRuedasEnElLugarYDetenidoGana () {
		GameObject zona = GameObject.Find("ZoneParking");
		WheelCollider[] ruedas = camion.gameObject.GetComponentsInChildren<WheelCollider>();
		for (int i = 0; i < 3; i++)
			zona.SendMessage("OnTriggerEnter", ruedas[i]);
		Host.Frame();
		Assert.Null(GameObject.Find("Ganador"));
		zona.SendMessage("OnTriggerEnter", ruedas[3]);
		camion.rigidbody.velocity = new Vector3(0, 0, 1);
		Host.Frame();
		Assert.Null(GameObject.Find("Ganador"));
		camion.rigidbody.velocity = Vector3.zero;
		Host.Frame();
		Assert.NotNull(GameObject.Find("Ganador"));
		Assert.Equal(new[] { "3", "1", "0" }, GameManager.levelStars[0..3]);
	}

	[Fact]
	public void Win_LasEstrellasSiguenElTiempoYQuedaLaMejor () {
		LevelManager levelManager = camion.levelManager;
		GameManager.currentLevel = 3;
		Host.Frame(90);
		levelManager.Win();
		Host.Frame(60);
		levelManager.Win();
		Assert.Equal(new[] { "0", "2", "1", "0" }, GameManager.levelStars[1..5]);
		GameManager.currentLevel = 20;
		levelManager.Win();
		Assert.Equal("1", GameManager.levelStars[19]);
	}

	[Fact]
	public void ElCamionEnganchaYDesenganchaElAcoplado () {
		GameObject enganche = GameObject.Find("EngancheCamion");
		Collider acoplado = GameObject.Find("EngancheAcoplado").collider;
		GameObject boton = GameObject.Find("BotonEnganche");
		SmoothFollow camara = GameObject.Find("Camera1").GetComponent<SmoothFollow>();
		enganche.SendMessage("OnTriggerStay", acoplado);
		Assert.True(boton.guiTexture.enabled);
		Escenas.Clic(boton);
		Assert.Same(camion.rigidbody, GameObject.Find("Acoplado").GetComponent<ConfigurableJoint>().connectedBody);
		Assert.True(camion.AttachedTrailer);
		Assert.Equal(new[] { 20f, 10f }, new[] { camara.distance, camara.height });
		Escenas.Clic(boton);
		Assert.Null(GameObject.Find("Acoplado").GetComponent<ConfigurableJoint>().connectedBody);
		Assert.False(camion.AttachedTrailer);
		Assert.Equal(new[] { 10f, 5f }, new[] { camara.distance, camara.height });
		enganche.SendMessage("OnTriggerExit", acoplado);
		Assert.False(boton.guiTexture.enabled);
	}

	[Fact]
	public void LaCamaraSigueDetrasYEncimaDelCamion () {
		Transform camara = GameObject.Find("Camera1").transform;
		Escenas.Jugar(5);
		Assert.InRange((camara.position - new Vector3(0, 5, -10)).magnitude, 0, 0.05f);
		camion.transform.position = new Vector3(20, 0, 0);
		camion.transform.Rotate(0, 90, 0);
		Escenas.Jugar(5);
		Assert.InRange((camara.position - new Vector3(10, 5, 0)).magnitude, 0, 0.05f);
		Assert.Equal(90, camara.eulerAngles.y, 0);
	}

	[Fact]
	public void ElBotonCambiaDeCamaraEnCiclo () {
		foreach (int activa in new[] { 2, 3, 4, 1 }) {
			Escenas.Clic(GameObject.Find("CameraControl"));
			for (int i = 1; i <= 4; i++)
				Assert.Equal(i == activa, GameObject.Find("Camera" + i).camera.enabled);
		}
	}

	[Fact]
	public void LaPausaDetieneElTiempoHastaVolver () {
		GameObject pauseBT = GameObject.Find("PauseBT");
		GameObject panel = pauseBT.GetComponent<PauseBT>().pausePanel;
		Escenas.Clic(pauseBT);
		Assert.Equal(0, Time.timeScale);
		Assert.True(panel.activeSelf);
		Assert.Single(GameObject.Find("SonClick").audio.played);
		Escenas.Clic(GameObject.Find("PausePanel/ClosePause"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(panel.activeSelf);
		Escenas.Clic(pauseBT);
		GameObject controles = GameObject.Find("GUIGameControls");
		controles.SetActive(false);
		Escenas.Clic(GameObject.Find("PausePanel/UnPauseGame"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(panel.activeSelf);
		Assert.True(controles.activeSelf);
	}

	[Fact]
	public void LosBotonesVuelvenAlMenu () {
		BackHome backHome = Escenas.Boton("BackHome", 0, 300).AddComponent<BackHome>();
		backHome.SceneToLoad = "main_menu";
		backHome.ClickSound = GameObject.Find("SonClick").audio;
		Time.timeScale = 0;
		Escenas.Clic(backHome.gameObject);
		Assert.Equal(new[] { "HOME", "main_menu" }, new[] { Application.loadedLevelName, GameManager.levelToLoad });
		Assert.Equal(1, Time.timeScale);
		Time.timeScale = 0;
		Escenas.Clic(Escenas.Boton("BackHomeBt", 0, 300).AddComponent<BackHomeBt>().gameObject);
		Assert.Equal("Accueil", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		LevelManager.gameEnded = true;
		GameManager.levelToLoad = "level1";
		Escenas.Clic(Escenas.Boton("BtHome", 0, 300).AddComponent<BtHome>().gameObject);
		Assert.Equal(new[] { "loading", "main_menu" }, new[] { Application.loadedLevelName, GameManager.levelToLoad });
		Assert.False(LevelManager.gameEnded);
	}
}
