/*
 * Plays the assigned clip on this AudioSource at the global volume.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SonidoBoton : MonoBehaviour
{
	public AudioClip sonido;
	
	public void Suena()
	{
		GetComponent<AudioSource>().PlayOneShot(sonido, Injustas.Manager.soundVolume);
	}
}
