/*
 * Makes sure the AdsCounter preference exists, starting it at 0 on first run, and copies its value
 * into counterValue when the component starts.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class VideoTasks : MonoBehaviour
{

    public GameObject watchVideoObj;
    public Button watchBtn;

    public Text rewardTxt;

    public int counterValue;

    public int currentTask;
    // Start is called before the first frame update
    void Start()
    {
        if (!PlayerPrefs.HasKey("AdsCounter"))
        {
            PlayerPrefs.SetInt("AdsCounter", 0);
        }
        counterValue = PlayerPrefs.GetInt("AdsCounter");
    }

    public void WatchVideo()
    {
    }

    
}
