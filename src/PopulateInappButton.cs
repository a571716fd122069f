using UnityEngine;

public class PopulateInappButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Needs an object tagged Purchaser in the scene when this starts. FindWithTag returns null
        // when there is none.
        GameObject.FindWithTag("Purchaser").SendMessage("showButton");
	}
	
}
