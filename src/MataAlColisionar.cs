/*
 * Handles a fighter's 2D trigger contacts. When a ManagerTutorial is in the scene it reports
 * tutorial events; otherwise it sorts contacts by collider tag into broom hits, floor falls and
 * chicken hits, and treats any other contact as a bounce against the opponent. Start finds the
 * scene managers and picks the player number from the layer. Update advances a timer that spaces
 * out repeat bounces. When ManagerPartida reports enPartida false after a hit or fall, the camera,
 * animator and crowd are told and control is switched off.
 */
using UnityEngine;
public class MataAlColisionar : MonoBehaviour
{
    Rigidbody2D otro;
    public int numJugador;
    Camara cam;
    public Animator anim;
    ManagerPartida partida;
    ManagerTutorial tutorial;
    public GameObject sol;
    GameObject arbitro;
    AudioClips audioClips; 
    Publico publico;
    /// <summary>
    /// Seconds since the last bounce. Reset to 0 by each bounce; the tutorial needs over 0.1 and a
    /// match over 0.3 before another bounce.
    /// </summary>
    float tiempoDesdeCabezazo;
    // Use this for initialization
    void Start()
    {
        partida = FindObjectOfType<ManagerPartida>();
        tutorial = FindObjectOfType<ManagerTutorial>();
        cam = FindObjectOfType<Camara>();
        audioClips = FindObjectOfType<AudioClips>();

        // Layer "Personaje2" makes this player 2 and any other layer player 1. Managers get
        // numJugador - 1 as a 0-based index.
        if (this.gameObject.layer.Equals(LayerMask.NameToLayer("Personaje2")))
        {
            numJugador = 2;
        }
        else
        {
            numJugador = 1;
        }
        publico = FindObjectOfType<Publico>();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (tutorial != null)
        {
            if (other.CompareTag("Escoba"))
            {
                tutorial.ArmaHecho();
            }
            else if(other.CompareTag("Suelo") && tiempoDesdeCabezazo > 0.1f)
            {
                tutorial.CaeAlSuelo(0);
            }
            else if (partida.control && tiempoDesdeCabezazo > 0.1f)
            {
                Porrazo(other);

                tiempoDesdeCabezazo = 0;
                // PedaleoHecho is reported only during tutorial parts 1 and 3.
                if (tutorial.parteDelTutorial == 1 || tutorial.parteDelTutorial == 3)
                {
                    tutorial.PedaleoHecho();
                }
            }

            // Runs for every tutorial contact, including broom and floor.
            Injustas.Manager.shake = 0.2f;

        }
        else
        {
		
            if (other.CompareTag("Escoba"))
            {
                GolpeConEscoba(other);
            }
            else if (other.CompareTag("Suelo"))
            {
                if (partida.control)
                {
                    partida.CaeAlSuelo(numJugador - 1);
					GetComponent<AudioSource>().PlayOneShot(audioClips.caida[Random.Range(0, audioClips.caida.Length)], Injustas.Manager.soundVolume);
					GetComponent<AudioSource>().PlayOneShot(audioClips.publicoSuelo, Injustas.Manager.soundVolume);
					
                    // Checked after CaeAlSuelo, so the manager's updated state decides whether
                    // this fall ended the match.
                    if (!partida.enPartida)
                    {
                        cam.HePerdido(this.gameObject);
                        anim.SetBool("Pierde", true);
                        if (publico != null)
                        {
                            publico.Fin();
                        }
                        // Broom, floor and bounce contacts all check control, so they stop
                        // counting from here.
                        partida.control = false;
                    }
                    Injustas.Manager.shake = 0.7f;
                }
            }
            else if (other.CompareTag("Gallinas"))
            {
                GolpeConGallina(other);
            }
            else if (partida.control)
            {
                if(tiempoDesdeCabezazo > 0.3f)
                {
                    Porrazo(other);
                    tiempoDesdeCabezazo = 0;
                }
            }

            

        }
    }

    private void Porrazo(Collider2D other)
    {
        otro = other.gameObject.transform.root.gameObject.GetComponentInChildren<Rigidbody2D>();
        // Fixed push of 16 away from the other root, with vertical speed zeroed. For example, this
        // at x=2 and the other at x=5 gives -16, to the left.
        GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Sign(transform.root.transform.position.x - other.transform.root.transform.position.x) * (16), 0);
        
        // Only player 1 plays the kiss sound; the crowd clip plays at half volume.
        if (numJugador == 1)
        {
			
			GetComponent<AudioSource>().PlayOneShot(audioClips.beso, Injustas.Manager.soundVolume);
			GetComponent<AudioSource>().PlayOneShot(audioClips.publicoBeso, Injustas.Manager.soundVolume/2);
			
            if (publico != null)
            {
                publico.Amor();
            }
        }
    }

    private void GolpeConEscoba(Collider2D other)
    {
        if (partida.control)
        {
            partida.RecibeGolpeEnPecho(numJugador - 1);

            otro = other.gameObject.transform.root.gameObject.GetComponentInChildren<Rigidbody2D>();
            // Speed = 1.2 × max(|other vx|, |own vx|, 10). For example, other 15 and own 4 gives
            // 18; slow contacts still get 12.
            GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Sign(transform.root.transform.position.x - other.transform.root.transform.position.x) * (Mathf.Max(Mathf.Abs(otro.velocity.x), Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x), 10) * 1.2f), 0);
            GetComponent<Rigidbody2D>().angularVelocity = 0;
            // Own vx is already the new knockback speed here. Spin is min(smaller speed × 200,
            // 2000), signed against the push: other 15, own 18 gives 3000, capped to 2000.
            GetComponent<Rigidbody2D>().angularVelocity = Mathf.Sign(transform.root.transform.position.x - other.transform.root.transform.position.x) * (-Mathf.Min(Mathf.Min(Mathf.Abs(otro.velocity.x) , Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x))*200,2000));
            
            GetComponent<AudioSource>().PlayOneShot(audioClips.palazo, Injustas.Manager.soundVolume);
			GetComponent<AudioSource>().PlayOneShot(audioClips.publicoPalazo, Injustas.Manager.soundVolume);	
            if (!partida.enPartida)
            {
                cam.HePerdido(this.gameObject);
                anim.SetBool("Pierde", true);
                // Invoke uses the method name, so renaming InstanciaArbitro silently stops the
                // spawn.
                Invoke("InstanciaArbitro", 0.5f);
                if (publico != null)
                {
                    publico.Fin();
                }
                partida.control = false;
            }
            Injustas.Manager.shake = 0.7f;
        }
    }

    private void InstanciaArbitro()
    {
        // Spawns at this fighter's x, height 2; player 1 gets a negative x scale to mirror it.
        arbitro = Instantiate(sol, new Vector3(transform.position.x, 2f, 0), Quaternion.identity);
        if (numJugador == 1)
        {
            arbitro.transform.localScale = new Vector3(-0.8f, 0.8f, 0.8f);
        }
        else
        {
            arbitro.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        }
    }

    private void GolpeConGallina(Collider2D other)
    {
        // Counted even when control is off; player 1 spins +800, player 2 -800.
        partida.RecibeGolpeConGallina(numJugador - 1);

        if(numJugador == 1)
        {
            GetComponent<Rigidbody2D>().angularVelocity = 800;
        }
        else
        {
            GetComponent<Rigidbody2D>().angularVelocity = -800;
        }
        if (publico != null)
        {
            publico.Amor();
        }
    }


    // Update is called once per frame
    void Update()
    {
        tiempoDesdeCabezazo += Time.deltaTime;
    }
}
