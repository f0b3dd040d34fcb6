/*
 * Reports a broom hit on this head to ManagerPartida. The head's layer picks the index: 1 for
 * layer Personaje2 and 0 for any other layer.
 */
using UnityEngine;


public class Cabeza : MonoBehaviour {

	private ManagerPartida partida;
	public void Start()
	{
		partida = FindObjectOfType<ManagerPartida>();
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.CompareTag("Escoba"))
		{
			if (gameObject.layer.Equals(LayerMask.NameToLayer("Personaje2")))
			{
				partida.RecibeGolpeEnCabeza(1);
			}
			else
			{
				partida.RecibeGolpeEnCabeza(0);
			}
		}
	}
}
