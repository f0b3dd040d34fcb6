/*
 * Mirrors the object horizontally half the time: Random.Range(-1, 1) gives -1 or 0, and
 * Mathf.Sign(0) is 1.
 */
using UnityEngine;

public class EscalaHorAleatoria : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
        transform.localScale = new Vector3(transform.localScale.x * Mathf.Sign(Random.Range(-1, 1)), transform.localScale.y, transform.localScale.z);
	}
	

}
