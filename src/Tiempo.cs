using UnityEngine;


public class Tiempo : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Eases time scale back up by 0.001 per frame, capped at 1: from 0.5 it takes 500 frames.
		if (Time.timeScale <1f)	Time.timeScale += 0.001f;
		if (Time.timeScale > 1f)Time.timeScale = 1f;
	}
}
