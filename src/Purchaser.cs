using UnityEngine;

/// <summary>
/// Sits on the object tagged "Purchaser" and shows the in-app purchase button when asked.
/// </summary>
public class Purchaser : MonoBehaviour
{
    public GameObject inappButton;

    public void showButton()
    {
        inappButton.SetActive(true);
    }
}
