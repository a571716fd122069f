// Stand-in for the Android side of the cross-promotion: Unity's player activity and the studio's Java bridge,
// reached through AndroidJavaClass by their Java names. They print what they are given.
using UnityEngine;

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        public static AndroidJavaObject currentActivity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
    }
}

namespace network.cusomeads.com.customads
{
    public static class AndrodiUnityBrigde
    {
        public static void Call(AndroidJavaObject activity, string message)
        {
            Debug.Log("AndrodiUnityBrigde.Call(" + activity + ", " + message + ")");
        }

        public static void LogEvent(AndroidJavaObject activity, string name)
        {
            Debug.Log("AndrodiUnityBrigde.LogEvent(" + activity + ", " + name + ")");
        }
    }
}
