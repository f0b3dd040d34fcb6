using UnityEngine;

public class fregona : MonoBehaviour {
    public GameObject punta;

    // Use this for initialization
    void Start () {
        // Objects on layer "Personaje2" get a fixed rotation.
        if (gameObject.layer.Equals(LayerMask.NameToLayer("Personaje2"))) {
            transform.eulerAngles = new Vector3(26.7f, 90, 270);	
        }

        // Detached so it follows punta by world position only, and the scale below is in world
        // terms.
        transform.parent = null;
        transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
    }
	
	// Update is called once per frame
	void Update () {
        transform.position = punta.transform.position;
    }
}
