/*
 * Puts this object and every descendant on the layer named "Personaje" plus numJugador, so
 * numJugador 2 gives Personaje2. SetLayer sets each object's children before the object itself.
 */
using UnityEngine;

public class NumPersonaje : MonoBehaviour {

    public int numJugador;

    void Start()
    { 
        gameObject.layer = LayerMask.NameToLayer("Personaje" + numJugador);
        foreach (Transform item in gameObject.transform)
        {
            SetLayer(item);
        }  
    }

    void Update () {
	
	}

    private void SetLayer(Transform obj)
    {
        foreach (Transform item in obj)
        {
            SetLayer(item);
        }

        obj.gameObject.layer = LayerMask.NameToLayer("Personaje" + numJugador);
    }
}
