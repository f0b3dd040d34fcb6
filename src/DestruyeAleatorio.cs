/*
 * Destroys its object at start three times in four, keeping one.
 */
using UnityEngine;

public class DestruyeAleatorio : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        if (Random.Range(0,4)>=1)
        {
            Destroy(gameObject);
        }
    }
}
