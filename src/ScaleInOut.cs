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
		// oncomplete calls Escala again, so the tween repeats indefinitely. Each pass multiplies
		// the current scale by cantidad.
		iTween.ScaleBy(this.gameObject, iTween.Hash("amount", cantidad, "time", tiempo, "easetype", iTween.EaseType.easeInOutCirc, "oncomplete", "Escala"));
	}
}
