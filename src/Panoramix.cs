/*
 * Keeps the Animator frozen until ManagerPartida.control is on and the two objects come close
 * enough, then lets it run.
 */
using UnityEngine;

public class Panoramix : MonoBehaviour
{
    public GameObject uno, otro;
    private float huno, hotro;
    public float log;
    public Animator anim;
    public bool dale;
    private ManagerPartida partida;

    void Start()
    {
        partida = FindObjectOfType<ManagerPartida>();
        anim.speed = 0;
        dale = false;
    }
    void Update()
    {
        huno = uno.transform.position.x;
        hotro = otro.transform.position.x;
        // log grows as the objects close in. With recorderStopTime 5 and the objects 18 units
        // apart, log is 5-(18-15)=2, which starts the animation.
        log = anim.recorderStopTime - (Mathf.Abs(huno - hotro) - 15);
        if (partida.control)
        {
            if (log >= 0)
            {
                // dale is never reset, so the speed stays at 1 from then on.
                dale = true;
            }
            

            if (dale)
            {
                anim.speed = 1;

            }
        }
    }
}
