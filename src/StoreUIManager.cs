using UnityEngine;

/// <summary>
/// The store's submenus, "Categories" first. Opening one shows it and hides the others.
/// </summary>
public class StoreUIManager : MonoBehaviour
{
    public string currentSubmenu = "Categories";
    public CanvasGroup[] Submenus;

    public void OpenSubmenu(string Name)
    {
        foreach (CanvasGroup CG in Submenus)
        {
            bool isOpen = CG.gameObject.name == Name;
            if (isOpen)
            {
                currentSubmenu = Name;
            }
            CG.alpha = isOpen ? 1 : 0;
            CG.interactable = isOpen;
            CG.blocksRaycasts = isOpen;
        }
    }
}
