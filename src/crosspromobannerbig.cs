/*
 * A larger cross-promotion banner. It hides its children until the JSON feed at feedUrl loads,
 * then shows them. It also downloads the image at the feed's url field and sets it as the sprite
 * of button's Image. A click opens the Play Store page of the feed's package and logs the visit
 * through the Android plugin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class crosspromobannerbig : MonoBehaviour
{
    // Start is called before the first frame update
  public  Button button;

        AdModel model;

    // The studio's promo feed; a run can point it at another address.
    public string feedUrl = "https://promo-feed.example/scrape/data";

    void Start()
    {
        // Hiding first keeps the banner invisible while the feed downloads.
        setKids(false);

        StartCoroutine(LoadPost());
    }

    IEnumerator LoadPost() {

        using WWW www = new WWW(feedUrl);


        yield return www;

        model = JsonUtility.FromJson<AdModel>(www.text);

        // Runs as a separate coroutine, so the children are shown at once and the image appears
        // once its own download finishes.
        StartCoroutine(showbuttonimage());


        setKids(true);

    }

    IEnumerator showbuttonimage() {



        // Start a download of the given URL
     using ( WWW www = new WWW(model.url))
        {
            // Wait for download to complete
            yield return www;

            Image renderer = button.GetComponent<Image>();
            
            // The rect covers the whole texture with its pivot at the bottom-left. A 512x256
            // download gives a 512x256 sprite.
            renderer.sprite = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), new Vector2(0, 0));
            


        }




    }




    private class AdModel {



        public int bit;

        public string pakagenname = string.Empty;

        public string url = string.Empty;
    }


    void setKids(bool status){

        for(int i=0;i<this.transform.childCount;i++){

            GameObject child = this.transform.GetChild(i).gameObject;

            if(child != null){

                child.SetActive(status);
            }

        }
    }

    public void close(){


        Destroy(this.gameObject);
    }



    public void BannerClick(){

        // Nothing opens before the feed is parsed or when no package name came back. The event is
        // logged in either case.
        if(model!= null && model.pakagenname.Length>0){

            Application.OpenURL("https://play.google.com/store/apps/details?id="+model.pakagenname);
        }

        new crosspromo().LogEvent("visit app from big banner");
    }
}
