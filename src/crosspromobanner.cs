/*
 * A cross-promotion banner hides its children until a JSON description is downloaded from feedUrl,
 * then shows them. A click opens the Play Store page for the package named in the feed and logs
 * the visit through the Android plugin. close removes the whole banner object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class crosspromobanner : MonoBehaviour
{
    // Start is called before the first frame update

    AdModel model;

    // The studio's promo feed; a run can point it at another address.
    public string feedUrl = "https://promo-feed.example/scrape/data";

    void Start()
    {
        // Children stay hidden until the feed is loaded and parsed.
        setKids(false);

        StartCoroutine(LoadPost());
    }

    IEnumerator LoadPost() {

        using WWW www = new WWW(feedUrl);


        // Suspends the coroutine until the download finishes.
        yield return www;

        model = JsonUtility.FromJson<AdModel>(www.text);


        setKids(true);

    }




    private class AdModel {



        public int bit;

        public string pakagenname = string.Empty;

        public string url = string.Empty;
    }


    void setKids(bool status){

        // Only direct children are toggled; grandchildren follow their parent's active state.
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

        // model is null until the feed arrives, and the package name defaults to empty. Early
        // clicks or an empty name only log the event.
        if(model!= null && model.pakagenname.Length>0){

            Application.OpenURL("https://play.google.com/store/apps/details?id="+model.pakagenname);
        }

        new crosspromo().LogEvent("visit app from banner");
    }

}
