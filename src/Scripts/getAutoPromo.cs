/*
 * Downloads a promo description, splits it into a store link and an image URL, then downloads that
 * image into banniere and activates it. Start runs as a coroutine, so Update does nothing until
 * both downloads finish and hasloaded turns true. After that, Update keeps this object's own
 * guiTexture at full opacity and dims it when a touch begins on it or the mouse button is held
 * over it. It opens the link once at most, since hasClicked is never reset.
 */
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
        var www = new WWW(autopromoURL);
        yield return www;
        if (www.error == null)
        {
            var ts = www.text;
            string[] delimiters = { "###" };
            // With StringSplitOptions.None, "A###B" yields ["A","B"]: the first part becomes
            // marketurl, the second picurl, and any further parts are ignored.
            string[] arr = ts.Split(delimiters, StringSplitOptions.None);
            this.marketurl = arr[0];
            this.picurl = arr[1];
        }
        else
        {
            Debug.Log("WWW Error: " + www.error);
        }
        Debug.Log("Chargement promo pic");
        // start a download of a given URL
        Debug.Log("Début chargement");
        // If the first request failed, picurl keeps whatever value it already had.
        var wwwtexture = new WWW(this.picurl);
        Debug.Log("Loading assigné");
        // Wait for download to complete
        yield return wwwtexture;
        Debug.Log("Yield terminié");
        // assign texture
        this.banniere.texture = wwwtexture.texture;
        this.banniere.gameObject.SetActive(true);
        this.hasloaded = true;
        Debug.Log("Banniere chargée");
    }

    // Update is called once per frame
    public virtual void Update()
    {
        if (this.hasloaded)
        {
            // Alpha is reset to 1 every frame, so the dimming below lasts only for frames with
            // input on the texture.
            var tempColor = this.guiTexture.color;
            tempColor.a = 1;
            this.guiTexture.color = tempColor;
            foreach (Touch t in Input.touches)
            {
                if (this.guiTexture.HitTest(t.position) && t.phase == TouchPhase.Began)
                {
                    tempColor = this.guiTexture.color;
                    tempColor.a = 0.2f;
                    this.guiTexture.color = tempColor;
                    if (!this.hasClicked)
                    {
                        this.hasClicked = true;
                        Application.OpenURL(this.marketurl);
                    }
                }
            }
            // GetMouseButton is true on every frame the button is held, unlike the touch check,
            // which reacts only on Began. Because it runs after the touch loop, its 0.1 alpha wins
            // when both hit.
            if (Input.GetMouseButton(0) && this.guiTexture.HitTest(Input.mousePosition))
            {
                tempColor = this.guiTexture.color;
                tempColor.a = 0.1f;
                this.guiTexture.color = tempColor;
                if (!this.hasClicked)
                {
                    this.hasClicked = true;
                    Application.OpenURL(this.marketurl);
                }
            }
        }
    }
}
