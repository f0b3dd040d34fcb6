using UnityEngine;

public class tinte : MonoBehaviour {
	public Material plancha;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Every frame copies the camera background colour at alpha 0.1 into the shared material.
        Color transparent = new Color(Camera.main.backgroundColor.r, Camera.main.backgroundColor.g, Camera.main.backgroundColor.b, 0.1f);
        plancha.SetColor("_TintColor", transparent);
    }
}
