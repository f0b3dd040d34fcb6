using UnityEngine;
using UnityEngine.SceneManagement;
using Injustas;
using Rodaja;

/// <summary>
/// Persistent game state: the chosen characters, difficulties and mode, and the flow (versus or
/// arcade) that decides which scene comes next.
/// </summary>
public class GameManager : UnitySingletonPersistent<GameManager>
{
    private const int RONDAS_POR_DEFECTO = 3;

    // Sin selección (el tutorial) juegan dos personajes distintos en Facil.
    public Personajes[] Jugadores = { Personajes.John, Personajes.Lianne };
    public Dificultad[] Dificultades = { Dificultad.Facil, Dificultad.Facil };
    public int numeroDeRondas = RONDAS_POR_DEFECTO;
    public bool olimpico;
    public ModoDeJuego modoDeJuego;
    public int OponentesRestantes;

    private FlujoPartida flujo = new FlujoVersus();
    private Personajes[] oponentes;

    public bool Arcade
    {
        get { return flujo.arcade; }
    }

    public void JugarVersus()
    {
        flujo = new FlujoVersus();
        SiguienteEscena();
    }

    /// <summary>
    /// Player 1 meets every other character once, in order; the last fight leaves OponentesRestantes
    /// at 0.
    /// </summary>
    public void JugarArcade()
    {
        flujo = new FlujoArcade();
        oponentes = null;
        modoDeJuego = ModoDeJuego.Normal;
        OponentesRestantes = System.Enum.GetValues(typeof(Personajes)).Length - 2;
        SiguienteEscena();
    }

    public void JugarPartida(Personajes[] jugadores, Dificultad[] dificultades)
    {
        if (Arcade)
        {
            // El primer combate fija el personaje del jugador; después sigue con el mismo.
            if (oponentes == null)
            {
                oponentes = System.Array.FindAll((Personajes[])System.Enum.GetValues(typeof(Personajes)), p => p != jugadores[0]);
            }
            else
            {
                jugadores[0] = Jugadores[0];
            }
            jugadores[1] = oponentes[oponentes.Length - 1 - OponentesRestantes];
        }
        Jugadores = jugadores;
        Dificultades = dificultades;
        numeroDeRondas = RONDAS_POR_DEFECTO;
        olimpico = modoDeJuego == ModoDeJuego.Olimpico;
        flujo.SeleccionaModoVersus(modoDeJuego);
        SiguienteEscena();
    }

    /// <summary>
    /// Called by the mode panel's buttons with the ModoDeJuego value.
    /// </summary>
    public void SeleccionaModo(int modo)
    {
        modoDeJuego = (ModoDeJuego)modo;
    }

    public void SiguienteEscena()
    {
        SceneManager.LoadScene(flujo.SiguienteEscena());
    }

    public void SiguienteArcade()
    {
        if (OponentesRestantes <= 0)
        {
            // Arcade terminado
            flujo = new FlujoVersus();
            SalirAlMenu();
            return;
        }
        OponentesRestantes--;
        RepetirArcade();
    }

    public void RepetirArcade()
    {
        flujo.Reinicia();
        SiguienteEscena();
    }

    public void JugarTutorial()
    {
        EscenaControles();
    }

    public void EscenaControles()
    {
        SceneManager.LoadScene("Controles");
    }

    public void EscenaOpciones()
    {
        SceneManager.LoadScene("Opciones");
    }

    public void EscenaCreditos()
    {
        SceneManager.LoadScene("Creditos");
    }

    public void SalirAlMenu()
    {
        SceneManager.LoadScene("Menu");
    }

    /// <summary>
    /// The music changes once the new scene's Start has run, so a match manager has already set
    /// primeraRonda.
    /// </summary>
    void OnLevelWasLoaded(int level)
    {
        Invoke("CambiaMusica", 0);
    }

    void CambiaMusica()
    {
        if (Musica.instance == null)
        {
            return;
        }
        switch (SceneManager.GetActiveScene().name)
        {
            case "escena":
            case "Caracoles":
            case "Controles":
                Musica.instance.CambiaClip(SeleccionMusica.Partida);
                break;
            case "Street":
                Musica.instance.CambiaClip(SeleccionMusica.Street);
                break;
            case "Olimpico":
                Musica.instance.CambiaClip(SeleccionMusica.Olimpico);
                break;
            default:
                Musica.instance.CambiaClip(SeleccionMusica.Menu);
                break;
        }
    }
}
