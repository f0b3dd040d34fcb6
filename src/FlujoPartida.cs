/*
 * Sequences scenes. escenasPartida is a queue of scene names consumed by SiguienteEscena, and
 * inicial is returned whenever the queue is empty. Subclass constructors create the queue and set
 * inicial; SeleccionaModoVersus then appends the mode's scene and the post-match scene.
 */
using UnityEngine;
using System.Collections.Generic;
using Injustas;

public abstract class FlujoPartida
{
    public bool arcade;
    protected string modoVersus;
    protected Queue<string> escenasPartida;

    protected const string POST_PARTIDA = "PostPartida";
    protected const string MENU = "Menu";
    protected const string SELECCION = "Seleccion";
    protected const string SELECCION_ARCADE = "SeleccionArcade";
    protected const string REPITE_VERSUS = "RepiteVersus";
    public string inicial;

    public string SiguienteEscena()
    {
        if(escenasPartida.Count > 0)
        {
            // Example for versus: [Seleccion] plus Callejero becomes [Seleccion, Street,
            // PostPartida]. Calls return those three in order, then Seleccion on every later call.
            return escenasPartida.Dequeue();
        }
        else
        {
            return inicial;
        }
    }

    public void Reinicia()
    {
        // Drops any pending scenes and starts again from inicial.
        escenasPartida.Clear();
        escenasPartida.Enqueue(inicial);
    }

    public void SeleccionaModoVersus(ModoDeJuego modo)
    {
        switch (modo)
        {
            case ModoDeJuego.Olimpico:
                modoVersus = "Olimpico";
                break;
            case ModoDeJuego.Callejero:
                modoVersus = "Street";
                break;
            case ModoDeJuego.Caracoles:
                modoVersus = "Caracoles";
                break;
            // Any mode not listed falls back to the scene name "escena".
            default:
                modoVersus = "escena";
                break;
        }
        escenasPartida.Enqueue(modoVersus);
        escenasPartida.Enqueue(POST_PARTIDA);
    }
}
