/*
 * Stores a player number and moves this object to the matching layer, so 2 gives Personaje2.
 */
using UnityEngine;

public class CapaDelPadre : MonoBehaviour {
    public int NumJugador;
    void SetNumJugador(int numero)
    {
        NumJugador = numero;
        gameObject.layer = LayerMask.NameToLayer("Personaje" + NumJugador.ToString());
    }
}
