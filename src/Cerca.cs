using UnityEngine;
using Injustas;

public class Cerca : MonoBehaviour {

    // Use this for initialization
    public Animator anim;
    public GameObject uno;
    public GameObject otro;
    private ManagerPartida partida;
    void Start () {
        partida = FindObjectOfType<ManagerPartida>();
	}
	
	// Update is called once per frame
	public float distanciaPanoramica = 12;
	void Update () {
		// The close-up shows only after the countdown ends and while players lack control.
		anim.SetBool("Cerca", (!partida.control) && (!Manager.principio));
	}
}
