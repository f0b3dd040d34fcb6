/*
 * Adds a fixed torque of 1000 to this body whenever any trigger is entered.
 */
using UnityEngine;

public class EscobaChoca : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        GetComponent<Rigidbody2D>().AddTorque(1000.0f);
    }
}
