/*
 * Standard rules: a chest hit, a head hit or a fall during a round ends that round and gives the
 * opponent one point. When a player's points reach GameManager's numeroDeRondas, FinPartida runs
 * two seconds later. Otherwise the flag comes down two seconds later. Weapons are picked at random
 * from the unlocked, available entries.
 */
using UnityEngine;

public class ManagerNormal : ManagerPartida {

    public override void Start()
    {
        base.Start();
    }

    public override void RecibeGolpeEnPecho(int numJugador)
    {
        if (enPartida)
        {
            // Players are indexed 0 and 1 here, so 1 - numJugador is the opponent.
            Puntua(1 - numJugador);

            Debug.Log("Golpe en el pecho");
        }
    }

    public override void CaeAlSuelo(int numJugador)
    {
        // The base call records the fall even when no round is running, but the point is only
        // given while enPartida is true.
        base.CaeAlSuelo(numJugador);
        if (enPartida)
        {
            Puntua(1 - numJugador);
        }
    }

    public override void Salta(int numJugador)
    {
    }

    public override void RecibeGolpeConGallina(int numJugador)
    {
        base.RecibeGolpeConGallina(numJugador);
    }

    public override void RecibeGolpeEnCabeza(int numJugador)
    {
        if (enPartida)
        {
            base.RecibeGolpeEnCabeza(numJugador);

            Puntua(1 - numJugador);

            Debug.Log("Golpe en la cabeza");
        }
    }

    private void Puntua(int numJugador)
    {
        controlEstadisticas.SumaPuntos(numJugador, 1f);

        TerminaRonda();

        // Example: with numeroDeRondas 3, the third point schedules FinPartida instead of
        // BajaBandera.
        if (controlEstadisticas.GetPuntosFloat(numJugador) >= GameManager.Instance.numeroDeRondas)
        {
            controlEstadisticas.SetGanador(numJugador);
            Invoke("FinPartida", 2f);
        }
        else
        {
            Invoke("BajaBandera", 2f);
        }
    }

    override internal Sprite Casco(int jugador)
    {
        return GestorArmas.Instance.CascoNormalAleatorio(jugador);
    }

    public override void ReiniciarCasco(int numeroJugador)
    {
        GestorArmas.Instance.ReasignarCascoAleatorio(numeroJugador);
    }

    public override GameObject Arma(int numJugador)
    {
        var disponibles = GestorArmas.Instance.listaArmas.weaponList.FindAll(x => !x.locked && x.available);

        if (disponibles.Count > 0)
        {
            return disponibles[Random.Range(0, disponibles.Count)].prefab;
        }
        else
        {
            return SinArmas(numJugador);
        }
    }

    virtual internal GameObject SinArmas(int numJugador)
    {
        GestorArmas.Instance.QueueUnlock(Injustas.UnlockCondition.SinArmas, "Logro: Boxeo medieval");
        return null;
    }
}
