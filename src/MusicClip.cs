/*
 * Asset pairing an audio clip with candidate start offsets; PlayMusic assigns the clip to a
 * source, sets a start time and plays it.
 */
using UnityEngine;
using Rodaja;

[CreateAssetMenu(fileName = "Music/Clip")]
public class MusicClip : ScriptableObject {
    public AudioClip clip;
    public float[] tiemposInicio;
    public SeleccionMusica modo;
    public bool restartOnReload;
    public bool mantenPrimeraRonda;

    public void PlayMusic(AudioSource source) {
        source.clip = clip;
        
        // During the first round with mantenPrimeraRonda set, playback starts at the first offset;
        // otherwise the offset comes from Utils.Aleatorio over tiemposInicio.
        if (mantenPrimeraRonda  && UnityEngine.Object.FindObjectOfType<ManagerPartida>().primeraRonda) {
            source.time = tiemposInicio[0];
        } else { 
            source.time = Utils.Aleatorio(tiemposInicio);
        }

        source.Play();
    }
}
