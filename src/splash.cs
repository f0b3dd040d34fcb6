using UnityEngine;
using UnityEngine.SceneManagement;


public class splash : MonoBehaviour {
    public string EscenaSiguiente;
    AsyncOperation async;

    // Use this for initialization
    void Start () {
        async = SceneManager.LoadSceneAsync(EscenaSiguiente);
        // Loads in the background but holds activation until Cargar allows it.
        async.allowSceneActivation = false;
    }
	
    void Cargar() {
        async.allowSceneActivation = true;
    }

    // Update is called once per frame
    void Update () {
	}
}
