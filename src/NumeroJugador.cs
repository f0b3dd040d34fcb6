/*
 * Sets numJugador to 2 when this object is on the layer named Personaje2 and to 1 on any other
 * layer. The value is read once in Start, so a later layer change does not update it.
 */
using UnityEngine;

public class NumeroJugador : MonoBehaviour {

    public int numJugador;


    void Start()
    {

        if (this.gameObject.layer.Equals(LayerMask.NameToLayer("Personaje2")))
        {
            numJugador = 2;
        }
        else
        {
            numJugador = 1;
        }

        foreach (Transform obj in this.gameObject.transform)
        {
            SetLayer(obj);
        }
    }

    void Update()
    {

    }

    private void SetLayer(Transform obj)
    {
        foreach (Transform item in obj)
        {
            SetLayer(item);
        }
    }
}
