using UnityEngine;

/// <summary>
/// Only holds a SpriteRenderer field; Start and Update do nothing.
/// </summary>
public class Profundidad : MonoBehaviour {
	public SpriteRenderer ren;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }
}
