using UnityEngine;

public class TintarAleatorio : MonoBehaviour {
	public Color[] colores;
	private SpriteRenderer rend;
	private int aleatorio;
	
	// Use this for initialization
	void Start () {
		rend = GetComponent<SpriteRenderer>();
		
		// The index runs from 0 to Length - 1, so colores needs at least one entry.
		aleatorio = Random.Range(0, colores.Length);
		rend.color = colores[aleatorio];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
