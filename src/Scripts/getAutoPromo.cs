using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class getAutoPromo : MonoBehaviour
{
    public string autopromoURL = "http://dorrara.example/autopromo/autopromo.php";
    public bool hasloaded;
    public GUITexture banniere;
    public string marketurl;
    public bool hasClicked;
    public string picurl;

    // Use this for initialization
    private IEnumerator Start()
    {
        Debug.Log("Chargement url promo");
        var www = new WWW((string)autopromoURL);
        yield return www;
        if (www.error == null)
        {
            var ts = www.text;
            string[] delimiters = { "###" };
            string[] arr = ts.Split(delimiters, StringSplitOptions.None);
            this.marketurl = arr[0];
            this.picurl = arr[1];
        }
        else
        {
            Debug.Log("WWW Error: " + (object)((WWW)www).error);
        }
        Debug.Log((string)"Chargement promo pic");
        // start a download of a given URL
        Debug.Log((string)"Début chargement");
        var wwwtexture = new WWW((string)this.picurl);
        Debug.Log((string)"Loading assigné");
        // Wait for download to complete
        yield return wwwtexture;
        Debug.Log((string)"Yield terminié");
        // assign texture
        this.banniere.texture = wwwtexture.texture;
        this.banniere.gameObject.SetActive(true);
        this.hasloaded = true;
        Debug.Log((string)"Banniere chargée");
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (this.hasloaded)
        {
            var tempColor = this.guiTexture.color;
            tempColor.a = 1;
            this.guiTexture.color = (Color)tempColor;
            foreach (Touch t in Input.touches)
            {
                if ((bool)this.guiTexture.HitTest((Vector3)t.position) && t.phase == TouchPhase.Began)
                {
                    tempColor = this.guiTexture.color;
                    tempColor.a = 0.2f;
                    this.guiTexture.color = (Color)tempColor;
                    if (!this.hasClicked)
                    {
                        this.hasClicked = true;
                        Application.OpenURL((string)this.marketurl);
                    }
                }
            }
            if (Input.GetMouseButton(0) && (bool)this.guiTexture.HitTest(Input.mousePosition))
            {
                var tempColor2 = this.guiTexture.color;
                tempColor2.a = 0.1f;
                this.guiTexture.color = (Color)tempColor2;
                if (!this.hasClicked)
                {
                    this.hasClicked = true;
                    Application.OpenURL((string)this.marketurl);
                }
            }
        }
    }
}
