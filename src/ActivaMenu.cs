/*
 * Toggles the menu's play button together with the Sale and Entra animator triggers.
 * ActivaBotonesMenu enables every button in buttons and highlights one animator, and EntraTablon
 * plays the entry animation on tablon.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ActivaMenu : MonoBehaviour {
	public Animator anim;
	public UnityEngine.UI.Button[] buttons;
	public UnityEngine.UI.Button jugar;
	public Animator seleccionado;
	public GameObject tablon;
	void DesactivarTodos()
	{
		jugar.interactable = false;
		anim.SetTrigger("Sale");
	}
	void ActivarTodos()
	{
		jugar.interactable = true;
		anim.SetTrigger("Entra");
	}
	public void ActivaBotonesMenu()
	{
		StartCoroutine(ActivarBotones());
	}
	IEnumerator ActivarBotones()
	{
		// Waiting zero seconds moves the rest of this coroutine to a later frame instead of
		// running it inside the call.
		yield return new WaitForSeconds(0);
		foreach(Button a in buttons)
		{
			a.interactable = true;
		}
		seleccionado.SetTrigger("Highlighted");
	}
	public void EntraTablon()
	{
		tablon.GetComponent<Animator>().SetTrigger("Entra");
	}
}
