using UnityEngine;
using Rodaja;
using Injustas;

public class Suena : MonoBehaviour {
    public AudioClip[] Sonido;

    // Use this for initialization
    void Start() {
        // Plays one random clip at the global sound volume. Needs an AudioSource and a non-empty
        // array.
        GetComponent<AudioSource>().PlayOneShot(Sonido[Random.Range(0, Sonido.Length)], Manager.soundVolume);
    }

    // Update is called once per frame
    void Update() {

    }
}
