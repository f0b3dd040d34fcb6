using UnityEngine;

public class RotateZ : MonoBehaviour {
	public float velocidad;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Turns at velocidad times 10 degrees per second. smoothDeltaTime evens out frame spikes.
        transform.Rotate(Vector3.forward, velocidad * Time.smoothDeltaTime * 10f);
    }
}
