/*
 * Opens a fixed web address and plays a click sound when a touch or mouse release lands on the
 * scene object named BtTwitter. Update raycasts from the main camera. ChargeScene shrinks the
 * button, and opens the address only if the hasClicked flag is clear. canClickAgain clears that
 * flag two seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BtTwitter : MonoBehaviour {
	
		AudioSource	snd;
		
		void Start () {
		// Needs an object named SonClick with an AudioSource in the scene at start.
		snd = GameObject.Find("SonClick").GetComponent("AudioSource") as AudioSource;
		}
	
	 /// <summary>
	 /// Blocks repeat opens until canClickAgain resets it after two seconds.
	 /// </summary>
	 bool hasClicked=false;
	 
	void Update () 
	{
		
		if (Application.platform == RuntimePlatform.Android) {
			
			
			if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			{
				RaycastHit hit = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay( new Vector3( Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0 ) );
				if( Physics.Raycast( ray, out hit, Mathf.Infinity ))
				{
				if (hit.collider.gameObject.name == "BtTwitter")
				{
				ChargeScene();
				snd.Play();
				}
				
				}
			}			
		
		} else {
		if(Input.GetMouseButtonUp(0))
		{
			Debug.Log("Click");
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
			// Mouse rays stop at 400 units, while touch rays have no limit.
			if( Physics.Raycast( ray, out hit, 400 ))
			{
			
			if (hit.collider.gameObject.name == "BtTwitter")
			{
			
			ChargeScene();
			snd.Play();
			}
			
			}
		}
		}
	}
	
	IEnumerator  canClickAgain () {
		yield return new WaitForSeconds (2);
		hasClicked = false;
		Debug.Log("CanClickAgain");
	}
	
	 IEnumerator rescale() {
	 yield return new WaitForSeconds (0.5f);
	 Vector3 scale = transform.localScale;
     scale.x = scale.x+0.01f;
	 scale.z = scale.z+0.01f;
	 transform.localScale = scale;
	 }
	
	 void  ChargeScene () {
			// Runs on every hit, even while blocked, so a scale of 1 becomes 0.99, then 0.98.
			Vector3 scale = transform.localScale;
			scale.x = scale.x-0.01f;
			scale.z = scale.z-0.01f;
			transform.localScale = scale;
	 if (!hasClicked) {
			Application.OpenURL("https://twitter.com/dorrara");
			
			hasClicked = true;
			StartCoroutine(canClickAgain());
		}
		
	}
	
}
