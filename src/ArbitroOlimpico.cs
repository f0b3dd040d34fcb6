/*
 * Moves a referee sideways in steps toward the midpoint of the two GeneraPersonajes objects found
 * in the scene. Update recomputes that midpoint and shows the speech bubble while either warning
 * flag is set in the Animator. The paso coroutine takes the steps. The public methods drive the
 * Animator flags and spawn medioPunto objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ArbitroOlimpico : MonoBehaviour
{

	private GameObject _medio;
	public SpriteRenderer bocadillo;
	public GameObject medioPunto;

	GameObject[] _personajes;

    Animator anim;
	GeneraPersonajes[] personajesAOrdenar;
    Vector3 posicionObjetivo;
	Vector3 objetivoDelPaso;
	bool andando = true;
    bool puedeAndar = true;
	public float velocidadInicial;
	public float velocidad;
    public float intervaloEntrePasos;

    void Start()
    {
		_personajes = new GameObject[2];

		anim = GetComponent<Animator>();

        personajesAOrdenar = FindObjectsOfType<GeneraPersonajes>();

		// Only the first two objects found are used. Slot 0 gets whichever has numJugador 1,
		// judged by checking index 0 alone.
		if (personajesAOrdenar[0].numJugador == 1)

		{
			_personajes [0] = personajesAOrdenar [0].gameObject;
			_personajes [1] = personajesAOrdenar [1].gameObject;
		} else
		{
			_personajes [0] = personajesAOrdenar [1].gameObject;
			_personajes [1] = personajesAOrdenar [0].gameObject;
		}

		velocidad = velocidadInicial;

		StartCoroutine (paso());
    }


    void Update()
    {
		if (_personajes == null)
		{
			Debug.Log ("_personajes null");
		}
		else if (_personajes [0] == null)
		{
			Debug.Log ("_personajes[0] null");
		}
        posicionObjetivo = (_personajes[0].transform.position + _personajes[1].transform.position) / 2;

        // Once a step ends, walking resumes only when the referee is more than 1 unit from the
        // midpoint.
        if (Vector3.Distance(transform.position, posicionObjetivo) > 1)
        {
            puedeAndar = true;
        }
		// The target is refreshed only between steps, so each step heads for a fixed x.
		if (andando == false)
		{
			objetivoDelPaso = posicionObjetivo;
		}

		if ((anim.GetBool ("AvisoIzda") == true) || (anim.GetBool ("AvisoDcha") == true))
		{
			bocadillo.enabled = true;
		} else
		{
			bocadillo.enabled = false;
		}

    }

	IEnumerator paso()
	{
		while (true)
		{
            if (puedeAndar)
            {
				andando = true;
				// Only x changes. Each frame moves at most velocidad units, and velocidad then
				// shrinks by deltaTime. With velocidadInicial 0.3 at 60 fps, a step lasts about 18
				// frames and covers at most about 2.7 units.
				transform.position = Vector3.MoveTowards(transform.position, new Vector3(objetivoDelPaso.x, transform.position.y, transform.position.z), velocidad);
				velocidad -= Time.deltaTime;
				if (velocidad <= 0)
				{
					andando = false;
					puedeAndar = false;
					velocidad = velocidadInicial;
					// After the speed is reset, the coroutine pauses between steps before
					// puedeAndar is checked again.
					yield return new WaitForSeconds(intervaloEntrePasos);
				}
			}
			yield return null;
		}
	}

	public void AvisaIzda()
    {
		anim.SetBool("AvisoIzda", true);
    }


    public void PedaleaIzda()
    {
        anim.SetBool("AvisoIzda", false);
    }


    public void Punto()
    {
        anim.SetTrigger("Punto");
		anim.SetBool("AvisoIzda", false);
        anim.SetBool("AvisoDcha", false);
    }

	public void medioIzda()
	{
		_medio = Instantiate(medioPunto, transform.position, Quaternion.identity);
		// The spawned object is sent 50 units up and 50 units right of the referee.
		_medio.GetComponent<mueveAPosicion>().posicionObjetivo = transform.position + Vector3.up * 50 + Vector3.right * 50;
	}

	public void medioDcha()
	{
		_medio = Instantiate(medioPunto, transform.position, Quaternion.identity);
		_medio.GetComponent<mueveAPosicion>().posicionObjetivo = transform.position + Vector3.up * 50 + Vector3.left * 50;
	}

	public void AvisaDcha()
    {
        anim.SetBool("AvisoDcha", true);
    }


    public void PedaleaDcha()
    {
        anim.SetBool("AvisoDcha", false);
    }
}
