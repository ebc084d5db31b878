/*
 * Builds two level select grids of ten "BtContainer" buttons, five per row, numbered 1–10 and
 * 11–20, each locked or unlocked from GameManager.levelStars.
 */
using UnityEngine;

[System.Serializable]
public class MenuCreator : MonoBehaviour {

	public virtual void Start () {
		createGridMenu (14,15,5,10,-30,21,0);
		createGridMenu (14,15,5,10,60,21,10);
	}
	
	
	public virtual void Update () {
	
	}
	
	public virtual void createGridMenu(float largeurBT, float hauteurBT, float nbCol, float nbBt, float bx, float  by, float page ){		
		int nbColInt = (int)nbCol;
		for(int i = 0 ; i < nbBt ;i++){					
			float posX = bx+largeurBT*(i%nbColInt);
			// i/nbColInt is integer division, so the row is whole; with i = 7, posX = bx + 14*2
			// and posY = by - 15*1, giving (-2, 6) in the first grid.
			float posY =by-hauteurBT*Mathf.RoundToInt(i/nbColInt);
			GameObject BtLevel=(GameObject)Instantiate(Resources.Load("BtContainer") ,  new Vector3(posX,posY , 0) , Quaternion.identity );
			string chiffre = (i+1+page).ToString();
			// The instance is named before the Find calls below, which reach its children by the
			// path "number/child".
			BtLevel.name = chiffre;
			TextMesh[] tf = BtLevel.GetComponentsInChildren<TextMesh>();
		    TextMesh LevelText=null;
		    foreach(TextMesh t in tf){
				  if(t.gameObject.name.Contains("A_LevelText"))
						LevelText=t;
			}
			
			GameObject Lock = GameObject.Find(chiffre+"/Locked");
			// Level n reads levelStars entry n-1; a count above 0 hides the lock and shows the
			// number.
			if(int.Parse(GameManager.levelStars[int.Parse(chiffre) - 1]) > 0 ){
						Lock.gameObject.SetActive(false);
						LevelText.gameObject.SetActive(true);
			}else{
						LevelText.gameObject.SetActive(false);
			}
			GameObject BtBase = GameObject.Find(chiffre+"/BtBase");
			BtBase.name = chiffre;
			GameObject Stars = GameObject.Find(chiffre+"/Stars");
			Stars.renderer.material.mainTexture = Resources.Load("stars_"+GameManager.levelStars[int.Parse(chiffre)-1]) as Texture;
			
			LevelText.text = chiffre;
		}
		 
	}
	
}
