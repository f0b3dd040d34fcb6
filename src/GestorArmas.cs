using UnityEngine;
using System.Collections.Generic;
using Injustas;

/// <summary>
/// Persistent weapons and helmets: hands out each player's helmet, and unlocks the weapons whose
/// conditions were queued.
/// </summary>
public class GestorArmas : UnitySingletonPersistent<GestorArmas>
{
    public WeaponList listaArmas;
    public ListaCascos cascos;
    public ListaCascos cascosOlimpicos;
    public Sprite spriteCorona;

    private Sprite[] cascoJugador = new Sprite[2];
    private List<UnlockCondition> condiciones = new List<UnlockCondition>();

    /// <summary>
    /// The helmet is chosen once and kept until ReasignarCascoAleatorio chooses again.
    /// </summary>
    public Sprite CascoNormalAleatorio(int jugador)
    {
        if (cascoJugador[jugador] == null)
        {
            ReasignarCascoAleatorio(jugador);
        }
        return cascoJugador[jugador];
    }

    public void ReasignarCascoAleatorio(int jugador)
    {
        cascoJugador[jugador] = cascos.cascos[Random.Range(0, cascos.cascos.Count)];
    }

    public Sprite CascoOlimpico(int jugador)
    {
        return cascosOlimpicos.cascos[jugador];
    }

    public void QueueUnlock(UnlockCondition condicion, string logro)
    {
        if (!condiciones.Contains(condicion))
        {
            condiciones.Add(condicion);
            Debug.Log(logro);
        }
    }

    /// <summary>
    /// Unlocks every locked weapon whose condition was queued, and empties the queue.
    /// </summary>
    public List<Item> Unlock()
    {
        List<Item> desbloqueados = new List<Item>();
        foreach (Weapon arma in listaArmas.weaponList)
        {
            if (arma.locked && condiciones.Contains(arma.unlockCondition))
            {
                arma.locked = false;
                desbloqueados.Add(arma);
            }
        }
        condiciones.Clear();
        return desbloqueados;
    }
}
