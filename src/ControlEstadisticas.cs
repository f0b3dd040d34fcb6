/*
 * Keeps match statistics for two players, at indices 0 and 1, in one instance that survives scene
 * loads. Instance returns the existing copy or instantiates the prefab from Resources; later
 * duplicates destroy themselves in Awake. Gameplay code adds falls, hits, points, pedal strokes
 * and balance time, and feeds elapsed time through UpdateTimes. The results screen reads the
 * values through the getters. Loading a scene whose name contains "Seleccion" clears the counters.
 */
using UnityEngine;

public class ControlEstadisticas : MonoBehaviour
{
    private static ControlEstadisticas instance = null;

    private Injustas.DatosEstadisticas[] estadisticas;
    private int ganador;
    private bool saltados;
    private float tiempoParcial;
    internal float tiempoRecord;
    public float tiempoTotal;

    public static ControlEstadisticas Instance
    {
        get
        {
            if (instance != null)
            {
                return instance;
            }
            else
            {
                // Instantiate runs Awake on an active prefab, which registers and initialises it
                // before this assignment.
                instance = Instantiate(Resources.Load<ControlEstadisticas>("DefaultObjects/ControlEstadisticas"));
            }

            return instance;
        }
    }

    public void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
            Inicializa();
            // -1 means no winner yet. It is set only here and not in Inicializa, so a reset on the
            // selection scene keeps the previous winner.
            ganador = -1;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    void Inicializa()
    {
        Debug.Log("Inicializa");
        estadisticas = new Injustas.DatosEstadisticas[2];
        estadisticas[0] = new Injustas.DatosEstadisticas();
        estadisticas[1] = new Injustas.DatosEstadisticas();

        tiempoRecord = 0.0f;
        tiempoParcial = 0.0f;
        tiempoTotal = 0.0f;

        saltados = false;
    }

    public void OnLevelWasLoaded(int level)
    {
        // A substring match, so it covers both the "Seleccion" and "SeleccionArcade" names used by
        // FlujoPartida.
        if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Contains("Seleccion"))
        {
            Debug.Log("Inicializando estadisticas");
            Inicializa();
        }
         
    }

    public void UpdateTimes(float t)
    {
        tiempoTotal += t;
        tiempoParcial += t;
        // Both players' gap timers grow together; SumaPedalada or ResetTiempoPedaladas sets one
        // back to zero.
        estadisticas[0].tiempoEntrePedaladas += t;
        estadisticas[1].tiempoEntrePedaladas += t;
    }

    public void CompruebaTiempoRecord()
    {
        // The record only ever rises. Call this before EmpiezaNuevaRonda clears tiempoParcial, or
        // that round's time is lost.
        if (tiempoParcial > tiempoRecord)
        {
            tiempoRecord = tiempoParcial;
        }
    }

    internal void EmpiezaNuevaRonda()
    {
        tiempoParcial = 0.0f;
    }

    internal void EmpiezaPrimeraRonda()
    {
        // Only the total is cleared here; tiempoParcial is left as it was.
        tiempoTotal = 0.0f;
    }

    internal void SumaCaida(int numJugador)
    {
        // numJugador is a zero-based index; values outside 0..1 throw IndexOutOfRangeException.
        estadisticas[numJugador].caidas++;
    }

    internal void SumaCabeza(int numJugador)
    {
        estadisticas[numJugador].cabeza++;
    }

    internal void SumaGallina(int numJugador)
    {
        estadisticas[numJugador].gallinazos++;
    }

    internal void SumaPuntos(int numJugador, float v)
    {
        estadisticas[numJugador].puntos += v;
    }

    internal void SetGanador(int numJugador)
    {
        ganador = numJugador;
    }

    public void SetVelocidad(int numJugador, float velocidad)
    {
        estadisticas[numJugador].velocidad = velocidad;
    }

    internal void SetSaltados(bool v)
    {
        saltados = v;
    }

    public void SumaEquilibrio(int numJugador, float tiempo)
    {
        estadisticas[numJugador].equilibrio += tiempo;
        
    }

    public void SumaPedalada(int numJugador)
    {
        estadisticas[numJugador].pedaladas++;
        estadisticas[numJugador].tiempoEntrePedaladas = 0.0f;
    }

    internal void ResetTiempoPedaladas(int numJugador)
    {
        estadisticas[numJugador].tiempoEntrePedaladas = 0.0f;
    }



    /******************************/
    /****** GETTERS  ******/
    //extraer datos 
    /*************************************/

    public int GetCaidas(int numJugador)
    {
        return estadisticas[numJugador].caidas;
    }

    public int GetGallinazos(int numJugador)
    {
        return estadisticas[numJugador].gallinazos;
    }

    /// <summary>
    /// Devuelve el porcentaje de tiempo que estuvo el voltigetos vertical.
    /// </summary>
    /// <returns>The equilibrio.</returns>
    /// <param name="numJugador">Num jugador.</param>
    public float GetEquilibrio(int numJugador)
    {
        // Percentage of tiempoTotal: 12 s of balance over 48 s total gives 25. With tiempoTotal at
        // zero, the float division gives NaN or infinity instead of throwing.
        return (estadisticas[numJugador].equilibrio * 100) / tiempoTotal;
    }

    public float GetVelocidad(int numJugador)
    {
        return estadisticas[numJugador].velocidad;
    }

    public int GetPedaladas(int numJugador)
    {
        return estadisticas[numJugador].pedaladas;
    }

	public int GetCabeza(int numJugador){
		return estadisticas[numJugador].cabeza;
	}

    public float GetTiempoPedaladas(int numJugador)
    {
        return estadisticas[numJugador].tiempoEntrePedaladas;
    }

    public virtual int GetPuntos(int numJugador)
    {
        // These checks only log; execution reaches the return either way.
        if (estadisticas == null)
        {
            Debug.Log("Estadisticas null");
        }
        else
        {
            if (estadisticas[numJugador] == null)
            {
                Debug.Log("Estadisticas " + numJugador + " null");
            }
        }
        // Mathf.RoundToInt rounds halves to even: 2.5 points shows as 2 and 3.5 as 4.
        return Mathf.RoundToInt(estadisticas[numJugador].puntos);
    }

    public virtual float GetPuntosFloat(int numJugador)
    {
        return estadisticas[numJugador].puntos;
    }

    public float Record()
    {
        return tiempoRecord;
    }

    public int GetGanador()
    {
        return ganador;
    }

    public bool GetSaltados()
    {
        return saltados;
    }
}
