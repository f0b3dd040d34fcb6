/*
 * Collects the child Animators, then shuffles the children by random pairwise swaps of both
 * position and sibling order, which sets draw order. Amor and Fin fire the same trigger on every
 * collected Animator.
 */
using UnityEngine;

public class Publico : MonoBehaviour
{
	Animator[] publico;
    // Use this for initialization
    void Start ()
    {
		publico = GetComponentsInChildren<Animator> ();

		BarajaPublico ();
    }

	void BarajaPublico()
	{
		int numeroDeElementos = transform.childCount;
		// There are 50 swap attempts with random indices, and a pair with equal indices is
		// skipped.
		for (int i=0; i<50; i++)
		{
			int aa = Random.Range (0, numeroDeElementos);
			int bb = Random.Range (0, numeroDeElementos);
			if (aa != bb)
			{
				Intercambia (aa, bb);
			}
		}

	}

	// Intercambia dos personajes de la misma capa de scroll
	void Intercambia(int aa,int bb)
	{
		// Intercambiamos la posicion
		Vector3 tempPos;

		tempPos = transform.GetChild (aa).position;
		transform.GetChild (aa).position = transform.GetChild (bb).position;
		transform.GetChild (bb).position = tempPos;
		// Intercambiamos el pintado

        if (aa < bb)
        {
            // Example with aa=1, bb=4: child 4 moves to index 1, pushing the old child 1 to index
            // 2. That child, now at aa+1, then moves to index 4, leaving every other child in
            // place.
            transform.GetChild(bb).SetSiblingIndex(aa);
            transform.GetChild(aa + 1).SetSiblingIndex(bb);
        }
        else
        {
            transform.GetChild(aa).SetSiblingIndex(bb);
            transform.GetChild(bb + 1).SetSiblingIndex(aa);
        }
    }

    // Update is called once per frame
    void Update ()
    {
		
	}

	public void Amor()
	{
		foreach (Animator an in publico)
		{
			an.SetTrigger ("Amor");
		}
	}

	public void Fin()
	{
		foreach (Animator an in publico)
		{
			an.SetTrigger ("Fin");
		}
	}
}
