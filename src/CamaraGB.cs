/*
 * Follows one character in a split view, found once by name from numJugador. X tracks the
 * character plus horizontal, and y takes the higher of the character and the size-minus-altura
 * floor. Principio adds cubed lift above about 3.1 and counts down to zero.
 */
using UnityEngine;

public class CamaraGB : MonoBehaviour {
    private GameObject personaje;
    public float altura = 4;
    private bool inicio = true;
    public int numJugador;
    public float horizontal;
    public float principio = 0;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Camera>().clearFlags = CameraClearFlags.Skybox;
        if (inicio)
        {
            // The search runs only on the first Update. If no object has that name, personaje
            // stays null.
            personaje = GameObject.Find("Personaje"+numJugador);
            inicio = false;
        }
        transform.position = new Vector3(personaje.transform.position.x+horizontal, (Mathf.Max(personaje.transform.position.y, (GetComponent<Camera>().orthographicSize - altura + Mathf.Max(0, -30 + principio * principio * principio)))), transform.position.z);
        if (principio > 0)
        {
            principio -= 1f * Time.deltaTime;
        }else if (principio < 0)
        {
            principio = 0;
        }
    }
}
