using UnityEngine;

public class GenPersPostPartida : MonoBehaviour {

    // Prefab del personaje
    public GameObject PersPost;

    GameObject personaje;

    public GameObject Donde;

    public int NumeroJugador;
	// Use this for initialization
	void Start () {
        // The character is placed at the Donde marker and told which side it belongs to through a
        // Lado message.
        personaje = Instantiate(PersPost, Donde.transform.position, Quaternion.identity);
        personaje.SendMessage("Lado", NumeroJugador);
        // Parented to the scene root so it lives with the whole screen hierarchy.
        personaje.transform.SetParent(gameObject.transform.root);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
