/*
 * Keeps this object's x equal to that of the object named "Personaje" plus numPersonaje (for
 * example Personaje1). It searches by name each frame until it is found, then follows it.
 */
using UnityEngine;


public class PosicionXpersonaje : MonoBehaviour {
    private float posicionx;
    private GameObject personaje;
    public int numPersonaje;
    private bool inicio = true;

    void Awake() {
        inicio = true;
    }

	void Update () {
        if (inicio) {
            personaje = GameObject.Find("Personaje" + numPersonaje);
            if (personaje != null) inicio = false;
        }
        else {
            posicionx = personaje.transform.position.x;
            transform.position = new Vector3(posicionx, transform.position.y, transform.position.z);
        }
	}
}
