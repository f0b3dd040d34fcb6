/*
 * Crowd animation: 0.1 s after start it fires "Amor" and repeats every 6 s while celebraConAmor is
 * set. Otherwise it fires "Fin" once if celebraConFin is set.
 */
using UnityEngine;

public class PublicoFeliz : MonoBehaviour
{
    public bool celebraConFin;
    public bool celebraConAmor;

    // Use this for initialization
    void Start()
    {
        Invoke("Celebrar", 0.1f);
    }

    void Celebrar()
    {
        if (celebraConAmor)
        {
            GetComponent<Animator>().SetTrigger("Amor");
            Invoke("Celebrar", 6.0f);
        }
        else if (celebraConFin)
        {
            GetComponent<Animator>().SetTrigger("Fin");
        }
    }
}
