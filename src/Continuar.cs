using UnityEngine;
using UnityEngine.SceneManagement;

public class Continuar : MonoBehaviour {
    public string Escena;
    public float tiempo;
    public bool auto;
	// Use this for initialization
	void Start () {
        tiempo = 0;
	}
	
	// Update is called once per frame
	void Update () {
        tiempo += Time.deltaTime;
        // Input is ignored for the first 2 seconds so a held key does not skip at once.
        if (((tiempo >= 2) && (Input.anyKey)))
        {
            SceneManager.LoadScene(Escena);
        }
        // When auto is set, moves on without input after 15 seconds.
        if (auto && (tiempo >= 15))
        {
            SceneManager.LoadScene(Escena);
        }
	}
}
