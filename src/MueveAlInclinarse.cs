/*
 * Each frame adds a push derived from the Rigidbody2D's rotation to its x velocity, then copies
 * that rotation into rotacion.
 */
using UnityEngine;

public class MueveAlInclinarse : MonoBehaviour
{

    public float rotacion;
    void Start()
    {
       
     
    }

    void Update()
    {
        this.GetComponent<Rigidbody2D>().velocity = this.GetComponent<Rigidbody2D>().velocity + new Vector2(CalculaVelocidadSegunInclinacion(this.GetComponent<Rigidbody2D>().rotation), 0);
        rotacion = this.GetComponent<Rigidbody2D>().rotation;
    }

    /// <summary>
    /// Rotation 30 gives t=-30, or -30/900≈-0.033; 330 or -30 give +0.033; 180 gives 0.
    /// </summary>
    private float CalculaVelocidadSegunInclinacion(float rotacion)
    {
        float t;
        if (rotacion % 360 <= 180)
        {
            t = -(rotacion % 180);
        }else
        {
            t = 180-(rotacion % 180);
        }

        return t/ 900;
    }



}
