/*
 * Holds a speed value, 2 by default and editable in the Inspector.
 */
using UnityEngine;

public class MovimientoIzquierda : MonoBehaviour {
    public float velocidad = 2f;

    void Start()
    {
    }
    
    void Update () {

           
    }
    
}
