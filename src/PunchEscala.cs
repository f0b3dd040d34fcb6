using UnityEngine;

public class PunchEscala : MonoBehaviour {

    public float altura;
    public float time;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void punch()
    {
        // The punch uses the same amount, altura, on every axis.
        iTween.PunchScale(gameObject, iTween.Hash("time", time, "amount", Vector3.one * altura));
    }
}
