/*
 * Places the centre of mass one unit up and tilts the body 2 degrees about z, in the direction
 * given by the sign of its x position.
 */
using UnityEngine;

public class CentroDeMasa : MonoBehaviour {

    void Awake()
    {
        GetComponent<Rigidbody2D>().centerOfMass = new Vector2(0, 1);
        transform.Rotate(new Vector3(0, 0, Mathf.Sign(transform.position.x)), 2);

    }
}
