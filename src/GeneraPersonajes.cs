/*
 * Spawns one player's character in Awake, sends the player number to its parts and registers it
 * with the match manager.
 */
using UnityEngine;

public class GeneraPersonajes : MonoBehaviour {
    void Awake()
    {
        if (numJugador == 2)
        {
            dcha = 1f;
        }
        else
        {
            dcha = -1f;
        }

        // Any number other than 2 gives dcha -1, so player 1 spawns at a negative integer x and
        // player 2 at the mirrored positive x.
        per = Instantiate(personajes[(int)GameManager.Instance.Jugadores[numJugador - 1]], new Vector3(Random.Range(minimoH, maximoH) * dcha, 5f, 0), Quaternion.identity);
        per.BroadcastMessage("SetNumJugador", numJugador);

        FindObjectOfType<ManagerPartida>().Inicializa(per);
    }

    public int numJugador;
    private float dcha;
    public int minimoH;
    public int maximoH;
    public GameObject[] personajes;
    private GameObject per;
}
