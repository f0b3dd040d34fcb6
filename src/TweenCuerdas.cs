using UnityEngine;

public class TweenCuerdas : MonoBehaviour {
	public float altura;
	public float time;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.CompareTag("Player")) {
			punch();
		}
	}
	
	public void punch() {
		// Punches only along x, by altura, over time seconds; also fires when "Player" enters.
		iTween.PunchScale(gameObject, iTween.Hash("time", time, "amount", new Vector3(1, 0, 0) * altura));
	}
}
