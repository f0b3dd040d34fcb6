/*
 * Applies the same rotation-based push as MueveAlInclinarse in the opposite direction: the
 * helper's t/30 is negated and divided by 30 again, so rotation 30 adds about +0.033 to x velocity
 * each frame.
 */
using UnityEngine;

public class MueveAlInclinarse2 : MonoBehaviour
{
    public Rigidbody2D cuerpo; 

    void Start()
    {
       
      
    }

    void Update()
    {
        this.GetComponent<Rigidbody2D>().velocity = this.GetComponent<Rigidbody2D>().velocity + new Vector2(-CalculaVelocidadSegunInclinacion(this.GetComponent<Rigidbody2D>().rotation)/30, 0);

    }

    private float CalculaVelocidadSegunInclinacion(float rotacion)
    {
        float t;
        if (rotacion % 360 <= 180)
        {
            t = -(rotacion % 180);
        }
        else
        {
            t = 180 - (rotacion % 180);
        }

        return t / 30;
    }
}
