using UnityEngine;
using UnityEngine.UI;

public class ScaleInOut : MonoBehaviour {
	public float cantidad;
	public float tiempo;
	// Use this for initialization
	void Start () {
		Escala();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void Escala()
	{
		// oncomplete calls Escala again, so the tween repeats indefinitely. Passes alternate
		// between multiplying the scale by cantidad and dividing it back.
		iTween.ScaleBy(this.gameObject, iTween.Hash("amount", cantidad, "time", tiempo, "easetype", iTween.EaseType.easeInOutCirc, "oncomplete", "Escala"));
		cantidad = 1 / cantidad;
	}
}
