using UnityEngine;

public class TintaColores : MonoBehaviour {
	public Color[] colores;
	SpriteRenderer sprite;
	
	// Use this for initialization
	void Start () {
		sprite = GetComponent<SpriteRenderer>();
		// Random colour picked once at start; colores must not be empty.
		int i = Random.Range(0, colores.Length);
		
		sprite.color = colores[i];
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
