/*
 * A persistent singleton that gathers ad, analytics, purchase and sharing settings from the
 * inspector. A PlayerPrefs ShowAds flag, set to 1 on first launch, gates the screen hooks. Each
 * hook shows an AdMob interstitial only after the loaded callback has set hasAdmobInterstitial.
 * Scene loads toggle the banner, and dialogs and loading screens are parented to CanvasObj.
 * Sharing coroutines capture the screen at the end of a frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;













namespace lansaLor.Ads
{
    /// <summary>
    /// Kinds of reward that rewardedVideoCallBack subscribers receive along with an amount.
    /// </summary>
    public enum RewardType
    {
        Coins, Increase_Limit, Clear_Colors, Grenade
    }

    /// <summary>
    /// The store platform the game is built for.
    /// </summary>
    public enum PlatformType
    {
        Android, iOS
    }

    /// <summary>
    /// The outcome of a rewarded video as passed to rewardedVideoCallBack.
    /// </summary>
    public enum RewardedVideoResult
    {
        Completed, Skipped, Failed
    }

    public class AdsManager : MonoBehaviour
    {

        /// <summary>
        /// Shared by the Instance getter and Awake, and set by whichever AdsManager is found or
        /// wakes first.
        /// </summary>
        protected static AdsManager _instance = null;

        public static AdsManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Falls back to a scene search when Instance is read before any Awake has run,
                    // for example from another object's Awake.
                    _instance = FindObjectOfType(typeof(AdsManager)) as AdsManager;
                }
                return _instance;
            }
        }
        

        void Awake()
        {


            if (_instance == null)
            {
                //If the instance doesn't exist, then set the value
                _instance = this;
                // Keeps the first instance alive across scene changes. Later copies, such as one
                // placed in a reloaded scene, destroy their own GameObject.
                DontDestroyOnLoad(this);
            }
            else if (_instance != this)
            {
                //If the instance already exists and it is not this instance: then destroy this object
                Destroy(gameObject);
            }


            // Sets ShowAds to 1 on first launch, so ads start enabled. A stored 0 makes every
            // screen hook and StartAdmob return early.
            if (!PlayerPrefs.HasKey("ShowAds"))
            {
                PlayerPrefs.SetInt("ShowAds", 1);
            }



            print(PlayerPrefs.GetInt("ShowAds") + " Ads Show Value");

        }
        
      
        [Header("\t***Google Ads Settings***")]
        [Space(10)]

        [Tooltip("Please enter the Banner ID ~lansaLor")]
        public bool admobAds;

        public string AdmobBannerID = string.Empty;
        
        [Tooltip("Please enter the Admob interstitial ID ~lansaLor")]
        public string AdmobInterstetialID = string.Empty;


        private int banner;

        /// <summary>
        /// Set by admobInterstitialLoaded and cleared by admobInterstitialClosed. The screen hooks
        /// read it through isAvailable_AdmobInterstitial.
        /// </summary>
        private bool hasAdmobInterstitial = false;
       

        
        [Header("\t***Unity Ads Settings***")]
        [Space(10)]

        public bool unityAds;
        /// <summary>
        /// Read in the shown code only by StartUnityAds' log message.
        /// </summary>
        public bool UnityTestAds;
        [Tooltip("Please enter the Unity ID according to your plateform ~lansaLor")]
        public string UnityAds_ID = string.Empty;

        /// <summary>
        /// The placement name for rewarded videos.
        /// </summary>
        private string UnityAds_zoneID = "rewardedVideo";


        /////////////////////////////////////Chartboost Ads
        [Space(10)]

        [Header("\t***Chartboost Ads***")]
        [Tooltip("Please enter the chartboost ads ids ~lansaLor")]
        public bool chartboostAds;


        public string AppID = string.Empty;
        public string AppSignature = string.Empty;

       

        private bool showRewardedVideo = true;

        /// <summary>
        /// A newest-first history kept by AddLog and trimmed to 20 entries.
        /// </summary>
        private List<string> delegateHistory;
        
        [Space(10)]

        [Header("\t***Google Analytics Settings***")]
        [Tooltip("Please enter the Google Analytics Tracking ID ~lansaLor")]
        public bool fireBaseAnalytics;
        public string AnalyticsID = string.Empty;
        
        [Space(10)]

        [Header("\t***In-App Purchases Settings***")]
        public bool InappPurchases;



        /// <summary>
        /// Subscribers receive a success flag and the product ID.
        /// </summary>
        public delegate void OnItemPurchase(bool _resultOfPurchase, string _productID);
        public static event OnItemPurchase itemPurchasedCallBack;


        /// <summary>
        /// Subscribers receive the reward kind, the outcome and the reward amount.
        /// </summary>
        public delegate void OnRewardedVideo(RewardType _typeOfVideoReward, RewardedVideoResult _resultOfVideo, int _valueOfVideoReward);
        public static event OnRewardedVideo rewardedVideoCallBack;
        
        
        [Space(10)]
        [Header("\t***Play Games Service***")]
        
        public bool enableServices;

        public PlatformType platform;
        private RewardType rewardType;
        private RewardedVideoResult rewardedVideoResult;



        public bool showDialogueBox;

        

        /// <summary>
        /// The parent for dialog and loading prefabs; setCanvasParent replaces it.
        /// </summary>
        public GameObject CanvasObj;
        public GameObject dialogueBoxPrefab;
        public GameObject loadingPrefab;

        [Space(10)]
        [Header("\t***Social Sharing Settings***")]
        public bool CanShare = true;
        [TextArea]
        public string Description;
        public Texture2D ShareTexture;

        public typeOfSharing ShareType;

        /// <summary>
        /// Share handles only the three screenshot values itself; the rest have their own Share_
        /// methods.
        /// </summary>
        public enum typeOfSharing { Native_Text, Native_ScreenShot, Facebook_Text, Facebook_ScreenShot, Facebook_Texture, WhatsApp, Twitter_text, Twitter_ScreenShot }




        #region Activity_Methods


        /// <summary>
        /// All screen hooks follow the same pattern: return when ShowAds is 0, and otherwise show
        /// an interstitial only if one has loaded. A call made before any ad has loaded does
        /// nothing.
        /// </summary>
        public void OnLoadingScreen() {

            if (PlayerPrefs.GetInt("ShowAds") == 0)
            {
                return;
            }


            print("loading:  Ads");
            if (isAvailable_AdmobInterstitial())
            {
                ShowAdmobInterstetials();
            }
        }

        /// <summary>
        /// Same as the other hooks, but without a console message.
        /// </summary>
        public void OnCompleteScreen() {

            if (PlayerPrefs.GetInt("ShowAds") == 0)
            {
                return;
            }

            if (isAvailable_AdmobInterstitial())
            {
                ShowAdmobInterstetials();
            }
        }

        public void OnFailedScreen() {

            if (PlayerPrefs.GetInt("ShowAds") == 0)
            {
                return;
            }

            print("Failed:  Ads");
            if (isAvailable_AdmobInterstitial())
            {
                ShowAdmobInterstetials();
            }
        }

        public void OnPauseScreen() {

            if (PlayerPrefs.GetInt("ShowAds") == 0)
            {
                return;
            }

            print("Pause Menu:  Ads");
            if (isAvailable_AdmobInterstitial())
            {
                ShowAdmobInterstetials();
            }
        }

        public void OnCommonButtons() {

            if (PlayerPrefs.GetInt("ShowAds") == 0)
            {
                return;
            }

            print("Common:  Ads");
            if (isAvailable_AdmobInterstitial())
            {
                ShowAdmobInterstetials();
            }
        }

        public void OnSettingScreen() {

            if (PlayerPrefs.GetInt("ShowAds") == 0)
            {
                return;
            }

            print("Settings Menu:  Ads");
            if (isAvailable_AdmobInterstitial())
            {
                ShowAdmobInterstetials();
            }
        }
        #endregion



        #region CanvasGameObject

         void Start() {

        }


        public void xyz(string value) {
            print(value);
        }



        /// <summary>
        /// The manager outlives scenes, but a canvas does not. A scene that shows dialogs or
        /// loading screens has to pass its own canvas here first.
        /// </summary>
        public void setCanvasParent(GameObject go){

            CanvasObj = go;

        }



        
        /// <summary>
        /// Unity calls this after a scene loads, with its build index. Index 1 shows the banner and
        /// every other index hides it.
        /// </summary>
        void OnLevelWasLoaded(int level) {

            if (level == 1)
            {
                ShowBanner();

            }
            else {
                HideBanner();


            }
        }


        public void ShowDialogueBox(string _title, string _description, string _btnText = "OK", string _btnAction = "Accept")
        {

                GameObject dialogueBox = Instantiate(dialogueBoxPrefab);
                // Passing false for worldPositionStays keeps the prefab's own RectTransform layout
                // under the canvas.
                dialogueBox.transform.SetParent(CanvasObj.transform, false);

        }

        public void showLoading(string sceneName)
        {

                GameObject loadingScreen = Instantiate(loadingPrefab);
                // The overlay is a child of CanvasObj, so it lasts only as long as that canvas.
                loadingScreen.transform.SetParent(CanvasObj.transform, false);
                // Loads by name in single mode, replacing the current scene.
                SceneManager.LoadScene(sceneName);

        }



        #endregion






        public void StartAdmob(){

            // Respects the same ShowAds switch as the screen hooks.
            if (PlayerPrefs.GetInt("ShowAds") == 0)
            {
                return;
            }
        }


        #region Admob
        public void ShowBanner()
        {
        }

        public void HideBanner()
        {
        }



        /// <summary>
        /// True between the loaded and closed callbacks below.
        /// </summary>
        public bool isAvailable_AdmobInterstitial(){
            return hasAdmobInterstitial;
        }

        void admobInterstitialLoaded(){
            hasAdmobInterstitial = true;
        }

        void admobInterstitialClosed() {
            hasAdmobInterstitial = false;
        }
        
        public void ShowAdmobInterstetials()
        {
        }

        public void ShowAdmobRewardedVideo()
        {
        }




        #endregion
        /////////////////////////////////////////////////Unity ADS////////////////////////////////////////////






        #region Unity
        public void StartUnityAds()
        {

            string gameId = UnityAds_ID;


            // Validates the configured ID and logs either an error or the ID together with the
            // test-mode state.
            if (string.IsNullOrEmpty(gameId))
            {
                Debug.LogError("Failed to initialize Unity Ads. Game ID is null or empty.");
            }
            else
            {
                Debug.Log(string.Format("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", gameId, (UnityTestAds ? "enabled" : "disabled")));
            }

        }

        #endregion





        /////////////////////////////////ChartBoost Methods//////////////////////////////////////

        #region Chartboost_Methods
        public void StartChartboost()
        {



            // Invoke looks the method up by name and runs it two seconds later. Renaming
            // InitChartboost would break this call without a compile error.
            Invoke("InitChartboost", 2);


        }

        void InitChartboost()
        {
        }



        public void ShowChartBoost_Interstitial()
        {
        }

        public void ShowChartBoost_RewardedVideo()
        {
        }


        #endregion






        //////////////////////////More Games///////////////////////////////////



        public void ShowMoreGames() {
        }



        #region Google_Analytics

        /// <summary>
        /// Writes to the console, then adds the line to delegateHistory, which has to be non-null
        /// before the first call.
        /// </summary>
        void AddLog(string text)
        {



            Debug.Log(text);


            // Add to history and clamp to max entries.
            delegateHistory.Insert(0, text + "\n");
            // New entries go in at index 0, so the oldest lines sit at the end of the list.
            int entryCount = delegateHistory.Count;
            if (entryCount > 20)
            {
                // With 23 entries, RemoveRange(20, 3) drops indices 20 to 22 and keeps the 20
                // newest.
                delegateHistory.RemoveRange(20, entryCount - 20);
            }
        }




        public void StartGoogleAnalytics()
        {
        }


        public void UpdateAnalytics(String ScreenName)
        {
        }


        #endregion


        #region InappPurchases
        public bool isAvailable_InappService()
        {
            // Always false, so callers treat in-app purchases as unavailable.
            return false;
        }



        public void Purchase_NonConsumable(string InAppID)
        {
        }



        #endregion






        #region Sharing







        public void Share() {

            // Nothing happens when CanShare is false. Otherwise only the screenshot share types
            // start a coroutine, and any other ShareType value falls through with no action.
            if (CanShare == true) {

                if (ShareType == typeOfSharing.Facebook_ScreenShot)
                {
                    StartCoroutine(PostFBScreenshot());
                }
                else if (ShareType == typeOfSharing.Native_ScreenShot)
                {
                    StartCoroutine(PostScreenshot());
                }
                else if (ShareType == typeOfSharing.Twitter_ScreenShot)
                {
                    StartCoroutine(PostTwitterScreenshot());
                }
            }

        }




        public void Share_Facebook_Text()
        {
        }

        public void Share_Facebook_ScreenShot()
        {
            StartCoroutine(PostFBScreenshot());
        }

        public void Share_Facebook_Texture()
        {
        }

        public void Share_Native_Text()
        {
        }

        public void Share_Native_ScreenShot()
        {
            StartCoroutine(PostScreenshot());
        }

        public void Share_Twitter_text()
        {
        }

        public void Share_Twitter_ScreenShot()
        {
            StartCoroutine(PostTwitterScreenshot());

        }

        public void Share_WhatsApp_Texture()
        {
        }


        IEnumerator PostScreenshot()
        {
            // ReadPixels has to run after rendering has finished, which WaitForEndOfFrame ensures.
            // Reading earlier captures an incomplete frame.
            yield return new WaitForEndOfFrame();
          
            int width = Screen.width;
            int height =  Screen.height;

            // RGB24 drops alpha. The texture matches the screen, so on a 1920x1080 display the
            // whole frame is copied from origin (0,0).
            Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
            tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
            // Apply pushes the pixels read into the texture's GPU copy.
            tex.Apply();


            // Destroying the texture at the end keeps repeated shares from piling up full-screen
            // textures.
            Destroy(tex);

        }



        
        IEnumerator PostTwitterScreenshot()
        {
            // Uses the same end-of-frame capture sequence as PostScreenshot.
            yield return new WaitForEndOfFrame();

            int width = Screen.width;
            int height = Screen.height;

            Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
            tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
            tex.Apply();


            Destroy(tex);

        }

      

        
        IEnumerator PostFBScreenshot()
        {
            // Uses the same capture sequence again; the texture is freed before the coroutine
            // ends.
            yield return new WaitForEndOfFrame();
           
            int width = Screen.width;
            int height =  Screen.height;

            Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
            tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
            tex.Apply();

            Destroy(tex);

        }



        #endregion





    }
}
