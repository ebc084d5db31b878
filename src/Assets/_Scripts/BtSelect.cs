/*
 * Level-select button: each frame it casts a ray from a touch that just began (on Android) or from
 * a mouse-button release (elsewhere). If the hit object's name equals this object's name, that
 * name is read as a level number and stored in GameManager statics. It then plays the shared click
 * sound and starts ChargeScene, which loads the "loading" scene only when GameManager.levelStars
 * holds a nonzero entry for that level. Start must run first so snd and myname are set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BtSelect : MonoBehaviour {
	
	public string myname;
	public AudioSource snd;

	void Start () 
	{
		snd = GameObject.Find("SonClick").GetComponent("AudioSource") as AudioSource;
		// The object's name must parse as an integer: a button named "3" sets currentLevel 3 and
		// levelToLoad "level3".
		myname = name;
	}
	
	void Update () 
	{
		if (Application.platform == RuntimePlatform.Android) {
			
			if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
			{
				RaycastHit hit = new RaycastHit();
				Ray ray = Camera.main.ScreenPointToRay( new Vector3( Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 0 ) );
				// The touch ray has unlimited length, while the mouse ray below reaches only 80
				// units.
				if( Physics.Raycast( ray, out hit, Mathf.Infinity ))
				{
				if (hit.collider.gameObject.name == myname)
					{
						Debug.Log("Touch sur " + myname);
						
						GameManager.currentLevel = (int.Parse(myname));
						GameManager.levelToLoad = "level"+myname;
						
						StartCoroutine(ChargeScene());
						snd.Play();
					}
					
				}
			}			
		
		} else {

		if(Input.GetMouseButtonUp(0))
		{
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
			if( Physics.Raycast( ray, out hit, 80 ))
			{
			
				if (hit.collider.gameObject.name == myname)
				{
						Debug.Log("Click Souris sur " + myname);
						
						GameManager.currentLevel = (int.Parse(myname));
						GameManager.levelToLoad = "level"+myname;
					
						StartCoroutine(ChargeScene());
						snd.Play();
				}
				
			}
		}
		
		}

	}
	bool hasClicked=false;
	
	 /// <summary>
	 /// Waits half a second, then grows x and z by 0.1, undoing the shrink applied in ChargeScene.
	 /// </summary>
	 IEnumerator rescale() {
	 yield return new WaitForSeconds (0.5f);
	 Vector3 scale = transform.localScale;
     scale.x = scale.x+0.1f;
	 scale.z = scale.z+0.1f;
	 transform.localScale = scale;
	 }
	 
	 IEnumerator  ChargeScene () {
		// levelStars is zero-based, so level n reads entry n-1; the entry is a string parsed to
		// int, and 0 means locked.
		Debug.Log ("VALEUR :"+int.Parse(GameManager.levelStars[int.Parse(myname)-1]));
	 if (int.Parse(GameManager.levelStars[int.Parse(myname)-1])==0)
	 {
		 Debug.Log("Level pas accessible");
	 }
	 else
	 {
		Debug.Log("accessible");
			
			if (!hasClicked) {
			Vector3 scale = transform.localScale;
			scale.x = scale.x-0.1f;
			scale.z = scale.z-0.1f;
			transform.localScale = scale;
			
			// The one-second wait leaves the shrunken button visible before the scene changes.
			yield return new WaitForSeconds (1);
			
				Application.LoadLevel("loading");
			}
	 	}	
	 }
	
}
