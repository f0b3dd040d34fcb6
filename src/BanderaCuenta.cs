/*
 * Raises a flag when the match gives players control. Start lowers it and starts a coroutine that
 * polls ManagerPartida.control. Sube then sets the Bandera bool and plays the YA clip.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Injustas;

public class BanderaCuenta : MonoBehaviour {

	// Use this for initialization
	public Animator anim;
	public AudioClip YA;
	private ManagerPartida partida;
	void Start () {
			anim.SetBool("Bandera", false);
			partida = FindObjectOfType<ManagerPartida>();
			StartCoroutine(EsperaParaSubir());
	}

	IEnumerator EsperaParaSubir()
	{
			while (!partida.control)
			{
				// Each check waits one frame, so the flag rises on the first frame that control is
				// seen as true.
				yield return null;
			}
			Sube();
	}

	void Sube () {
		if (anim != null)
		{
			anim.SetBool("Bandera", true);
		}
		GetComponent<AudioSource>().PlayOneShot(YA, Manager.soundVolume);
	}
}
