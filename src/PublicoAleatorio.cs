using UnityEngine;

public class PublicoAleatorio : MonoBehaviour {

    Animator anim;
	// Use this for initialization
	void Start () {

        anim = GetComponent<Animator>();
        // Gives whole seconds from 3 to 9; Bebe keeps rescheduling itself.
        Invoke("Bebe", Random.Range(3, 10));
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void Bebe()
    {
        anim.SetTrigger("Bebe");
        Invoke("Bebe", Random.Range(3, 10));
    }
}
