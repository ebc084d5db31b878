// The host's part: Unity would load these scenes from the game's scene files, which the project does not have.
// They are built here in code, with the scripts joined as the scenes join them, and played as a player would.
using UnityEngine;

/// <summary>
/// Builds the game's scenes in code and plays input into them. Objeto and Boton make the parented
/// objects. Menu, Cargando and Nivel add the game's scripts and wire their public fields to one
/// another. Clic, ClicMundo and Jugar set Input and Host state, then advance Host.Frame. Scripts
/// added by a builder get their Start on the next Host.Frame, so a scene must be built, and one
/// frame played, before clicks reach it.
/// </summary>
public static class Escenas {

	public static GameObject Objeto (string nombre, GameObject padre) {
		GameObject objeto = new GameObject(nombre);
		// A GameObject converts to bool through Object, so a null padre leaves the new object at
		// the root of the scene.
		objeto.transform.parent = padre ? padre.transform : null;
		return objeto;
	}

	// a GUITexture button of the screen
	public static GameObject Boton (string nombre, float x, float y, GameObject padre = null) {
		GameObject boton = Objeto(nombre, padre);
		// The button is a 100 by 100 pixel rectangle whose corner is at (x, y), which is the
		// rectangle GUITexture.HitTest checks. Clic on the button aims at its center, so Boton(n,
		// 900, 300) is clicked at (950, 350), inside the rectangle.
		boton.AddComponent<GUITexture>().pixelInset = new Rect(x, y, 100, 100);
		return boton;
	}

	// a mouse click: the button goes down for a frame, then up for a frame
	public static void Clic (Vector3 pantalla) {
		// The pointer is moved before the press so the frame that sees the press already has the
		// right position.
		Input.mousePosition = pantalla;
		// Host.Frame compares mouseButton with the previous frame, so this frame reports
		// GetMouseButtonDown and the next one, after the release, reports GetMouseButtonUp.
		// Without the second frame the release would not be seen until the caller's next frame.
		Host.mouseButton = true;
		Host.Frame();
		Host.mouseButton = false;
		Host.Frame();
	}
	/// <summary>
	/// Clicks at the center of the button's pixelInset, which is always inside it.
	/// </summary>
	public static void Clic (GameObject boton) { Clic(boton.guiTexture.pixelInset.center); }

	// a click on a 3D button, through the main camera
	public static void ClicMundo (GameObject boton) { Clic(boton.transform.position - Camera.main.transform.position); }

	public static void Jugar (float segundos) {
		// Plays frames of 0.02 s, the default step of Host.Frame. For 1.2 s that is 1.2 / 0.02,
		// about 60, and RoundToInt keeps a float result just under 60 from losing a frame. Zero or
		// negative seconds play no frame.
		for (int i = Mathf.RoundToInt(segundos / 0.02f); i > 0; i--) Host.Frame();
	}

	// "main_menu": the level grid of MenuCreator from the BtContainer prefab, its camera and page buttons
	public static void Menu () {
		// The prefab is built as ordinary scene objects, then RegisterPrefab takes it and its
		// children out of the scene. Its scripts therefore never run and Find never sees it, while
		// Resources.Load("BtContainer") returns it.
		GameObject prefab = new GameObject("BtContainer");
		Objeto("Locked", prefab);
		GameObject btBase = Objeto("BtBase", prefab);
		// The stub's Physics.Raycast treats a collider as a box of its object's position and
		// scale, so this scale is the clickable area of each level button.
		btBase.transform.localScale = new Vector3(12, 12, 1);
		btBase.AddComponent<Collider>();
		btBase.AddComponent<BtSelect>();
		Objeto("Stars", prefab).AddComponent<Renderer>();
		Objeto("A_LevelText", prefab).AddComponent<TextMesh>();
		Host.RegisterPrefab("BtContainer", prefab);

		GameObject camara = new GameObject("Main Camera");
		// Camera.main is the enabled camera with this tag, and ClicMundo subtracts its position.
		camara.tag = "MainCamera";
		// ClicMundo turns a button at (3, 4, 0) into the point (3, 4, 10). The stub's
		// ScreenPointToRay adds the camera's x and y back, so that ray starts at (3, 4, -10) and
		// runs along +z through the button.
		camara.transform.position = new Vector3(0, 0, -10);
		camara.AddComponent<Camera>();
		ScreenCamSwitcher switcher = camara.AddComponent<ScreenCamSwitcher>();
		foreach (string direccion in new[] { "left", "right" }) {
			// The left pan button is at x 0 and the right one at x 900, both at y 300.
			BtCamPan pan = Boton("BtCamPan_" + direccion, direccion == "left" ? 0 : 900, 300).AddComponent<BtCamPan>();
			pan.direction = direccion;
			// Both pan buttons drive the same switcher on the camera.
			pan.camScript = switcher;
		}
		new GameObject("SonClick").AddComponent<AudioSource>();
		new GameObject("MenuCreator").AddComponent<MenuCreator>();
	}

	// "loading"
	public static void Cargando () {
		new GameObject("Loading").AddComponent<LoadLevel>();
	}

	// a level: the truck and its trailer, the parking spot, the cameras and the driving controls
	public static CamionManejo Nivel () {
		// Returns the truck's script so the caller can hold keys and then read its wheels and
		// gear.
		LevelManager levelManager = new GameObject("LevelManager").AddComponent<LevelManager>();
		levelManager.panelGameOver = new GameObject("GameOver");
		levelManager.textoGameOver = Objeto("TextoGameOver", levelManager.panelGameOver).AddComponent<GUIText>();
		// Both panels start inactive. Program reads a win from GameObject.Find("Ganador"), which
		// only sees the panel once it is active.
		levelManager.panelGameOver.SetActive(false);
		levelManager.panelGanador = new GameObject("Ganador");
		levelManager.panelGanador.SetActive(false);

		GameObject car = new GameObject("Car");
		car.AddComponent<Rigidbody>();
		car.AddComponent<AudioSource>();
		CamionManejo camion = car.AddComponent<CamionManejo>();
		camion.levelManager = levelManager;
		camion.CenterOfMass = Objeto("CenterOfMass", car).transform;
		camion.CrashSound = new AudioClip { name = "Crash" };
		camion.GearRatio = new float[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
		WheelCollider[] ruedas = new WheelCollider[4];
		string[] nombres = { "FrontLeftWheel", "FrontRightWheel", "MiddleLeftWheel", "MiddleRightWheel" };
		// The wheels are children of Car, so GetComponentsInChildren<WheelCollider> on the truck
		// returns them in this order. All four carry the same tag.
		for (int i = 0; i < 4; i++) {
			ruedas[i] = Objeto(nombres[i], car).AddComponent<WheelCollider>();
			ruedas[i].tag = "SpotVoiture";
		}
		camion.FrontLeftWheel = ruedas[0];
		camion.FrontRightWheel = ruedas[1];
		camion.MiddleLeftWheel = ruedas[2];
		camion.MiddleRightWheel = ruedas[3];

		GameObject controles = new GameObject("GUIGameControls");
		// The chained assignment gives the truck and the LevelManager the same RotableGui, so
		// controlselected switches the wheel the truck reads.
		camion.volante = levelManager.volante = Boton("Volante", 0, 0, controles).AddComponent<RotableGui>();
		camion.pedalAcelerador = Boton("PedalAcelerador", 900, 0, controles).AddComponent<PedalAcelerador>();
		camion.pedalFreno = Boton("PedalFreno", 800, 0, controles).AddComponent<PedalFreno>();
		camion.palancaCambios = Boton("PalancaCambios", 700, 0, controles).AddComponent<PalancaCambios>();
		// gTexture is the same GUITexture that the lever's button holds.
		camion.palancaCambios.gTexture = camion.palancaCambios.guiTexture;
		// These paths are not registered as prefabs, so Resources.Load returns a blank Texture2D
		// named after the path.
		camion.palancaCambios.texturaForward = Resources.Load("PalancaForward") as Texture2D;
		camion.palancaCambios.texturaReverse = Resources.Load("PalancaReverse") as Texture2D;
		Boton("BtWheel", 0, 500).AddComponent<BtWheel>();
		Boton("BtGyro", 100, 500).AddComponent<BtGyro>();

		GameObject zona = new GameObject("ZoneParking");
		// The parking zone is 30 units ahead of the truck, which starts at the origin.
		zona.transform.position = new Vector3(0, 0, 30);
		zona.AddComponent<Collider>();
		zona.AddComponent<ParkingSpot>().lvlmanager = levelManager;

		GameObject[] camaras = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			camaras[i] = new GameObject("Camera" + (i + 1));
			camaras[i].AddComponent<Camera>();
		}
		// Only Camera1 is tagged, so it is Camera.main while enabled.
		camaras[0].tag = "MainCamera";
		SmoothFollow smoothFollow = camaras[0].AddComponent<SmoothFollow>();
		smoothFollow.target = car.transform;
		CameraControl cameraControl = Boton("CameraControl", 900, 500).AddComponent<CameraControl>();
		cameraControl.camera1 = camaras[0];
		cameraControl.camera2 = camaras[1];
		cameraControl.camera3 = camaras[2];
		cameraControl.camera4 = camaras[3];

		GameObject acoplado = new GameObject("Acoplado");
		// The trailer starts 8 units behind the truck.
		acoplado.transform.position = new Vector3(0, 0, -8);
		acoplado.AddComponent<Rigidbody>();
		Objeto("EngancheAcoplado", acoplado).AddComponent<Collider>().tag = "EngancheAcoplado";
		GameObject enganche = Objeto("EngancheCamion", car);
		enganche.AddComponent<Collider>().tag = "EngancheCamion";
		EngancheCamion engancheCamion = enganche.AddComponent<EngancheCamion>();
		// The joint is on the trailer, while the hitch script sits on the truck and holds both the
		// joint and the truck's rigidbody.
		engancheCamion.cfgJoint = acoplado.AddComponent<ConfigurableJoint>();
		engancheCamion.engancheCamion = car.rigidbody;
		engancheCamion.texturaEnganchar = Resources.Load("Enganchar") as Texture2D;
		engancheCamion.texturatDesenganchar = Resources.Load("Desenganchar") as Texture2D;
		GameObject botonEnganche = Boton("BotonEnganche", 600, 0, controles);
		// The hitch button starts hidden.
		botonEnganche.guiTexture.enabled = false;
		engancheCamion.guiEnganche = botonEnganche.guiTexture;
		BotonEngancharDesenganchar engancharDesenganchar = botonEnganche.AddComponent<BotonEngancharDesenganchar>();
		engancharDesenganchar.smoothFollow = smoothFollow;
		engancharDesenganchar.truckScript = camion;
		engancharDesenganchar.engancheAcopladoScript = engancheCamion;

		// One click sound is shared by ClosePause and PauseBT.
		AudioSource sonClick = new GameObject("SonClick").AddComponent<AudioSource>();
		GameObject pausePanel = new GameObject("PausePanel");
		ClosePause closePause = Boton("ClosePause", 400, 300, pausePanel).AddComponent<ClosePause>();
		closePause.pausePanel = pausePanel;
		closePause.ClickSound = sonClick;
		UnPauseGame unPause = Boton("UnPauseGame", 500, 300, pausePanel).AddComponent<UnPauseGame>();
		unPause.PausePanel = pausePanel;
		unPause.GUIGameControls = controles;
		// The panel is deactivated after its buttons are built. Its children are then inactive in
		// the hierarchy, so their scripts do not run and Find does not return them until the panel
		// is shown.
		pausePanel.SetActive(false);
		PauseBT pauseBT = Boton("PauseBT", 450, 500).AddComponent<PauseBT>();
		pauseBT.pausePanel = pausePanel;
		pauseBT.ClickSound = sonClick;
		return camion;
	}
}
