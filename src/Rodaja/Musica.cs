/*
 * Keeps one persistent music player across scenes. The first Musica to start claims instance and
 * survives scene loads, and later copies destroy themselves. CambiaClip switches tracks by
 * SeleccionMusica, and Volume and PausaMusica act on the same AudioSource.
 */
using UnityEngine;
using Injustas;

namespace Rodaja
{
    public class Musica : MonoBehaviour
    {
        public static Musica instance;

        private AudioSource audioSource;

        public MusicClip[] clips;
        public bool playing = false;



        void Start()
        {
            if (instance == null)
            {
                instance = this;
            }
            else if (instance != this)
            {
                Destroy(gameObject);
                // Returning here keeps the duplicate from playing over the kept player.
                return;
            }

            audioSource = GetComponent<AudioSource>();

            audioSource.Play();

            audioSource.volume = Manager.musicVolume;
            DontDestroyOnLoad(gameObject);
        }


        public void CambiaClip(SeleccionMusica seleccion)
        {
            // The AudioSource is fetched again, so this works even before Start has cached it.
            audioSource = GetComponent<AudioSource>();
            transform.position = new Vector3(0, 0, 0);
            // Falls back to clips[0] when no entry's modo matches; the first match wins.
            var clipSeleccionado = clips[0];
            foreach (MusicClip c in clips)
            {
                if (c.modo == seleccion)
                {
                    clipSeleccionado = c;
                    break;
                }
            }

            // A track that is already loaded keeps playing uninterrupted unless restartOnReload is
            // set.
            if (clipSeleccionado.restartOnReload || clipSeleccionado.clip != audioSource.clip)
            {
                clipSeleccionado.PlayMusic(audioSource);

            }
        }

       

        internal void Volume(float vol)
        {
            audioSource.volume = vol;
        }

        public void PausaMusica()
        {
            audioSource.Pause();
        }
    }
}
