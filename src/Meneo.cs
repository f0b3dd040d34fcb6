/*
 * Every 10 seconds, after a 1 second delay, applies torque that alternates 150 and -50.
 */
using UnityEngine;
using UnityEngine.UI;
public class Meneo : MonoBehaviour
{
    float lado = 1;
    void Start()
    {
        InvokeRepeating("Meneillo", 1,10);
    }
    void Meneillo()
    {
        GetComponent<Rigidbody2D>().AddTorque((100 + (lado * 50)) * lado);
        lado *= -1;
    }
}
