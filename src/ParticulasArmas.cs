/*
 * Spawns dust at the weapon tip and plays a hit sound when its trigger touches anything not tagged
 * "Suelo" while the match has control. Hits on "Escoba" also switch off every listed collider and
 * whiten the sprite for half a second.
 */
using UnityEngine;

public class ParticulasArmas : MonoBehaviour {

	public GameObject polvo;
	public GameObject punta;
	public AudioClip sonido;
	private ManagerPartida partida;
	private FlashSprite flash;
	public Collider2D[] Colliders;

	// Use this for initialization
	void Start () {
		partida = FindObjectOfType<ManagerPartida>();
		flash = GetComponent<FlashSprite>();
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.CompareTag("Suelo") == false && partida.control == true) {
            Instantiate(polvo, punta.transform.position, Quaternion.identity);
			GetComponent<AudioSource>().PlayOneShot(sonido, Injustas.Manager.soundVolume);
			if (other.CompareTag("Escoba")){
				// Colliders stay off and the sprite stays white until Reactiva runs 0.5 seconds
				// later.
				Invoke("Desactiva", 0);
				Invoke("Reactiva",0.5f);
			}
		}
	}

	void Desactiva() {
		for (int i=0; i<Colliders.Length;i++){
			Colliders[i].enabled =false;
		}
		flash.whiteSprite();
	}
	
	void Reactiva() {
		for (int i=0; i<Colliders.Length;i++){
			Colliders[i].enabled =true;
		}
		flash.normalSprite();
	}
}
