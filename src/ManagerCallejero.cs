/*
 * Street match rules: each hit gives the opponent points (chest 1, head 2, chicken or fall 0.5),
 * and the first to reach numeroDeRondas points wins. numeroDeRondas is taken from cantidadDeVida
 * at Start. Each hit kind has a per-player cooldown that Update counts down; a hit scores only
 * while its timer is below zero. Jumping past the opponent ends the round without points, and
 * weapons are picked at random from unlocked, available ones.
 */
using UnityEngine;
using System.Collections.Generic;

public class ManagerCallejero : ManagerPartida {


	public int cantidadDeVida;
    List<Sprite> listaCascos;

    /// <summary>
    /// The arrays start at 0, which is not below zero, so no hit scores until the first Update has
    /// run.
    /// </summary>
    float[] tPecho, tCabeza, tGallina, tSuelo;

    public override void RecibeGolpeEnPecho(int numJugador)
    {
        if (enPartida && tPecho[numJugador] < 0.0f)
        {
            // 1 - numJugador gives the opponent: 0 becomes 1 and 1 becomes 0.
            AddPuntos(1 - numJugador, 1);
            Debug.Log("Golpe en el pecho");
        }

        // The timer resets even when the hit doesn't score, so contacts every 0.5 s score only the
        // first time.
        tPecho[numJugador] = 1.0f;
    }

    public override void CaeAlSuelo(int numJugador)
	{
        if(tSuelo[numJugador] < 0.0f)
        {
            base.CaeAlSuelo(numJugador);
            AddPuntos(1 - numJugador, 0.5f);
        }

        tSuelo[numJugador] = 1.0f;
	}

	public override void RecibeGolpeConGallina(int numJugador)
	{
        if(tGallina[numJugador] < 0.0f)
        {
            base.RecibeGolpeConGallina(numJugador);
            AddPuntos(1 - numJugador, 0.5f);
        }
        tGallina[numJugador] = 1.0f;
	}

	public override void RecibeGolpeEnCabeza(int numJugador)
	{
        if(enPartida && tCabeza[numJugador] < 0.0f)
        {
            base.RecibeGolpeEnCabeza(numJugador);
            AddPuntos(1 - numJugador, 2);
            Debug.Log("Golpe en la cabeza");
        }
        tCabeza[numJugador] = 1.0f;
    }

	public void AddPuntos(int numJugador, float puntos)
	{
		controlEstadisticas.SumaPuntos(numJugador, puntos);

        // Compares the float total: with 3 rounds, 2.5 plus a chest hit gives 3.5 and ends the
        // match, with FinPartida called 2 s later.
        if (controlEstadisticas.GetPuntosFloat(numJugador) >= GameManager.Instance.numeroDeRondas)
        {
            TerminaRonda();
			controlEstadisticas.SetGanador(numJugador);
            Invoke("FinPartida", 2.0f);
        }
    }

    public override void Salta(int numJugador)
    {
		FinRonda();
    }
    
	void FinRonda()
	{
		Debug.Log ("Corta la ronda");
		TerminaRonda ();
        Invoke("BajaBandera", 2.0f);
    }

    internal override Sprite Casco(int jugador)
    {
        return GestorArmas.Instance.CascoNormalAleatorio(jugador);
    }

    public override void ReiniciarCasco(int numeroJugador)
    {
        GestorArmas.Instance.ReasignarCascoAleatorio(numeroJugador);
    }

    public override GameObject Arma(int numJugador)
	{
        GestorArmas gestor = GestorArmas.Instance;
        List<Weapon> lista = gestor.listaArmas.weaponList.FindAll(x => !x.locked && x.available);
        if(lista.Count > 0)
        {
            // The int Random.Range leaves out the maximum, so the index is always a valid entry.
            return lista[Random.Range(0, lista.Count)].prefab;
        }
        else
        {
            // With no eligible weapon, an achievement is queued and null is returned, which makes
            // ControlEscoba2.InstanciarArma spawn nothing.
            return SinArmas(numJugador);
        }
	}

    // Devuelve el item que tiene por defecto el jugador
    // notifica el logro de no usar una estanque
    internal virtual GameObject SinArmas(int numJugador)
    {
        GestorArmas.Instance.QueueUnlock(Injustas.UnlockCondition.SinArmas, "Logro: Boxeo medieval");
        return null;
    }

    public override void Update()
    {
        base.Update();
        tCabeza[0] -= Time.deltaTime;
        tGallina[0] -= Time.deltaTime;
        tSuelo[0] -= Time.deltaTime;
        tPecho[0] -= Time.deltaTime;

        tCabeza[1] -= Time.deltaTime;
        tGallina[1] -= Time.deltaTime;
        tSuelo[1] -= Time.deltaTime;
        tPecho[1] -= Time.deltaTime;
    }

    public override void Start()
    {
        base.Start();
        GameManager.Instance.numeroDeRondas = cantidadDeVida;
        tCabeza = new float[2];
        tGallina = new float[2];
        tPecho = new float[2];
        tSuelo = new float[2];
    }

}
