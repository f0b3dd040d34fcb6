/*
 * Results screen. On Start it fills the per-player texts from ControlEstadisticas, queues
 * achievements from those numbers, counts a finished match, then shows each unlocked item in turn.
 * After the last one, Submit or Escape moves on once Crono reaches 2 s: to the next arcade
 * opponent, to a repeat, or to the next scene in versus. Crono counts up to 3 s and is reset after
 * the pop-ups.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class Estadisticas : MonoBehaviour
{
    public Text MasLarga;
    public Text[] Puntos;
    public Text[] Caidas;
    public Text[] Gallinas;
    public Text[] Equilibrio;
    public Text[] Velocidad;
    public Text[] Pedaladas;
    public Text[] Cabeza;
    public float equilibrioParaLogro; // para el logro de equilibrio
    public float velocidadParaLogro;  // para el logro de velocidad

    ControlEstadisticas estadisticas;
    GameManager gameManager;
    GestorArmas gestor;

    float Crono;

    // Use this for initialization
    void Start()
    {
        gestor = GestorArmas.Instance;
        gameManager = GameManager.Instance;
        estadisticas = ControlEstadisticas.Instance;
        
        // Indices 0 and 1 are the zero-based players of ControlEstadisticas, so each Text array
        // needs two entries.
        MostrarTextoEstadisticas(0);
        MostrarTextoEstadisticas(1);

        ComprobarLogrosYDesbloqueos(0);
        ComprobarLogrosYDesbloqueos(1);

        Record();
        Crono = 0.0f;

        ComprobarPartidas();

        MostrarDesbloqueos();
    }

    // Update is called once per frame
    void Update()
    {
        if(Crono < 3.0f)Crono += Time.deltaTime;
    }

    /// <summary>
    /// Nos muestra los valores estadisticos de la ronda.
    /// </summary>
    /// <param name="numJugador">Num jugador.</param>
    void MostrarTextoEstadisticas(int numJugador)
    {
        Caidas[numJugador].text =   estadisticas.GetCaidas(numJugador).ToString();
        Gallinas[numJugador].text = estadisticas.GetGallinazos(numJugador).ToString();
        Equilibrio[numJugador].text = estadisticas.GetEquilibrio(numJugador).ToString("0.00") + "%";
        Velocidad[numJugador].text = estadisticas.GetVelocidad(numJugador).ToString("0.00");
        Pedaladas[numJugador].text = estadisticas.GetPedaladas(numJugador).ToString();
        this.Cabeza[numJugador].text = estadisticas.GetCabeza(numJugador).ToString();
        this.Puntos[numJugador].text = estadisticas.GetPuntos(numJugador).ToString();
    }

    void ComprobarLogrosYDesbloqueos(int numJugador)
    {
        if (gameManager.numeroDeRondas > 1)
        {
            if (estadisticas.GetPuntos(numJugador) == 0 && gameManager.olimpico)
            {
                gestor.QueueUnlock(Injustas.UnlockCondition.Olimpico, "Logro: Ganar una partida olímpica sin que tu oponente puntúe");
            }
            if (estadisticas.GetCabeza(numJugador) == gameManager.numeroDeRondas)
            {
                gestor.QueueUnlock(Injustas.UnlockCondition.TodosALaCabeza, "Logro: Todos los golpes a la cabeza");
            }

        }
        if (estadisticas.GetEquilibrio(numJugador) > equilibrioParaLogro)
        {
            gestor.QueueUnlock(Injustas.UnlockCondition.Equilibrio, "Logro: Super equilibrado");
        }
        if (estadisticas.GetVelocidad(numJugador) > velocidadParaLogro)
        {
            gestor.QueueUnlock(Injustas.UnlockCondition.Velocidad, "Logro: Super rápido");
        }
        // The flag is shared by both players, so each call gives the same result.
        if (estadisticas.GetSaltados())
        {
            gestor.QueueUnlock(Injustas.UnlockCondition.SaltarAlOtro, "Logro: Te has saltado a tu oponente");
        }

    }

    void ComprobarPartidas()
    {
        // Each threshold reached queues its unlock: a count of 4 queues Partidas_1 and Partidas_3.
        int numero = AchievementsManager.Instance.TerminaUnaPartida();
        if (numero > 0)
        {
            gestor.QueueUnlock(Injustas.UnlockCondition.Partidas_1, "Logro: Jugar una partida");
        }
        if (numero >= 3)
        {
            gestor.QueueUnlock(Injustas.UnlockCondition.Partidas_3, "Logro: Jugar tres partidas");
        }
        if (numero >= 10)
        {
            gestor.QueueUnlock(Injustas.UnlockCondition.Partidas_10, "Logro: Jugar diez partidas");
        }

        // An arcade victory is recorded only when index 0 won and no opponents remain.
        if(estadisticas.GetGanador() == 0 && GameManager.Instance.Arcade&&GameManager.Instance.OponentesRestantes <= 0)
        {
            AchievementsManager.Instance.AddArcadeVictory(GameManager.Instance.Jugadores[0]);
            AchievementsManager.Instance.ComprobarArcade();
        }
    }

	/// <summary>
	/// Nos muestra el valor del tiempo record de de voltigeta.
	/// </summary>
    void Record()
    {
        MasLarga.text = estadisticas.Record().ToString("0.00") + "s";
    }

    void MostrarDesbloqueos()
    {
        // Each listed item is shown by MuestraDesbloqueo, one at a time, before the continue loop
        // starts.
        List<Item> lista = gestor.Unlock();
        StartCoroutine(Desbloqueos(lista));
    }

    IEnumerator Desbloqueos(List<Item> lista)
	{
		foreach (Item item in lista)
		{
			yield return StartCoroutine(MuestraDesbloqueo(item));
		}
        Crono = 0.0f;

		for(;;)
		{
			// Presses before Crono reaches 2 s are ignored, and the loop keeps polling every
			// frame.
			if (Input.GetKeyDown(KeyCode.Escape) || Input.GetAxis("Submit")>0.0f)
			{
                if(Crono >= 2.0f)
                {
                    if (GameManager.Instance.Arcade)
                    {
                        if(estadisticas.GetGanador() == 0)
                        {
                            GameManager.Instance.SiguienteArcade();
                        }
                        else
                        {
                            GameManager.Instance.RepetirArcade();
                        }

                    }
                    else
                    {
                        GameManager.Instance.SiguienteEscena();
                    }

                    break;
                }
				
			}
			yield return null;
		}
	}
    IEnumerator MuestraDesbloqueo(Item item){
		GameObject desb=Instantiate(Resources.Load<GameObject>("Desbloqueado"));
		desb.GetComponentInChildren<CambiaImagen>().Cambia(item.icon);
        // Presses during the first second are ignored; after that, Submit or Cancel destroys the
        // pop-up.
        yield return new WaitForSeconds(1.0f);
        while (!Input.GetButtonDown("Submit") && !Input.GetButtonDown("Cancel"))
        {
            yield return null;
        }
		Destroy(desb);
    }
}
