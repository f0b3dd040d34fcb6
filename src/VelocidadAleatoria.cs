using UnityEngine;

public class VelocidadAleatoria : MonoBehaviour {
	public Animator anim;
	float tiempo;
	
	// Use this for initialization
	void Start () {
		tiempo = 0;
	}
	
	// Update is called once per frame
	void Update () {
		tiempo += Time.deltaTime;
		// Every three seconds the animator speed is re-picked between 0.7 and 1.3.
		if (tiempo >= 3) {
			anim.speed = Random.Range(0.7f, 1.3f);
			tiempo = 0;
		}
	}
}
