using UnityEngine;

/// <summary>
/// Sends the bridge's display call once, when this object starts.
/// </summary>
public class crosspromostart : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

        new crosspromo().DisplayAds();
        
    }

    
}
