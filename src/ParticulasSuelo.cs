/*
 * Spawns particles at the first contact point of a collision and parents them to this object, so
 * they move with it.
 */
using UnityEngine;

public class ParticulasSuelo : MonoBehaviour {
	private GameObject particulas;
	public GameObject polvo;
	public GameObject porrazo;
	private ManagerPartida partida;
	
	// Use this for initialization
	void Start () {
		partida = FindObjectOfType<ManagerPartida>();
	}
	
	void OnCollisionEnter2D(Collision2D other) { 
		GameObject other1= other.gameObject;
		if (other1.CompareTag("Suelo")) {
			// Only rightward speed of 0.1 or more counts, so moving left or standing still leaves
			// no dust.
			if(GetComponent<Rigidbody2D>().velocity.x>=0.1){
				particulas = Instantiate(polvo, new Vector3 (other.contacts[0].point.x,other.contacts[0].point.y,-0.1f), Quaternion.identity);
		    	particulas.transform.parent = transform;
			}
		}else if(other1.CompareTag("Player") && partida.control == true){ 
			// Player hits are ignored while the match has no control.
			particulas = Instantiate(porrazo, new Vector3 (other.contacts[0].point.x,other.contacts[0].point.y,-0.1f), Quaternion.identity);
		    particulas.transform.parent = transform;
		}
	}

	void Corazones() {
	}
}
