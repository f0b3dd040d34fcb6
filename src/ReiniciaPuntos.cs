/*
 * At start, stores a random entry of tiemposAudio in Manager.TiempoMusica; the upper bound of
 * Range is exclusive.
 */
using UnityEngine;
using Injustas;
using Rodaja;


public class ReiniciaPuntos : MonoBehaviour {
    public float[] tiemposAudio;
    
	void Start () {
        int cancion = UnityEngine.Random.Range(0, tiemposAudio.Length);

        Manager.TiempoMusica = tiemposAudio[cancion];
    }
	
	void Update () {
	
	}
}
