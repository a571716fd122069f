/*
 * Static helpers keep audio settings and level progress in PlayerPrefs, so any script can read
 * them without holding a reference. Unlocked levels start at 1 on first read and rise by one per
 * call up to 20. Stars add up and are saved at once.
 */
using UnityEngine;

public class Constant : MonoBehaviour
{

    public static int SelectedLevel =1;

    public static bool IsSoundOn(){

        // A missing key reads as 0, so sound counts as on until a non-zero value is stored.
        // IsMusicOn follows the same rule.
        if(PlayerPrefs.GetInt("IsSoundOn",0)==0){

            return true;

        }


        return false;

    }


    public static bool IsMusicOn(){

        if(PlayerPrefs.GetInt("IsMusicOn",0)==0){

            return true;

        }


        
        return false;



    }


    static void Initialize(){

        if(!PlayerPrefs.HasKey("TotalLevelsUnlock")){

            PlayerPrefs.SetInt("TotalLevelsUnlock",1);
        }

       
        
    }

    public static int GetTotalLevelsUnlock(){

        Initialize();

        return PlayerPrefs.GetInt("TotalLevelsUnlock",1);
    }


    public static void SetTotalLevelsUnlock(){

        int Count = GetTotalLevelsUnlock()+1;

        // Caps progress at 20. With 20 stored, Count is 21 and nothing is written.
        if(Count<=20){

         PlayerPrefs.SetInt("TotalLevelsUnlock",Count);


        }
    }



    public static int GetTotalStars(){


        return PlayerPrefs.GetInt("TotalStars");
    }



    public static void SetTotalStars(int newCount){


        int oldCount = GetTotalStars();

        // Adds to the stored total rather than replacing it: 5 stored plus 3 gives 8.
        int Count = oldCount + newCount;

        PlayerPrefs.SetInt("TotalStars",Count);

        PlayerPrefs.Save();
        
    }
}
