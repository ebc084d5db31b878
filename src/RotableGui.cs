/*
 * Turns a GUITexture into a steering wheel whose angle, in degrees, stays within plus or minus
 * anguloMaximo. In gyro mode the phone's sideways tilt sets the angle directly. Otherwise a touch
 * on Android or iPhone, or a mouse press elsewhere, inside the texture grabs the wheel. The angle
 * is then the signed turn of the pointer around the texture's center since the grab, and it goes
 * back to 0 on release.
 */
using UnityEngine;

public class RotableGui : MonoBehaviour {

	public float angle; // grados girados desde que se agarro el volante, positivo en sentido antihorario
	public float anguloMaximo = 90;
	public bool giroscopio;
	bool agarrado;
	int dedo;
	float anguloInicial;

	public void Update () {
		// inclinando el telefono a la derecha => se gira a la derecha
		if (giroscopio) {
			angle = Mathf.Clamp(-Input.acceleration.x * anguloMaximo, -anguloMaximo, anguloMaximo);
			return;
		}
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
			bool sigueAgarrado = false;
			foreach (Touch t in Input.touches) {
				if (!agarrado && t.phase == TouchPhase.Began && guiTexture.HitTest(t.position)) {
					agarrado = true;
					dedo = t.fingerId;
					anguloInicial = AnguloPuntero(t.position);
				}
				if (agarrado && t.fingerId == dedo && t.phase != TouchPhase.Ended && t.phase != TouchPhase.Canceled) {
					sigueAgarrado = true;
					Girar(t.position);
				}
			}
			// The wheel stays grabbed only while the grabbing finger is still touching.
			agarrado = sigueAgarrado;
		} else {
			if (Input.GetMouseButtonDown(0) && guiTexture.HitTest(Input.mousePosition)) {
				agarrado = true;
				anguloInicial = AnguloPuntero(Input.mousePosition);
			}
			agarrado = agarrado && Input.GetMouseButton(0);
			if (agarrado) Girar(Input.mousePosition);
		}
		// al soltar el volante vuelve al centro
		if (!agarrado) angle = 0;
	}

	float AnguloPuntero (Vector3 puntero) {
		Vector2 centro = guiTexture.pixelInset.center;
		return Mathf.Atan2(puntero.y - centro.y, puntero.x - centro.x) * Mathf.Rad2Deg;
	}

	void Girar (Vector3 puntero) {
		// DeltaAngle takes the short way around, so a grab at 170° followed by the pointer at
		// -170° gives 20° rather than -340°.
		angle = Mathf.Clamp(Mathf.DeltaAngle(anguloInicial, AnguloPuntero(puntero)), -anguloMaximo, anguloMaximo);
	}
}
