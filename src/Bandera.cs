/*
 * Drives a flag animation through the Bandera bool, lowered at Start and raised by Baja. Reinicia
 * reloads the current scene, and Suena plays a random clip at the shared volume.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Injustas;

public class Bandera : MonoBehaviour {
	public Animator anim;
	public AudioClip[] sonidos;
	// Use this for initialization
	void Start () {
		anim.SetBool("Bandera", false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Baja()
	{
		anim.SetBool("Bandera", true);
	}
	void Reinicia()
	{
		// Time.timeScale is global and survives scene loads, so it is reset before reloading.
		Time.timeScale = 1;
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

	void Suena()
	{
		GetComponent<AudioSource>().PlayOneShot(sonidos[Random.Range(0, sonidos.Length)], Manager.soundVolume);
	}
}
