using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using Injustas;

public class ControlPantallaSeleccion : MonoBehaviour {

    public Animator central;  
    public Animator modo;
    /// <summary>
    /// Variable que indica si un jugador ha pulsado
    /// </summary>
    private bool[] ready;

    /// <summary>
    /// Variable para el texto de dificultad
    /// </summary>
    public TextoDificultad[] textoJugador;
    /// <summary>
    /// Variable para guardar el select de la plantilla
    /// </summary>
    public Image[] selector;
    /// <summary>
    /// Variable para guardar las posiciones de los select
    /// </summary>
    public Transform[] posiciones;
    /// <summary>
    /// Variables que guarda los personajes seleccionados donde el indice uno es el que selecciona el Jugador 1
    /// y viceversa
    /// </summary>
    private Personajes[] jugadores;
    /// <summary>
    /// Variable que guarda la dificultad del personaje seleccionado
    /// </summary>
    private Dificultad[] dificultades;
    /// <summary>
    /// Contiene el numero de personajes que tiene cada fila de la seleccion, en este caso son 4
    /// </summary>
    private const int ANCHO_FILA = 4;

    /// <summary>
    /// Created lazily with two different random characters from 0 to 7; the loop rerolls player 2
    /// until it differs from player 1.
    /// </summary>
    public Personajes[] Jugadores
    {
        get {
            if (jugadores == null)
            {
                jugadores = new Personajes[2];
                jugadores[0] = (Personajes)UnityEngine.Random.Range(0, 8);
                do
                {
                    jugadores[1] = (Personajes)UnityEngine.Random.Range(0, 8);

                } while (jugadores[0] == jugadores[1]);
            }
            return jugadores;
        }
    }
    /// <summary>
    /// Both players start on Facil.
    /// </summary>
    public Dificultad[] Dificultades
    {
        get {
            if (dificultades == null)
            {
                dificultades = new Dificultad[2];
                dificultades[0] = Dificultad.Facil;
                dificultades[1] = Dificultad.Facil;
            }
            return dificultades;
        }
    }

    void Start()
    {
        Dificultades[0] = Dificultad.Facil;
        Dificultades[1] = Dificultad.Facil;
        ready = new bool[2];

        central.SetBool("Open", false);
    }
    /// <summary>
    /// Cuando se pulsa al boton atras, en pantalla de seleccion de personaje
    /// Carga la escena la del menu inical
    /// </summary>
    public void AtrasClick()
    {
        SceneManager.LoadScene("Menu");
    }
    /// <summary>
    /// Cuando se pulsa en la siguiente flecha, seleciona el siguiente personaje
    /// de la fila y mueve el selector
    /// </summary>
    /// <param name="numeroJugador"></param>
    public void PersonajeSiguiente(int numeroJugador)
    {
        // Moves right within the row of 4 and wraps around. For example, 3 becomes 0 and 6 becomes
        // 7. The loop skips the other player's character, so both can never hold the same one.
        do
        {
            int actual = (int)Jugadores[numeroJugador - 1];
            actual = ANCHO_FILA * (actual / ANCHO_FILA) + (actual + 1) % ANCHO_FILA;
            Jugadores[numeroJugador - 1] = (Personajes)actual;

        } while (Jugadores[0] == Jugadores[1]);//no permite que se elija el mismo personaje

        ActualizaSelectorPersonaje(numeroJugador);
    }

    /// <summary>
    /// Cuando se pulsa en la anterior flecha, seleciona el anteior personaje
    /// de la fila y mueve el selector
    /// </summary>
    /// <param name="numeroJugador"></param>
    public void PersonajeAnterior(int numeroJugador)
    {
        do
        {
            var actual = (int)Jugadores[numeroJugador - 1];
            actual = ANCHO_FILA * (actual / ANCHO_FILA) + (ANCHO_FILA + actual - 1) % ANCHO_FILA;
            Jugadores[numeroJugador - 1] = (Personajes)actual;

        } while (Jugadores[0] == Jugadores[1]);

        ActualizaSelectorPersonaje(numeroJugador);

    }

    /// <summary>
    /// Cuando se pulsa en la flecha de segunda fila, te pone en el personaje de la otra fila y 
    /// mueve el selector
    /// </summary>
    /// <param name="numeroJugador"></param>
    public void PersonajeOtraFila(int numeroJugador)
    {

        int actual = (int)Jugadores[numeroJugador - 1];
        actual = ((actual + ANCHO_FILA) % (2 * ANCHO_FILA));
        Jugadores[numeroJugador - 1] = (Personajes)actual;

        ActualizaSelectorPersonaje(numeroJugador);

        // If the other player already has that spot, it moves one to the right so the characters
        // stay different.
        if (Jugadores[0] == Jugadores[1])
        {
            PersonajeSiguiente(numeroJugador);
        }
    }

    /// <summary>
    /// Actualiza la posicion del personaje seleccionado
    /// </summary>
    /// <param name="numeroJugador"></param>
    void ActualizaSelectorPersonaje(int numeroJugador)
    {
        // posiciones is indexed by the character value, so it needs at least 8 entries.
        selector[numeroJugador - 1].transform.position = posiciones[(int)Jugadores[numeroJugador - 1]].position;
    }

    /// <summary>
    /// Cuando se pulsa en la flecha derecha, te pone en la siguiente dificultad
    /// y actualiza su texto
    /// </summary>
    /// <param name="numeroJugador"></param>
    public void DificultadSiguiente(int numeroJugador)
    {
        // Values from 1 to 4 are cycled; 5 or more wraps back to Facil.
        Dificultades[numeroJugador - 1]+=1;
 
        if ((int)Dificultades[numeroJugador - 1] >= 5)
        {
            Dificultades[numeroJugador - 1] = Dificultad.Facil;
        }
          
            ActualizarTextoDificultad(numeroJugador);
        
       
    }

    /// <summary>
    /// Cuando se pulsa en la flecha izquierda, te pone en la anterior dificultad
    /// y actualiza su texto
    /// </summary>
    /// <param name="numeroJugador"></param>
    public void DificultadAnterior(int numeroJugador)
    {
        // Reaching 0 or below wraps to Original, so the value never drops under 1.
        Dificultades[numeroJugador - 1]-=1;

        if ((int)Dificultades[numeroJugador - 1] <=0)
        {
            Dificultades[numeroJugador - 1] = Dificultad.Original;
        }
        
            ActualizarTextoDificultad(numeroJugador);
        
    }
    /// <summary>
    /// Actualiza el texto de la dificultad por cada personaje
    /// </summary>
    /// <param name="numeroJugador"></param>
    public void ActualizarTextoDificultad(int numeroJugador)
    {
        // Shows the number of the difficulty, not its name.
        textoJugador[numeroJugador - 1].ActualizaTexto((int)Dificultades[numeroJugador - 1] + "");
    }
    /// <summary>
    /// En caso de que no coincida la seccion de personaje no aparazca el texto
    /// </summary>
    /// <param name="numeroJugador"></param>
    public void VaciarTextoDificultad(int numeroJugador)
    {
        textoJugador[numeroJugador - 1].VaciarTexto();
    }

    /// <summary>
    /// Marca al jugador como listo y, si ambos lo estan, abre el panel de opciones
    /// </summary>
    /// <param name="numeroJugador"></param>
    public void Ready(int numeroJugador)
    {
        ready[numeroJugador - 1] = true;

        if (ready[0] && ready[1])
        {
            ActivarPanelOpciones();
        }

    }
    /// <summary>
    /// Cuando se pulsa en el boton atras de los mandos vuelven a la seleccion de personaje
    /// </summary>
    public void Update()
    {
        //comprueba si se desactiva el numero uno
        if (Input.GetButtonDown("Cancel1"))
        {
            ready[0] = false;
            // Navigation is turned off while the panel is closed and turned back on in
            // ActivarPanelOpciones.
            EventSystem.current.sendNavigationEvents = false;
            central.SetBool("Open", false);

        }
        //comprueba si se desactiva el numero dos
        if (Input.GetButtonDown("Cancel2"))
        {
            ready[1] = false;
            EventSystem.current.sendNavigationEvents = false;
            central.SetBool("Open", false);
        }
    }

    /// <summary>
    /// Funcion que activa la animacion de la seleccion de dificultad
    /// y ponemos en navegacion al panel de opciones
    /// </summary>
    private void ActivarPanelOpciones()
    {
        EventSystem.current.sendNavigationEvents = true;

        central.SetBool("Open", true);

        // Selects the first Button found under the panel so gamepad navigation has a starting
        // point.
        central.GetComponentInChildren<Button>().Select();
    }

    /// <summary>
    /// Funcion que activa la animacion del selector de modo y
    /// selecciona su primer boton
    /// </summary>
    public void SeleccionarModo()
    {

        central.SetBool("Open", false);
        modo.SetBool("Open", true);
        modo.GetComponentInChildren<Button>().Select();
    }

    /// <summary>
    /// Funcion que envia a la escena del juego controlado por el GameManager
    /// </summary>
    public void Jugar()
    {
        GameManager.Instance.JugarPartida(Jugadores, Dificultades);
    }

    public void IniciaJugadores()
    {
        ActualizaSelectorPersonaje(1);
        ActualizaSelectorPersonaje(2);
    }    

}
