/*
 * Olympic scoring: a fall or a chicken hit gives the opponent half a point, a chest hit one and a
 * head hit two. The target is fixed at 7. A per-player timer ignores any further hit for one
 * second after the last one. Update drives the referee's pedalling warnings and penalises a player
 * who stops pedalling by giving the opponent a point. The next round starts by reloading the
 * Olimpico scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ManagerOlimpico : ManagerPartida {

    ArbitroOlimpico arbitro;

    /// <summary>
    /// Per-player cooldown in seconds. A hit counts only while the value is negative, and every
    /// hit, counted or not, sets it back to 1.
    /// </summary>
    float[] t;
    public float tiempoAviso;
    public float tiempoPasividad;
    public float tiempoApagado = 0.6f;
    public float tiempoEncendido = 0.8f;

    public override void CaeAlSuelo(int numJugador)
    {
        if (t[numJugador] < 0)
        {
            base.CaeAlSuelo(numJugador);

            // The Add methods return true when the point wins the match, and CompruebaSiGana has
            // then already ended the round. FinRonda therefore runs only when the point does not
            // win.
            if (!OlimpicoAddMedio(1 - numJugador))
            {
                FinRonda();
            }
            Debug.Log("Cae al suelo " + numJugador);
        }
        t[numJugador] = 1;
    }

    public override void RecibeGolpeConGallina(int numJugador)
    {
        if (t[numJugador] < 0)
        {
            base.RecibeGolpeConGallina(numJugador);

            // A chicken hit ends the round only if its half point wins the match.
            OlimpicoAddMedio(1 - numJugador);
            Debug.Log("Golpe con gallina " + numJugador);
        }
        t[numJugador] = 1;
    }

    public override void RecibeGolpeEnCabeza(int numJugador)
    {
        if (t[numJugador] < 0)
        {
            base.RecibeGolpeEnCabeza(numJugador);

            if (!OlimpicoAddDos(1 - numJugador))
            {
                FinRonda();
            }
            Debug.Log("Golpe en la cabeza " + numJugador);
        }
        t[numJugador] = 1;
    }

    public override void RecibeGolpeEnPecho(int numJugador)
    {
        if (t[numJugador] < 0)
        {
            if (!OlimpicoAddUno(1 - numJugador))
            {
                FinRonda();
            }
            Debug.Log("Golpe en el pecho " + numJugador);
        }
        t[numJugador] = 1;
    }

    private void FinRonda()
    {
        Debug.Log("Corta la ronda");

        TerminaRonda();

        Invoke("BajaBandera", 2f);
        arbitro.Punto();
    }

    public override void BajaBandera()
    {
        // Instead of lowering a flag, the next round starts by reloading the Olimpico scene.
        SceneManager.LoadScene("Olimpico");
    }

    private void Pasividad(int numJugador)
    {
        if (t[numJugador] < 0)
        {
            OlimpicoAddUno(1 - numJugador);
        }
        // Resetting the pedal timer makes the penalty fire once per tiempoPasividad stretch, not
        // on every frame.
        controlEstadisticas.ResetTiempoPedaladas(numJugador);
        t[numJugador] = 1;
        arbitro.Punto();

        if (numJugador == 1)
        {
            arbitro.medioDcha();
        }
        else
        {
            arbitro.medioIzda();
        }
    }

    public override void Salta(int numJugador)
    {
    }

    public override int GetPuntos(int numJugador)
    {
        // Points are shown as whole numbers from a float total. On PostPartida the total is
        // rounded down. During play it alternates between rounding up and down, so a pending half
        // point blinks.
        if (SceneManager.GetActiveScene().name.Equals("PostPartida"))
        {
            return Mathf.FloorToInt(controlEstadisticas.GetPuntosFloat(numJugador));
        }
        else if (Encendido())
        {
            return Mathf.CeilToInt(controlEstadisticas.GetPuntosFloat(numJugador));
        }
        else
        {
            return Mathf.FloorToInt(controlEstadisticas.GetPuntosFloat(numJugador));
        }
    }

    private bool Encendido()
    {
        // With the defaults the cycle is 1.4 s, on for the first 0.8 s. For example, Time.time 2.0
        // gives 0.6, which is on.
        return Time.time % (tiempoEncendido + tiempoApagado) <= tiempoEncendido;
    }

    public bool OlimpicoAddUno(int numJugador)
    {
        controlEstadisticas.SumaPuntos(numJugador, 1f);
        return CompruebaSiGana(numJugador);
    }

    public bool OlimpicoAddDos(int numJugador)
    {
        controlEstadisticas.SumaPuntos(numJugador, 2f);
        return CompruebaSiGana(numJugador);
    }

    public bool OlimpicoAddMedio(int numJugador)
    {
        controlEstadisticas.SumaPuntos(numJugador, 0.5f);
        return CompruebaSiGana(numJugador);
    }

    private bool CompruebaSiGana(int numJugador)
    {
        // Example: with the target at 7, a total of 6.5 plus a two-point head hit reaches 8.5 and
        // wins.
        if (controlEstadisticas.GetPuntosFloat(numJugador) >= GameManager.Instance.numeroDeRondas)
        {
            TerminaRonda();
            controlEstadisticas.SetGanador(numJugador);
            Invoke("FinPartida", 2f);
            return true;
        }
        else
        {
            return false;
        }
    }

    public override void FinPartida()
    {
        // Clearing arbitro stops Update from sending referee cues after the match is decided.
        arbitro = null;
        base.FinPartida();
    }

    public override void Update()
    {
        base.Update();
        t[0] -= Time.deltaTime;
        t[1] -= Time.deltaTime;

        if (arbitro != null)
        {
            if (controlEstadisticas.GetTiempoPedaladas(0) > tiempoAviso)
            {
                arbitro.AvisaIzda();
            }
            else
            {
                arbitro.PedaleaIzda();
            }

            if (controlEstadisticas.GetTiempoPedaladas(1) > tiempoAviso)
            {
                arbitro.AvisaDcha();
            }
            else
            {
                arbitro.PedaleaDcha();
            }
        }

        if (controlEstadisticas.GetTiempoPedaladas(0) > tiempoPasividad)
        {
            Pasividad(0);
        }

        if (controlEstadisticas.GetTiempoPedaladas(1) > tiempoPasividad)
        {
            Pasividad(1);
        }
    }

    override public void Start()
    {
        base.Start();

        // t starts at 0 and only goes negative after the first Update, so hits count from then on.
        GameManager.Instance.numeroDeRondas = 7;
        t = new float[2];
    }

    override internal Sprite Casco(int jugador)
    {
        return GestorArmas.Instance.CascoOlimpico(jugador);
    }

    public override void ReiniciarCasco(int numeroJugador)
    {
        // No importa
    }

    public override GameObject Arma(int numJugador)
    {
        return GestorArmas.Instance.listaArmas.olympic[numJugador].prefab;
    }

    public override void EmpiezaNuevaRonda()
    {
        base.EmpiezaNuevaRonda();
        // The referee is looked up again at the start of every round.
        arbitro = FindObjectOfType<ArbitroOlimpico>();
        controlEstadisticas.ResetTiempoPedaladas(0);
        controlEstadisticas.ResetTiempoPedaladas(1);
    }
}
