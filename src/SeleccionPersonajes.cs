using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Only holds Inspector fields; Start and Update are empty.
/// </summary>
public class SeleccionPersonajes : MonoBehaviour {
	public string[] nombre;
	public Canvas lienzo;
	public int Listo;
	public Text texto1;
	public Text texto2;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
