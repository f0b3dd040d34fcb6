using UnityEngine;

public class SerNada : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Puts this object on the "Nada" layer, which must exist.
        gameObject.layer = LayerMask.NameToLayer("Nada");
    }
	
	// Update is called once per frame
	void Update () {
    }
}
