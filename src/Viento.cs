using UnityEngine;

public class Viento : MonoBehaviour {
	public Animator anim;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
		// A new random speed between 0.1 and 1 every frame.
		anim.speed = Random.Range(0.1f,1);
	}
}
