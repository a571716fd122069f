/*
 * Calls into an Android Java plugin. Each method fetches Unity's current activity and passes it,
 * with a string, to a static plugin method: one method displays ads and the other logs a named
 * event.
 */
using UnityEngine;


public class crosspromo : MonoBehaviour
{

    public void DisplayAds(){

 		string message = "q";

		// The using declarations dispose the JNI wrappers when the method returns.
		using var pluginClass = new AndroidJavaClass("network.cusomeads.com.customads.AndrodiUnityBrigde");
		using var activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	  	using var activityContext = activityClass.GetStatic<AndroidJavaObject>("currentActivity");
        pluginClass.CallStatic("Call", activityContext, message);

    }

    public void LogEvent(string name){

        using var pluginClass = new AndroidJavaClass("network.cusomeads.com.customads.AndrodiUnityBrigde");
        using var activityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        using var activityContext = activityClass.GetStatic<AndroidJavaObject>("currentActivity");
        pluginClass.CallStatic("LogEvent", activityContext, name);



    }
}
