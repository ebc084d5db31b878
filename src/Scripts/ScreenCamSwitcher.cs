using UnityEngine;

[System.Serializable]
public class ScreenCamSwitcher : MonoBehaviour {
	public float largeurPage = 90; // l'ecart entre les deux grilles de MenuCreator
	public int nbPages = 2;
	public int page = 0;
	public float vitesse = 5;
	Vector3 depart;

	public virtual void Start () {
		depart = transform.position;
	}

	// la camera glisse vers sa page
	public virtual void Update () {
		transform.position = Vector3.Lerp(transform.position, depart + new Vector3(largeurPage * page, 0, 0), vitesse * Time.deltaTime);
	}

	public virtual void switchTo (string direction) {
		if (direction == "left" && page > 0) page--;
		if (direction == "right" && page < nbPages - 1) page++;
	}
}
