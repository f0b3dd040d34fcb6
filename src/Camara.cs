/*
 * Frames both fighters with one orthographic camera and runs the opening countdown. Each Update
 * resizes and recentres the camera on two characters found by name. It also counts principio down
 * to start the round, and applies a decaying shake from the static Manager fields. The audio
 * listener follows the camera. HePerdido aims the camera at the loser.
 */
using UnityEngine;
using System;
using Injustas;

public class Camara : MonoBehaviour
{
    private ManagerPartida partida;
    private GameObject personaje1;
    private GameObject personaje2;
    public GameObject canvasGB;
    public float altura = 4;
    private bool inicio = true;
    public float principio = 4;
    public float compensaADerecha = 0;
    private GameObject listener;
    // Use this for initialization
    void Start()
    {
        partida = FindObjectOfType<ManagerPartida>();
        Manager.shake = 0f;
        Manager.principio = true;
        if (partida.Gameboy())
        {
            Instantiate(canvasGB, Vector3.zero, Quaternion.identity);
        }
        personaje1 = GameObject.Find("Personaje1");
        personaje2 = GameObject.Find("Personaje2");
        listener = FindObjectOfType<AudioListener>().gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<Camera>().clearFlags = CameraClearFlags.Skybox;
        if (inicio)
        {

            // The search repeats every frame until both objects are found, and only then does
            // inicio turn off.
            personaje1 = GameObject.Find("Personaje1");
            personaje2 = GameObject.Find("Personaje2");
            if (personaje1 != null && personaje2 != null)
            {
                inicio = false;
            }
        }
        if (personaje2 == null)
        {
            Debug.Log("Personaje2 == null");
            return;
        }
        // Size is the horizontal gap divided by 1.5, clamped to between 9 and 30. For example, a
        // gap of 30 gives 20, and a gap of 6 gives the minimum of 9.
        GetComponent<Camera>().orthographicSize = Mathf.Min(30, Mathf.Max(9, 2 * Mathf.Abs((personaje1.transform.position.x - personaje2.transform.position.x) / 2 / 1.5f)));
        // Moves at most 0.8 units per frame toward the midpoint, shifted right by half of
        // compensaADerecha.
        transform.position = Vector3.MoveTowards(transform.position, new Vector3((personaje1.transform.position.x + personaje2.transform.position.x + compensaADerecha) / 2, transform.position.y, transform.position.z), 0.8f);
        // Height follows the higher character, but the floor is size minus altura. Principio cubed
        // minus 30 adds lift only above about 3.1, so the default of 4 adds 34 units. A sine with
        // a 10-second period adds a slow bob.
        transform.position = new Vector3(transform.position.x, (Mathf.Max(Mathf.Max(personaje1.transform.position.y, personaje2.transform.position.y), (GetComponent<Camera>().orthographicSize - altura + Mathf.Max(0, -30 + principio * principio * principio)))) + Mathf.Sin(0.2f * Mathf.PI * Time.time), transform.position.z);

        if (principio > 0.5f)
        {
            // Manager.cuenta shows the whole seconds left, while principio falls by one per
            // second.
            Manager.cuenta = (int)principio;
            principio -= 1f * Time.deltaTime;
            // Below 1, control is granted once, a shake starts and the round begins. The control
            // check stops this from repeating.
            if ((principio < 1) && (!partida.control))
            {
                partida.control = true;
                Manager.shake = 0.3f;
                partida.EmpiezaRonda();
            }
        }
        else if ((principio <= 0.5f) && (Manager.principio))
        {
            // Manager.principio ensures the countdown is cleared only once, and cuenta -1 means no
            // count is shown.
            principio = 0;
            Manager.principio = false;
            Manager.cuenta= -1;
        }

        if (Manager.shake > 0)
        {
            // Adds a random offset inside the unit sphere, scaled by shake and shakePower. Shake
            // drops by one per second, so 0.3 lasts about 0.3 s.
            transform.position += UnityEngine.Random.insideUnitSphere * Manager.shake * Manager.shakePower;
            Manager.shake -= UnityEngine.Time.deltaTime;
        }
        else
        {
            Manager.shake = 0f;
        }
        listener.transform.position = transform.position;
    }
    public void HePerdido(GameObject perdedor)
    {
        // With both targets on the loser the gap is zero, so the size becomes 9. An altura of 8
        // lowers the height floor to 1.
        personaje1 = perdedor;
        personaje2 = perdedor;
        altura = 8;

    }
}
