/*
 * Each frame, moves a snail horizontally at fuerza, to the right for player 1 and to the left
 * otherwise. Asusta stops it and desAsusta lets it move again. In Monociclo mode it is removed,
 * and for players other than 1 it is mirrored.
 */
using UnityEngine;

public class Caracol : MonoBehaviour
{
    public int numJugador;
    public float fuerza;
    public bool asustado;
    private Animator anim;
    void SetNumJugador(int Numero)
    {
        numJugador = Numero;
    }
    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
        if (FindObjectOfType<ManagerPartida>().Monociclo())
        {
            // Destroy takes effect at the end of the frame, so the scale line below still runs.
            Destroy(this.gameObject);
        }
        if (numJugador != 1)
        {
            transform.localScale = new Vector3(-0.8f, 0.8f, 1);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (!asustado)
        {
            // Vertical speed is set back to zero every frame while the snail is not frightened.
            GetComponent<Rigidbody2D>().velocity = new Vector2(numJugador == 1 ? fuerza : -fuerza, 0);
        }
    }
    public void Asusta()
    {
        asustado = true;
        anim.SetBool("Asustado", true);
    }
    public void desAsusta()
    {
        asustado = false;
        anim.SetBool("Asustado", false);
    }
}
