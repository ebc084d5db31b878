/*
 * Resumes play when this GUITexture button is pressed, by touch on iPhone or Android or by the
 * held left mouse button elsewhere. It fades the button to alpha 0.35, sets Time.timeScale back to
 * 1, hides PausePanel and shows GUIGameControls.
 */
using UnityEngine;

[System.Serializable]
public class UnPauseGame : MonoBehaviour {

	public GameObject PausePanel;
	public GameObject GUIGameControls;


	void Start () {
	
	}

	void Update () {
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			foreach (Touch t in Input.touches)
			{
				// Any touch over the button triggers this, whatever its phase.
				if(guiTexture.HitTest(t.position))
				{
					Color tempColor = guiTexture.color;
					tempColor.a = 0.35f;
					guiTexture.color = tempColor;

					Time.timeScale = 1;
					PausePanel.SetActive(false);
					GUIGameControls.SetActive(true);
				}
			}
		}
		else if(Input.GetMouseButton(0) && guiTexture.HitTest(Input.mousePosition))
		{
			Color tempColor = guiTexture.color;
			tempColor.a = 0.35f;
			guiTexture.color = tempColor;
			
			Time.timeScale = 1;
			PausePanel.SetActive(false);
			GUIGameControls.SetActive(true);
		}
	}
}
