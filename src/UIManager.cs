/*
 * Runs the main-menu scene. On start it seeds default progress values in PlayerPrefs, builds the
 * level button list, shows the main menu and preselects the highest unlocked level. OpenMenu
 * switches menus, which are CanvasGroups: it hides every other group at once and flags the chosen
 * one so Update can fade it in. Back moves through a fixed menu graph keyed on currentMenu.
 * SelectLevel and the Unlocklevel methods stop running coroutines before restarting typeMyMessage,
 * so only one typing effect writes the description at a time. The TotalLevels, SelectedLevel and
 * TotalCash preferences are the saved progress that these methods share.
 */
using Facebook.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class UIManager : MonoBehaviour
{
    //variables
    public GameObject canvasObjRef;
    /// <summary>
    /// Name of the group now shown. Back switches on this exact string, so menu object names must
    /// match its case labels.
    /// </summary>
    public string currentMenu = "MainMenu";
    /// <summary>
    /// OpenMenu matches these by GameObject name, so each group's object name is the key passed to
    /// OpenMenu.
    /// </summary>
    public CanvasGroup[] Menues;
    /// <summary>
    /// Alpha added per second during the fade-in. At 2, a menu goes from 0 to 1 in half a second.
    /// </summary>
    public float changeSpeed = 2;
    /// <summary>
    /// OpenMenu sets this and Update clears it once the fade finishes. While it is true, Update
    /// keeps raising CurrentMenuCG's alpha.
    /// </summary>
    bool canChange;
    CanvasGroup CurrentMenuCG;
    /// <summary>
    /// Seconds waited after each character in typeMyMessage. At 0.5, a 20-character objective takes
    /// 10 seconds to appear.
    /// </summary>
    public float typingSpeed = 0.5f;
    public Text DescriptionTxt, LevelTxt, MissionTitleTxt, MissionDescriptionTxt;
    public GameObject GameStartPanel;
    public Text ObjectiveTxt;
    public Text RewardTxt;
    /// <summary>
    /// Holds the last text handed to typeMyMessage: either a level objective or the locked-level
    /// message.
    /// </summary>
    public string levelDescription = "Hello world!";

    /// <summary>
    /// Start rebuilds this from LevelParent's children, so any buttons assigned in the Inspector
    /// are discarded.
    /// </summary>
    public List<Button> LevelButtons = new List<Button>();
    public GameObject settingsPanel;
    public GameObject exitPanel;
    public GameObject LevelParent;

    public Sprite Locked;
    public Sprite Unlocked;

    SoundController soundController;
    // Use this for initialization
    private int currentLevel;
    void Start()
    {
        // The sound controller is optional. Every use below checks it for null, so the menu still
        // works in a scene without one.
        soundController = FindObjectOfType<SoundController>();
        if(soundController != null)
        {
            soundController.MenuMusicPlay();
        }
        Monotization.LoadAds();
        // The typing delay (WaitForSeconds) and the menu fade (Time.deltaTime) both run on scaled
        // time, so a timeScale left at 0 would freeze both.
        Time.timeScale = 1;
        // This runs after soundController is looked up, so the first menu switch also plays the
        // click sound when a controller exists.
        OpenMenu("MainMenu");
        // First-run defaults: TotalLevels 1 leaves only level index 0 playable, and SelectedLevel
        // 0 points at that level.
        if (!PlayerPrefs.HasKey("TotalLevels"))
        {
            PlayerPrefs.SetInt("TotalLevels", 1);
        }
        if (!PlayerPrefs.HasKey("SelectedLevel"))
        {
            PlayerPrefs.SetInt("SelectedLevel", 0);
        }
        LevelButtons.Clear();
        // The loop stops one short of childCount, so LevelParent's last child is not treated as a
        // level button. With 21 children, indexes 0 to 19 become 20 buttons.
        for (int i = 0; i < LevelParent.transform.childCount - 1; i++)
        {
            LevelButtons.Add(LevelParent.transform.GetChild(i).gameObject.GetComponent<Button>());
        }
        UpdateLevelsUI();
        // Preselects the highest unlocked level. With TotalLevels 3 this selects index 2, types
        // its objective and shows the start panel.
        SelectLevel(PlayerPrefs.GetInt("TotalLevels") - 1);

    }
    /// <summary>
    /// Walks the level buttons and compares each index with TotalLevels to choose the image color.
    /// </summary>
    void UpdateLevelsUI()
    {
        for (int i = 0; i < LevelButtons.Count; i++)
        {
            // Indexes below TotalLevels count as unlocked, the same rule SelectLevel uses.
            if (i < PlayerPrefs.GetInt("TotalLevels"))
            {
                LevelButtons[i].GetComponent<Image>().color = Color.white;
            }
            else
            {
                LevelButtons[i].GetComponent<Image>().color = Color.white;
            }
        }

    }
    /// <summary>
    /// Types the message one character at a time into DescriptionTxt, then fills in the level
    /// number and reward. isUnlocked is passed straight to GameStartPanel, so true shows the start
    /// panel and false keeps it hidden.
    /// </summary>
    IEnumerator typeMyMessage(string _message,bool isUnlocked)
    {

        // The texts are cleared and the start panel hidden first, so the old level number, reward
        // and start button are not shown while the new text types out.
        DescriptionTxt.text = string.Empty;
        LevelTxt.text = string.Empty;
        RewardTxt.text = string.Empty;
        if (GameStartPanel.activeInHierarchy)
        {
            GameStartPanel.SetActive(false);
        }

        // Each character is appended and then followed by one typingSpeed wait. An empty message
        // goes straight to the level and reward lines.
        foreach (char _char in _message.ToCharArray())
        {
            DescriptionTxt.text += _char;
            yield return new WaitForSeconds(typingSpeed);
        }

        // currentLevel is read here, after typing, not when the coroutine started. Callers stop
        // any earlier coroutine before starting a new one, so this value still matches the text
        // just typed.
        LevelTxt.text = "Level: "+(currentLevel+1);
        // The reward is looked up with a fixed first argument of 0 and the current level index,
        // then shown as text.
        RewardTxt.text = GameData.Instance.getSelectedLevel(0, currentLevel).getReward().ToString();
        GameStartPanel.SetActive(isUnlocked);
        // Once typing has finished, this also halts any other coroutine running on this component.
        StopAllCoroutines();
    }
    // Update is called once per frame
    void Update()
    {
        // Fade step for a switch started by OpenMenu. The group stays non-interactive until its
        // alpha reaches 1.
        if (canChange)
        {
            if (CurrentMenuCG.alpha != 1)
            {
                // MoveTowards stops exactly at 1 rather than overshooting, so the equality test
                // above does eventually fail. At changeSpeed 2 and 60 frames per second, each
                // frame adds about 0.033.
                CurrentMenuCG.alpha = Mathf.MoveTowards(CurrentMenuCG.alpha, 1, Time.deltaTime * changeSpeed);
            }
            else
            {
                // Input is turned on only after the fade completes, so the menu cannot be clicked
                // mid-fade.
                CurrentMenuCG.interactable = true;
                CurrentMenuCG.blocksRaycasts = true;
                canChange = false;
            }
        }
    }

    /// <summary>
    /// Plays the click sound, hides every group whose name differs from Name, and marks the
    /// matching group for Update to fade in.
    /// </summary>
    public void OpenMenu(string Name)
    {
        if (soundController!=null)
        {
            soundController.ButtonClickPlay();
        }

        foreach (CanvasGroup CG in Menues)
        {
            // The matching group is not reset to alpha 0, so reopening the menu already shown
            // keeps it visible. If no group matches, all of them are hidden and currentMenu keeps
            // its old value.
            if (CG.gameObject.name == Name)
            {
                currentMenu = Name;
                CurrentMenuCG = CG;
                canChange = true;
            }
            else
            {
                CG.alpha = 0;
                CG.interactable = false;
                CG.blocksRaycasts = false;
            }
        }

    }

    public void Back()
    {
        // Fixed back-navigation: ExitMenu, LevelSelection and Settings return to MainMenu, and
        // MainMenu opens ExitMenu. Any name not listed does nothing.
        switch (currentMenu)
        {
            case "ExitMenu":
                OpenMenu("MainMenu");
                break;
            case "MainMenu":
                OpenMenu("ExitMenu");
                break;
            case "LevelSelection":
                OpenMenu("MainMenu");
                break;
            case "Settings":
                OpenMenu("MainMenu");
                break;
            case "Store":
                // The store's own submenu decides what Back does: from "Categories" it leaves to
                // MainMenu, from any other submenu it returns to Categories. A StoreUIManager must
                // exist in the scene whenever currentMenu is "Store".
                StoreUIManager storemanager = FindObjectOfType<StoreUIManager>();
                if (storemanager.currentSubmenu == "Categories")
                {
                    OpenMenu("MainMenu");
                }
                else
                {
                    storemanager.OpenSubmenu("Categories");
                }
                break;
        }
    }

    public void PlayGame()
    {
        // The scene is loaded by name, so "Loading 1" must be in the build settings. This method
        // passes no level itself; the pick is kept in the SelectedLevel preference.
        SceneManager.LoadScene("Loading 1");
    }

    //function to select and level

    public void SelectLevel(int lvl)
    {
        // currentLevel is set even for a locked pick, so the locked message still ends with that
        // index's level number and reward.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        // lvl is zero-based while TotalLevels is a count, so the unlocked indexes are below it.
        if (lvl < PlayerPrefs.GetInt("TotalLevels"))
        {
            // Only unlocked picks are saved to SelectedLevel. With TotalLevels 2, lvl 1 is saved;
            // lvl 2 is rejected and the earlier selection stays stored.
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            // Stopping first keeps a half-typed earlier message from interleaving with the new one
            // in DescriptionTxt.
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            // The locked branch passes false, so the start panel stays hidden after typing.
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel1 to select and level
    public void Unlocklevel1(int lvl)
    {

        // Paid unlock. If TotalCash is at least 200, the price is deducted, TotalLevels is set to
        // this method's fixed number, and lvl is selected without the lvl < TotalLevels check that
        // SelectLevel applies. Example: cash 350 and Unlocklevel1(0) leave cash 150, TotalLevels 1
        // and SelectedLevel 0.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        // Below 200, nothing is spent or saved, and the same text as a locked pick is typed with
        // the start panel hidden.
        if (PlayerPrefs.GetInt("TotalCash")>=200)
        {
            print("merzi hy bai teri");
            // FindGameObjectWithTag searches active objects only. A tag named "1" must exist and
            // be carried by an active object, or this line throws before any preference is
            // written.
            GameObject.FindGameObjectWithTag("1").SetActive(false);
            // TotalLevels is assigned, not incremented, so afterwards it is 1 whatever it was
            // before.
            PlayerPrefs.SetInt("TotalLevels", 1);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            // Runs after TotalLevels changes, so the button colors use the new count.
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel2 to select and level
    public void Unlocklevel2(int lvl)
    {

        // Same flow as Unlocklevel1 with the number 2: a 200 purchase sets TotalLevels to 2 and
        // hides the object tagged "2".
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 2);
            // Here TotalLevels is written before the tag lookup. If the lookup throws, TotalLevels
            // has already changed but no cash has been taken; the same order holds in the later
            // unlock methods.
            GameObject.FindGameObjectWithTag("2").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel3 to select and level
    public void Unlocklevel3(int lvl)
    {
        // Unlock for number 3: with 200 or more cash, TotalLevels becomes 3, the object tagged "3"
        // is deactivated and lvl is selected.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 3);
            GameObject.FindGameObjectWithTag("3").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel4 to select and level
    public void Unlocklevel4(int lvl)
    {
        // Unlock for number 4. For example, cash 450 drops to 250, TotalLevels becomes 4 and the
        // object tagged "4" is hidden.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 4);
            GameObject.FindGameObjectWithTag("4").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel5 to select and level
    public void Unlocklevel5(int lvl)
    {
        // Unlock for number 5: TotalLevels is overwritten with 5, and the object tagged "5" must
        // be active for the lookup to succeed.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 5);
            GameObject.FindGameObjectWithTag("5").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel6 to select and level
    public void Unlocklevel6(int lvl)
    {
        // Unlock for number 6: at least 200 cash sets TotalLevels to 6, hides tag "6" and types
        // lvl's objective with the start panel shown.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 6);
            GameObject.FindGameObjectWithTag("6").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel7 to select and level
    public void Unlocklevel7(int lvl)
    {
        // Unlock for number 7: the purchase writes TotalLevels 7 and hides the object tagged "7".
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 7);
            GameObject.FindGameObjectWithTag("7").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel8 to select and level
    public void Unlocklevel8(int lvl)
    {
        // Unlock for number 8. Cash of exactly 200 passes the check and ends at 0.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 8);
            GameObject.FindGameObjectWithTag("8").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel9 to select and level
    public void Unlocklevel9(int lvl)
    {
        // Unlock for number 9: TotalLevels becomes 9 and the object tagged "9" is deactivated.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 9);
            GameObject.FindGameObjectWithTag("9").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel10 to select and level
    public void Unlocklevel10(int lvl)
    {
        // Unlock for number 10: a 200 purchase sets TotalLevels to 10 and hides tag "10". lvl
        // itself is not compared with the new count.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 10);
            GameObject.FindGameObjectWithTag("10").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel11 to select and level
    public void Unlocklevel11(int lvl)
    {
        // Unlock for number 11: TotalLevels is assigned 11 and the object tagged "11" is hidden.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 11);
            GameObject.FindGameObjectWithTag("11").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel12 to select and level
    public void Unlocklevel12(int lvl)
    {
        // Unlock for number 12: with 200 or more cash, TotalLevels becomes 12 and tag "12" is
        // deactivated.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 12);
            GameObject.FindGameObjectWithTag("12").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel13 to select and level
    public void Unlocklevel13(int lvl)
    {
        // Unlock for number 13: TotalLevels is written as 13 and the object tagged "13" is hidden
        // before cash is deducted.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 13);
            GameObject.FindGameObjectWithTag("13").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel14 to select and level
    public void Unlocklevel14(int lvl)
    {
        // Unlock for number 14: a successful purchase sets TotalLevels to 14 and hides tag "14".
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 14);
            GameObject.FindGameObjectWithTag("14").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel15 to select and level
    public void Unlocklevel15(int lvl)
    {
        // Unlock for number 15: TotalLevels becomes 15 and the object tagged "15" is deactivated.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 15);
            GameObject.FindGameObjectWithTag("15").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel16 to select and level
    public void Unlocklevel16(int lvl)
    {
        // Unlock for number 16: with enough cash, TotalLevels is set to 16 and tag "16" is hidden.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 16);
            GameObject.FindGameObjectWithTag("16").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel17 to select and level
    public void Unlocklevel17(int lvl)
    {
        // Unlock for number 17: TotalLevels is assigned 17 and the object tagged "17" is
        // deactivated.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 17);
            GameObject.FindGameObjectWithTag("17").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel18 to select and level
    public void Unlocklevel18(int lvl)
    {
        // Unlock for number 18: at least 200 cash sets TotalLevels to 18 and hides tag "18".
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 18);
            GameObject.FindGameObjectWithTag("18").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel19 to select and level
    public void Unlocklevel19(int lvl)
    {
        // Unlock for number 19: TotalLevels becomes 19 and the object tagged "19" is hidden.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 19);
            GameObject.FindGameObjectWithTag("19").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }
    //function Unlocklevel20 to select and level
    public void Unlocklevel20(int lvl)
    {
        // Unlock for number 20: a purchase sets TotalLevels to 20, hides tag "20" and selects lvl.
        currentLevel = lvl;
        print(PlayerPrefs.GetInt("TotalLevels") + "Current Level");
        if (PlayerPrefs.GetInt("TotalCash") >= 200)
        {
            print("merzi hy bai teri");
            PlayerPrefs.SetInt("TotalLevels", 20);
            GameObject.FindGameObjectWithTag("20").SetActive(false);
            PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") - 200);
            PlayerPrefs.SetInt("SelectedLevel", lvl);
            UpdateLevelsUI();
            levelDescription = GameData.Instance.getSelectedLevel(0, lvl).getObjective();
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,true));
        }
        else
        {
            levelDescription = "You have to complete the previous level";
            StopAllCoroutines();
            StartCoroutine(typeMyMessage(levelDescription,false));
        }
    }

    public void quitApplication()
    {
        // Application.Quit is ignored when running in the editor.
        Application.Quit();
    }

    /// <summary>
    /// Matches typeOfButton by exact, case-sensitive comparison. An unrecognized value does
    /// nothing.
    /// </summary>
    public void OnButtonClick(string typeOfButton)
    {
        if (typeOfButton.Equals("Share"))
        {
        }
        else if (typeOfButton.Equals("MoreGames"))
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=CalmeLia");
        }
        else if (typeOfButton.Equals("Rateus"))
        {
            // The store page is built from Application.identifier, so the rating link follows the
            // app's own package name.
            Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
        }else if (typeOfButton.Equals("Privacy"))
        {
            Application.OpenURL("https://studio.example/privacy-policy/");
        }
    }

    /// <summary>
    /// Opens the settings overlay directly, outside the CanvasGroup menu system, so currentMenu and
    /// Back are unaffected.
    /// </summary>
    public void settingsPanel_On()
    {
        if (soundController!=null)
        {
            soundController.ButtonClickPlay();
        }
        settingsPanel.SetActive(true);
    }

    public void settingsPanel_Off()
    {
        if (soundController != null)
        {
            soundController.ButtonClickPlay();
        }
        settingsPanel.SetActive(false);
    }

    /// <summary>
    /// Unlike the settings toggles, the exit panel toggles play no click sound.
    /// </summary>
    public void exitPanel_On()
    {
        exitPanel.SetActive(true);
    }
    public void exitPanel_Off()
    {
        exitPanel.SetActive(false);
    }
}
