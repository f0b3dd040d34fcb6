/*
 * Plays an iTween position punch on this object to the right, to the left or downward, scaled by
 * altura and lasting time seconds.
 */
using UnityEngine;

public class LrPunchPos : MonoBehaviour {
	public float altura;
	public float time;
	
	public void Derecha() {
		iTween.PunchPosition(gameObject, iTween.Hash("time", time, "amount", Vector3.right * altura));
	}

	public void Izquierda() {
		iTween.PunchPosition(gameObject, iTween.Hash("time", time, "amount", Vector3.left * altura));
	}

	public void Seleccionado() {
		iTween.PunchPosition(gameObject, iTween.Hash("time", time, "amount", Vector3.down * altura));
	}
}
