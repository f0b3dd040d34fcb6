/*
 * Abstract base for match modes. Subclasses supply the hit, fall and jump handlers, the helmet and
 * the weapon. Start takes the shared ControlEstadisticas and records whether this is the first
 * round. EmpiezaRonda finds both character controllers and sets enPartida, which gates Update's
 * stat timing and the crossing check. TerminaRonda clears that flag, and FinPartida moves to the
 * next scene through GameManager.
 */
using UnityEngine;

public abstract class ManagerPartida : MonoBehaviour {

    protected Bandera bandera;

    public bool control = false;
    ControlPersonaje2[] controladores;
    protected ControlEstadisticas controlEstadisticas;
    bool cruzados = false;
    public bool primeraRonda;

    public virtual void Inicializa(GameObject personaje)
    {
    }

    public abstract void RecibeGolpeEnPecho(int numJugador);

    public virtual void CaeAlSuelo(int numJugador)
    {
        controlEstadisticas.SumaCaida(numJugador);
    }

    public virtual void RecibeGolpeEnCabeza(int numJugador)
    {
        // The head hit is credited to the striker, who is the opponent of the player who was hit.
        controlEstadisticas.SumaCabeza(1 - numJugador);
    }

    public virtual void RecibeGolpeConGallina(int numJugador)
    {
        controlEstadisticas.SumaGallina(numJugador);
    }

    public abstract void Salta(int numJugador);

    internal abstract Sprite Casco(int jugador);
    public abstract void ReiniciarCasco(int numeroJugador);
    public abstract GameObject Arma(int numJugador);

    public virtual void Start()
    {
        controlEstadisticas = ControlEstadisticas.Instance;
        // True only when both players still have zero points.
        primeraRonda = controlEstadisticas.GetPuntos(0) + controlEstadisticas.GetPuntos(1) == 0;

        // Instancia el pause manager
        Instantiate(Resources.Load<PauseManager>("DefaultObjects/PauseManager"));
    }

    private void EncuentraControladoresPersonajes()
    {
        controladores = FindObjectsOfType<ControlPersonaje2>();
        // Swaps the entries so index 0 holds player 1 and index 1 holds player 2. This relies on
        // exactly two controllers being found.
        if (controladores[0].numJugador == 2)
        {
            ControlPersonaje2 c = controladores[0];
            controladores[0] = controladores[1];
            controladores[1] = c;
        }
        cruzados = false;
    }

    virtual public void Update()
    {
        if (enPartida)
        {
            // Estadísticas
            controlEstadisticas.UpdateTimes(Time.deltaTime);

            float a, b;
            a = controladores[0].transform.position.x;
            b = controladores[1].transform.position.x;
            // The flag latches once player 1 is more than 3 units right of player 2, for example
            // a=5 and b=1.5. It stays set until the controllers are found again.
            cruzados = cruzados || a > b + 3f;
            if (cruzados)
            {
                Debug.Log("Saltado! " + a + " " + b);
                controlEstadisticas.SetSaltados(true);
                Salta(1);
            }
        }
    }

    virtual public bool Monociclo()
    {
        return true;
    }

    virtual public bool Gameboy()
    {
        return false;
    }

    virtual public int GetPuntos(int numJugador)
    {
        return controlEstadisticas.GetPuntos(numJugador);
    }

    public void TerminaRonda()
    {
        enPartida = false;

        controlEstadisticas.CompruebaTiempoRecord();
    }

    virtual public void BajaBandera()
    {
        bandera = FindObjectOfType<Bandera>();
        bandera.Baja();
    }

    virtual public void FinPartida()
    {
        // Unlock condition
        if (Casco(controlEstadisticas.GetGanador()) == GestorArmas.Instance.spriteCorona)
        {
            GestorArmas.Instance.QueueUnlock(Injustas.UnlockCondition.Corona, "Logro: ganar con corona");
        }
        GameManager.Instance.SiguienteEscena();
    }

    public bool enPartida = false;

    public void EmpiezaRonda()
    {
        // Controllers are found before enPartida is set, because Update reads them as soon as a
        // round is running.
        EncuentraControladoresPersonajes();
        enPartida = true;
        EmpiezaNuevaRonda();
    }

    public void EmpiezaPrimeraRonda()
    {
        controlEstadisticas.EmpiezaPrimeraRonda();
        EmpiezaNuevaRonda();
    }

    virtual public void EmpiezaNuevaRonda()
    {
        controlEstadisticas.EmpiezaNuevaRonda();
    }
}
