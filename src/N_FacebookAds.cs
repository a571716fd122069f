/*
 * A singleton IAds adapter for Audience Network interstitials. Each Instance call stores the
 * caller's GameObject, and LoadAds registers a freshly created ad with it. The load callback sets
 * hasAd and ShowAds clears it.
 */
using AudienceNetwork;
using UnityEngine;



public class N_FacebookAds : IAds
{


  static  N_FacebookAds _instance;

  GameObject _gameobject;
  public bool hasAd = false;

    InterstitialAd _facebookAd;





    public static N_FacebookAds Instance(GameObject gameObject)
    {
        if(_instance==null){
            _instance = new N_FacebookAds(gameObject);
            _instance.ini();

        }

        // Runs on every call, so the most recent caller's GameObject is the one the next LoadAds
        // registers.
        _instance.setGameOject(gameObject);

        return _instance;

    }


    public N_FacebookAds(GameObject gameobject){
        _gameobject = gameobject;
    }


    public void setGameOject(GameObject gameobject){
        _gameobject = gameobject;
    }

    public void ini(){

    }


    public void LoadAds(){
        if(IsAviableIntersitial()){
            return;
        }
        // Each load replaces the previous ad object, and ShowAds shows whichever one was created
        // last.
        _facebookAd = new InterstitialAd(AdsConfig.FacebookAdID);

        _facebookAd.Register(_gameobject);

        _facebookAd.InterstitialAdDidLoad = delegate()
        {
            // Goes through Instance so the flag lands on the singleton.
            Instance(_gameobject).hasAd = true;
        };
        // Failures are only logged. hasAd stays false, so a later LoadAds requests again.
        _facebookAd.InterstitialAdDidFailWithError = delegate(string error)
        {
            Debug.Log("facebook error :"+error);

        };
        _facebookAd.LoadAd();
    }


    public void ShowAds(){
        hasAd = false;
        _facebookAd.Show();
    }


    public bool IsAviableIntersitial(){
        return hasAd;
    }

}
