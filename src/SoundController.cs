using UnityEngine;

/// <summary>
/// Plays the menu music and the button click, each only while Constant says it is on.
/// </summary>
public class SoundController : MonoBehaviour
{
    public AudioSource MenuMusic;
    public AudioSource ButtonClick;

    public void MenuMusicPlay()
    {
        if (Constant.IsMusicOn())
        {
            MenuMusic.Play();
        }
    }

    public void ButtonClickPlay()
    {
        if (Constant.IsSoundOn())
        {
            ButtonClick.Play();
        }
    }
}
