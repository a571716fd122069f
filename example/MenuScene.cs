/*
 * Builds the menu scene's object tree in code and wires every script field the menu scripts read,
 * then returns the filled MenuScene so a host can reach each part. Build resets the engine first,
 * so earlier objects, log lines and PlayerPrefs are gone, then creates ads, sound, the five canvas
 * menus, store, level buttons, UIManager, purchaser, video tasks and both cross-promo banners.
 * Apart from Advertisement.Initialize, no game logic runs during Build: Start and Update run only
 * on the frames the host drives with Engine.Frame or Settle. Child and Audio are the helpers that
 * parent new objects and attach named audio sources.
 */
using System.Linq;
using lansaLor.Ads;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Builds the menu scene from the game's classes, as Unity would load it from the scene file, with the build
/// settings "Menu" then "Loading 1". The start program and the tests both run the game through it.
/// </summary>
public class MenuScene
{
    public UIManager ui;
    public SoundController sound;
    public StoreUIManager store;
    public AdsManager ads;
    public Purchaser purchaser;
    public VideoTasks videoTasks;
    public crosspromobanner banner;
    public crosspromobannerbig bigBanner;
    public GameObject[] locks = new GameObject[20];

    /// <summary>
    /// A new world holding the menu scene; its scripts start on the first frame. feed, when given, is the
    /// address of the promo feed for both banners.
    /// </summary>
    public static MenuScene Build(string feed = null)
    {
        // Reset must come before anything is created, since it destroys every existing object; it
        // gives each call, such as one per test, a clean world. The scene list is the build order,
        // "Menu" at index 0 and "Loading 1" at 1, and loading any other name only logs an error.
        Engine.Reset("Menu", "Loading 1");
        Application.identifier = "com.studio.menugame";
        MenuScene scene = new MenuScene();

        GameObject adsObj = new GameObject("AdsManager");
        scene.ads = adsObj.AddComponent<AdsManager>();
        scene.ads.CanvasObj = Child("AdsCanvas", adsObj);
        // Prefab removes these objects from the world, so they are neither found nor updated and
        // serve as templates rather than live objects.
        scene.ads.dialogueBoxPrefab = Engine.Prefab(new GameObject("DialogueBox"));
        scene.ads.loadingPrefab = Engine.Prefab(new GameObject("Loading"));
        // Any non-empty ID lets Advertisement.Initialize initialize and load an ad; an empty ID
        // would leave Unity Ads with nothing ready.
        scene.ads.UnityAds_ID = "YOUR_UNITY_GAME_ID";
        scene.ads.UnityTestAds = true;
        // Unity's built-in ads extension starts Unity Ads with the project's game ID.
        Advertisement.Initialize(scene.ads.UnityAds_ID, scene.ads.UnityTestAds);

        GameObject soundObj = new GameObject("SoundController");
        scene.sound = soundObj.AddComponent<SoundController>();
        scene.sound.MenuMusic = Audio(soundObj, "MenuMusic");
        scene.sound.ButtonClick = Audio(soundObj, "ButtonClick");

        GameObject canvas = new GameObject("Canvas");
        // The order is relied on below: groups[1] is LevelSelection and groups[3] is Store, and
        // UIManager receives the whole array in this order.
        string[] menus = { "MainMenu", "LevelSelection", "Settings", "Store", "ExitMenu" };
        CanvasGroup[] groups = new CanvasGroup[menus.Length];
        for (int i = 0; i < menus.Length; i++)
        {
            groups[i] = Child(menus[i], canvas).AddComponent<CanvasGroup>();
            // Every menu starts hidden and blocks no clicks; showing one is left to the scripts.
            groups[i].alpha = 0;
            groups[i].interactable = groups[i].blocksRaycasts = false;
        }

        scene.store = groups[3].gameObject.AddComponent<StoreUIManager>();
        // These names must match the strings passed to StoreUIManager.OpenSubmenu, and
        // "Categories" matches its initial currentSubmenu.
        scene.store.Submenus = new[] { Child("Categories", groups[3].gameObject), Child("Coins", groups[3].gameObject) }
            .Select(go => go.AddComponent<CanvasGroup>()).ToArray();

        GameObject levelSelection = groups[1].gameObject;
        GameObject levelParent = Child("LevelParent", levelSelection);
        // Twenty buttons, "Level 1" to "Level 20", match the 20 levels of mode 0. Each lock is
        // tagged with its one-based number, so locks[4] is tagged "5".
        for (int i = 0; i < 20; i++)
        {
            GameObject button = Child("Level " + (i + 1), levelParent);
            button.AddComponent<Button>();
            button.AddComponent<Image>();
            scene.locks[i] = Child("Lock", button);
            scene.locks[i].tag = (i + 1).ToString();
        }
        // BackButton is added after the loop, so it is the 21st child of LevelParent, behind every
        // level button.
        Child("BackButton", levelParent).AddComponent<Button>();

        GameObject uiObj = new GameObject("UIManager");
        scene.ui = uiObj.AddComponent<UIManager>();
        scene.ui.canvasObjRef = canvas;
        scene.ui.Menues = groups;
        scene.ui.LevelParent = levelParent;
        scene.ui.DescriptionTxt = Child("DescriptionTxt", levelSelection).AddComponent<Text>();
        scene.ui.LevelTxt = Child("LevelTxt", levelSelection).AddComponent<Text>();
        scene.ui.RewardTxt = Child("RewardTxt", levelSelection).AddComponent<Text>();
        // These three panels start inactive through Child's active argument, so the scripts on and
        // under them are skipped until something activates them.
        scene.ui.GameStartPanel = Child("GameStartPanel", levelSelection, false);
        scene.ui.settingsPanel = Child("settingsPanel", canvas, false);
        scene.ui.exitPanel = Child("exitPanel", canvas, false);

        // The object is tagged "Purchaser" so that it can be found by tag rather than by
        // reference.
        GameObject purchaserObj = new GameObject("Purchaser") { tag = "Purchaser" };
        scene.purchaser = purchaserObj.AddComponent<Purchaser>();
        scene.purchaser.inappButton = Child("InappButton", purchaserObj, false);
        new GameObject("PopulateInappButton").AddComponent<PopulateInappButton>();

        scene.videoTasks = new GameObject("VideoTasks").AddComponent<VideoTasks>();
        new GameObject("crosspromostart").AddComponent<crosspromostart>();

        GameObject bannerObj = new GameObject("crosspromobanner");
        Child("BannerButton", bannerObj).AddComponent<Button>();
        Child("CloseButton", bannerObj).AddComponent<Button>();
        scene.banner = bannerObj.AddComponent<crosspromobanner>();

        GameObject bigBannerObj = new GameObject("crosspromobannerbig");
        GameObject bigButton = Child("BannerButton", bigBannerObj);
        bigButton.AddComponent<Image>();
        Child("CloseButton", bigBannerObj).AddComponent<Button>();
        scene.bigBanner = bigBannerObj.AddComponent<crosspromobannerbig>();
        scene.bigBanner.button = bigButton.AddComponent<Button>();

        // A null feed leaves the feedUrl each banner already has.
        if (feed != null)
        {
            scene.banner.feedUrl = feed;
            scene.bigBanner.feedUrl = feed;
        }
        return scene;
    }

    /// <summary>
    /// Creates the object, parents it, then sets its own active flag; an inactive child stays
    /// hidden even when its parent is active.
    /// </summary>
    static GameObject Child(string name, GameObject parent, bool active = true)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        child.SetActive(active);
        return child;
    }

    /// <summary>
    /// Each call adds a separate AudioSource, so both SoundController fields point to different
    /// sources on the same object. The clip is an empty AudioClip that carries only a name.
    /// </summary>
    static AudioSource Audio(GameObject owner, string clip)
    {
        AudioSource source = owner.AddComponent<AudioSource>();
        source.clip = new AudioClip { name = clip };
        return source;
    }
}
