using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// the scripts share static state
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// each test starts a new player, with only level 1 open
public abstract class Prueba {
	protected StringWriter log = new StringWriter();

	protected Prueba () {
		Host.Reset();
		Console.SetOut(log);
		GameManager.levelStars = Enumerable.Repeat("0", 20).ToArray();
		GameManager.levelStars[0] = "1";
		GameManager.currentLevel = 1;
		LevelManager.gameEnded = false;
	}

	// a finger that touches the button and lifts
	protected static void Toque (GameObject boton) {
		Input.touches = new[] { new Touch { position = boton.guiTexture.pixelInset.center, phase = TouchPhase.Began } };
		Host.Frame();
		Input.touches = new Touch[0];
		Host.Frame();
	}
}

public class MenuTests : Prueba {

	[Fact]
	public void LaGrillaMuestraLosNivelesAbiertosYCerrados () {
		GameManager.levelStars[1] = "2";
		Escenas.Menu();
		Host.Frame();
		Assert.Equal(new Vector3(116, 6, 0).ToString(), GameObject.Find("20").transform.position.ToString());
		Assert.Null(GameObject.Find("2/Locked"));
		Assert.Equal("2", GameObject.Find("2/A_LevelText").GetComponent<TextMesh>().text);
		Assert.Equal("stars_2", GameObject.Find("2/Stars").renderer.material.mainTexture.name);
		Assert.NotNull(GameObject.Find("3/Locked"));
		Assert.Null(GameObject.Find("3/A_LevelText"));
		Assert.Equal("stars_0", GameObject.Find("3/Stars").renderer.material.mainTexture.name);
	}

	[Fact]
	public void LaCamaraPasaDePaginaSinSalirDeLasDos () {
		Escenas.Menu();
		Host.Frame();
		Transform camara = GameObject.Find("Main Camera").transform;
		foreach (var paso in new[] { ("left", 0f), ("right", 90f), ("right", 90f), ("left", 0f) }) {
			Escenas.Clic(GameObject.Find("BtCamPan_" + paso.Item1));
			Escenas.Jugar(2);
			Assert.Equal(paso.Item2, camara.position.x, 1);
		}
	}

	[Fact]
	public void BtSelectCargaUnNivelAbiertoUnSegundoDespues () {
		Escenas.Menu();
		Host.Frame();
		Host.Frame();
		AudioSource clic = GameObject.Find("SonClick").audio;
		Escenas.ClicMundo(GameObject.Find("2/2"));
		Escenas.Jugar(2);
		Assert.Contains("Level pas accessible", log.ToString());
		Assert.Null(Application.loadedLevelName);
		Escenas.ClicMundo(GameObject.Find("1/1"));
		Escenas.Jugar(0.9f);
		Assert.Null(Application.loadedLevelName);
		Escenas.Jugar(0.2f);
		Assert.Equal("loading", Application.loadedLevelName);
		Assert.Equal(1, GameManager.currentLevel);
		Assert.Equal("level1", GameManager.levelToLoad);
		Assert.Equal(2, clic.played.Count);
	}

	[Fact]
	public void LoadLevelButtonMuestraElNivelYLoCarga () {
		GameObject gameManager = new GameObject("GameManager");
		gameManager.tag = "GameManager";
		gameManager.AddComponent<GameManager>();
		LoadLevelButton[] botones = new LoadLevelButton[2];
		for (int i = 0; i < 2; i++) {
			GameObject boton = Escenas.Boton("BotonLevel" + (i + 1), i * 100, 0);
			Escenas.Boton("Stars", i * 100, 100, boton);
			botones[i] = boton.AddComponent<LoadLevelButton>();
			botones[i].levelToLoad = i + 1;
		}
		Host.Frame();
		Assert.Equal("BotonLevel1", botones[0].guiTexture.texture.name);
		Assert.Equal("Stars_1", GameObject.Find("BotonLevel1/Stars").guiTexture.texture.name);
		Assert.Equal("BotonLevelCandado", botones[1].guiTexture.texture.name);
		Assert.Equal("Stars_0", GameObject.Find("BotonLevel2/Stars").guiTexture.texture.name);
		Escenas.Clic(botones[1].gameObject);
		Assert.Null(Application.loadedLevelName);
		GameManager.currentLevel = 5;
		Escenas.Clic(botones[0].gameObject);
		Assert.Equal("loading", Application.loadedLevelName);
		Assert.Equal("level_1", GameManager.levelToLoad);
		Assert.Equal(1, GameManager.currentLevel);
	}

	[Fact]
	public void LoadingCargaElNivelPedido () {
		GameManager.levelToLoad = "level_3";
		Escenas.Cargando();
		Host.Frame();
		Assert.Equal("level_3", Application.loadedLevelName);
	}

	[Fact]
	public void LosEnlacesAbrenSuUrlUnaVez () {
		GameObject camara = new GameObject("Main Camera");
		camara.tag = "MainCamera";
		camara.transform.position = new Vector3(0, 0, -10);
		camara.AddComponent<Camera>();
		new GameObject("SonClick").AddComponent<AudioSource>();
		GameObject twitter = new GameObject("BtTwitter");
		twitter.transform.position = new Vector3(500, 500, 0);
		twitter.transform.localScale = new Vector3(10, 10, 1);
		twitter.AddComponent<Collider>();
		twitter.AddComponent<BtTwitter>();
		GameObject dorrara = Escenas.Boton("opendorrara", 0, 0);
		dorrara.AddComponent<opendorrara>();
		GameObject rate = Escenas.Boton("RateBT", 100, 0);
		rate.AddComponent<RateBT>();
		Host.Frame();
		Escenas.ClicMundo(twitter);
		Escenas.ClicMundo(twitter);
		Escenas.Jugar(2);
		Escenas.ClicMundo(twitter);
		Escenas.Clic(dorrara);
		Escenas.Clic(dorrara);
		Application.platform = RuntimePlatform.Android;
		Toque(rate);
		Toque(rate);
		Assert.Equal(new[] { "https://twitter.com/dorrara", "https://twitter.com/dorrara", "http://www.dorrara.com/?g=monstertruck",
			"https://play.google.com/store/apps/details?id=com.pridera.monstertruckparking" }, Host.urls);
	}

	[Fact]
	public void LaPromoSeDescargaYAbreSuMercado () {
		string imagen = new Uri(Path.GetTempFileName()).AbsoluteUri;
		string promoTxt = Path.GetTempFileName();
		File.WriteAllText(promoTxt, "market://details?id=dorrara###" + imagen);
		GameObject banniere = Escenas.Boton("Banniere", 0, 0);
		banniere.SetActive(false);
		getAutoPromo promo = Escenas.Boton("Promo", 0, 0).AddComponent<getAutoPromo>();
		promo.banniere = banniere.guiTexture;
		promo.autopromoURL = new Uri(promoTxt).AbsoluteUri;
		Escenas.Jugar(0.06f);
		Assert.True(banniere.activeSelf);
		Assert.Equal(imagen, banniere.guiTexture.texture.name);
		Escenas.Clic(promo.gameObject);
		Escenas.Clic(promo.gameObject);
		Assert.Equal(new[] { "market://details?id=dorrara" }, Host.urls);

		promo = Escenas.Boton("Promo", 0, 0).AddComponent<getAutoPromo>();
		promo.banniere = banniere.guiTexture;
		promo.autopromoURL = new Uri(promoTxt + ".missing").AbsoluteUri;
		Escenas.Jugar(0.06f);
		Assert.Contains("WWW Error", log.ToString());
	}

	[Fact]
	public void LasAnimacionesDeLaEscena () {
		Orbit orbit = new GameObject("Orbit").AddComponent<Orbit>();
		orbit.transform.Rotate(0, 300, 0);
		Rotate rotate = new GameObject("Rotate").AddComponent<Rotate>();
		rotate.speed = new Vector3(0, 90, 0);
		SetScrollSpeed[] scrolls = { new GameObject("Scroll").AddComponent<SetScrollSpeed>(), new GameObject("ScrollFlip").AddComponent<SetScrollSpeed>() };
		foreach (SetScrollSpeed scroll in scrolls) {
			scroll.speed = 2;
			scroll.gameObject.AddComponent<Renderer>();
		}
		scrolls[1].flipDirection = true;
		GameObject target = new GameObject("Target");
		CarCamAround carCam = new GameObject("CarCamAround").AddComponent<CarCamAround>();
		carCam.target = target.transform;
		GameObject parking = new GameObject("ZoneParking");
		parking.transform.position = new Vector3(10, 0, 10);
		lookatParking look = new GameObject("Look").AddComponent<lookatParking>();
		Host.Frame(0);
		float rotateY = rotate.transform.eulerAngles.y;
		Escenas.Jugar(2);
		Assert.Equal(Mathf.Repeat(rotateY + 180, 360), rotate.transform.eulerAngles.y, 0);
		Assert.Equal(4, scrolls[0].renderer.material.GetFloat("_EnvTimer"), 3);
		Assert.Equal(-4, scrolls[1].renderer.material.GetFloat("_EnvTimer"), 3);
		Assert.Equal(45, look.transform.eulerAngles.y, 1);
		Vector3 camara = carCam.transform.position;
		Assert.Equal(5, new Vector3(camara.x, 0, camara.z).magnitude, 0);
		Escenas.Jugar(1);
		Assert.InRange((carCam.transform.position - camara).magnitude, 2, 3);
		float minimo = 360, maximo = 0;
		for (int i = 0; i < 100; i++) {
			Host.Frame(1);
			minimo = Mathf.Min(minimo, orbit.transform.eulerAngles.y);
			maximo = Mathf.Max(maximo, orbit.transform.eulerAngles.y);
		}
		Assert.InRange(minimo, 227, 230);
		Assert.InRange(maximo, 330, 333);
	}
}
