/*
 * Handles main menu button events. Each action plays the enter clip (or salirMenu for Salir)
 * through the AudioSource on this same object at Manager.soundVolume, then asks
 * GameManager.Instance for the matching mode or scene. Highlight handlers play a voice clip for
 * the focused item. SonidoBanderola and SonidoCartelMadera play clips for other menu events. Only
 * the Jugar highlight is gated by primeraVez.
 */
using UnityEngine;
using Injustas;


public class MenuPrincipal : MonoBehaviour {


    /// <summary>
    /// Set to true in Start; the first HighlightJugar call only clears it, so the jugar clip is
    /// heard from the second highlight onwards.
    /// </summary>
    private bool primeraVez;
    public AudioClip banderola;
    public AudioClip comoJugar;
    public AudioClip creditos;
    public AudioClip enter;
    public AudioClip jugar;
    public AudioClip opciones;
    public AudioClip salir;
    public AudioClip entraCartel;
    public AudioClip salirMenu;

    private void Start()
    {
        primeraVez = true;
    }



    public void Tutorial()
    {
        // Every handler fetches the AudioSource with GetComponent, so one must sit on this same
        // object.
        GetComponent<AudioSource>().PlayOneShot(enter, Manager.soundVolume);
        GameManager.Instance.JugarTutorial();
    }

    public void Jugar()
    {
        GetComponent<AudioSource>().PlayOneShot(enter, Manager.soundVolume);
        GameManager.Instance.JugarArcade();
    }

    public void Versus()
    {
        GetComponent<AudioSource>().PlayOneShot(enter, Manager.soundVolume);
        GameManager.Instance.JugarVersus();
    }

    public void Controles()
    {
        GetComponent<AudioSource>().PlayOneShot(enter, Manager.soundVolume);
        GameManager.Instance.EscenaControles();

    }

    public void Opciones()
    {
        GetComponent<AudioSource>().PlayOneShot(enter, Manager.soundVolume);
        GameManager.Instance.EscenaOpciones();

    }


    public void Creditos()
    {
        GetComponent<AudioSource>().PlayOneShot(enter, Manager.soundVolume);
        GameManager.Instance.EscenaCreditos();
    }

    /// <summary>
    /// Opens the same EscenaControles scene as Controles.
    /// </summary>
    public void ComoJugar()
    {
        GetComponent<AudioSource>().PlayOneShot(enter, Manager.soundVolume);
        GameManager.Instance.EscenaControles();

    }

    public void Salir()
    {
        GetComponent<AudioSource>().PlayOneShot(salirMenu, Manager.soundVolume);
        // Application.Quit does nothing inside the Unity editor, so there only the log line below
        // shows.
        Application.Quit();
        Debug.Log("Salir");
    }


    public void HighlightJugar()
    {
        if (!primeraVez)
            GetComponent<AudioSource>().PlayOneShot(jugar, Manager.soundVolume);
        else
        {
            primeraVez = false;
        }
    }

    public void HighlightOpciones()
    {
        GetComponent<AudioSource>().PlayOneShot(opciones, Manager.soundVolume);
    }


    public void HighlightCreditos()
    {
        GetComponent<AudioSource>().PlayOneShot(creditos, Manager.soundVolume);
    }

    public void HighlightComoJugar()
    {
        GetComponent<AudioSource>().PlayOneShot(comoJugar, Manager.soundVolume);
    }

    public void HighlightSalir()
    {
        GetComponent<AudioSource>().PlayOneShot(salir, Manager.soundVolume);
    }

    public void SonidoBanderola()
    {
        GetComponent<AudioSource>().PlayOneShot(banderola, Manager.soundVolume);
    }

    public void SonidoCartelMadera()
    {
        GetComponent<AudioSource>().PlayOneShot(entraCartel, Manager.soundVolume);
    }
}
