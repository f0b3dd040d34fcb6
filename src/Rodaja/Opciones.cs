/*
 * Backs the options screen. On Start the sliders take the values stored in Manager, and each
 * slider handler writes its new value back to Manager and to PlayerPrefs. The music handler also
 * forwards the volume to the Musica in the scene, and the screenshake handler previews the
 * strength by shaking its own slider and label. Other handlers set Manager.Language, play UI clips
 * at the sound volume, or ask GameManager to change scene.
 */
using Injustas;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Rodaja
{
    public class Opciones : MonoBehaviour
    {
        public Text screenshakeText;
        public AudioClip sonidoHighlight;
        public AudioClip sonidoClick;
        public AudioClip musicaCambiaVolumen;

        public Slider volumenSonido;
        public Slider volumenMusica;
        public Slider screenshake;

        /// <summary>
        /// These must be captured before any Shake runs, or shakes would centre on the zero vector.
        /// </summary>
        Vector3 originalPosition;
        Vector3 originalPositionText;

        void Start()
        {
            originalPosition = screenshake.transform.position;
            originalPositionText = screenshakeText.transform.position;

            // Assigning Slider.value invokes the slider's onValueChanged when the value changes,
            // so any handler wired there can run here as well.
            volumenSonido.value = Manager.soundVolume;
            volumenMusica.value = Manager.musicVolume;
            screenshake.value = Manager.shakePower;

        }

        void Update()
        {

        }

        public void VolumenSonido()
        {
            Debug.Log(volumenSonido.value);
            Manager.soundVolume = volumenSonido.value;
            PlayerPrefs.SetFloat("SoundVolume", volumenSonido.value);

        }

        public void VolumenMusica()
        {
            Debug.Log(volumenMusica.value);
            Manager.musicVolume = volumenMusica.value;
            PlayerPrefs.SetFloat("MusicVolume", volumenMusica.value);


            // Needs a Musica in the loaded scenes; the persistent one kept by Musica.Start fills
            // that role.
            FindObjectOfType<Musica>().Volume(volumenMusica.value);

        }

        public void Screenshake()
        {
            Debug.Log(screenshake.value);
            Manager.shakePower = screenshake.value;
            PlayerPrefs.SetFloat("Screenshake", screenshake.value);

            // Each call starts its own coroutine. Calls made while a shake is running overlap, and
            // each one writes the positions every frame until it ends.
            StartCoroutine(Shake(screenshake.value));
        }

        /// <summary>
        /// Shakes the slider and its label together for about `strength` seconds, with an offset of
        /// up to strength*5 units. For example, strength 0.5 lasts about half a second with up to
        /// 2.5 units of offset. Every shake is around the positions they had at Start, and each
        /// puts them back there when it ends.
        /// </summary>
        IEnumerator Shake(float strength)
        {
            // A strength of 0 or less skips the loop and only restores the rest positions.
            while (strength > 0)
            {
                // insideUnitSphere also offsets z, and the same vector is added to both, so the
                // slider and label stay aligned.
                Vector3 random = Random.insideUnitSphere * strength * 5;

                screenshake.transform.position = originalPosition + random;
                screenshakeText.transform.position = originalPositionText + random;

                // Subtracting deltaTime counts down in real seconds, whatever the frame rate.
                strength -= Time.deltaTime;
                yield return null;
            }
            screenshake.transform.position = originalPosition;
            screenshakeText.transform.position = originalPositionText;

        }

        public void ComoJugar()
        {
            GameManager.Instance.EscenaControles();

        }

        public void Atras()
        {
            GameManager.Instance.SalirAlMenu();
        }

        public void Spanish()
        {
            // This only sets Manager.Language; nothing here writes it to PlayerPrefs.
            Manager.Language = "es";
        }

        public void English()
        {
            Manager.Language = "en";
        }

        public void French()
        {
            Manager.Language = "fr";
        }

        public void SonidoHighlight()
        {
            // This and the other sound handlers need an AudioSource on this same object.
            GetComponent<AudioSource>().PlayOneShot(sonidoHighlight, Manager.soundVolume);
        }

        public void SonidoClick()
        {
            GetComponent<AudioSource>().PlayOneShot(sonidoClick, Manager.soundVolume);
        }

        public void MusicaCambia()
        {
            GetComponent<AudioSource>().PlayOneShot(musicaCambiaVolumen, Manager.soundVolume);
        }

        public void Creditos()
        {
            GameManager.Instance.EscenaCreditos();
        }
    }


}
