/*
 * Scales the object up from zero over four seconds, moves it toward posicionObjetivo, and destroys
 * it after five seconds.
 */
using UnityEngine;
using System.Collections;

public class mueveAPosicion : MonoBehaviour {
	public Vector3 posicionObjetivo;
	public float velocidad;
	
	// Use this for initialization
	void Start () {
		Invoke("Destruye", 5);
		Invoke("muevete", 1);
		
		TweenEscala();
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.MoveTowards(transform.position, posicionObjetivo, velocidad);
	}
	
	void muevete() {
		// From one second on, this coroutine adds a move of five times velocidad per frame on top
		// of Update's own step; neither step is scaled by frame time.
		StartCoroutine(mueve());
	}
	IEnumerator mueve() {
		while(true) {
			transform.position = Vector3.MoveTowards(transform.position, posicionObjetivo, velocidad*5);
			yield return null;
		}
	}
	void Destruye() {
		Destroy(gameObject);
	}

	void TweenEscala() {
		iTween.ScaleFrom (gameObject, Vector3.zero, 4);
	}
}
