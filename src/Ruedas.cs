using UnityEngine;

public class Ruedas : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Puts this object on the "Ruedas" layer, which must exist in the project's layers.
        gameObject.layer = LayerMask.NameToLayer("Ruedas");
    }
	
	// Update is called once per frame
	void Update () {
        
    }
}
