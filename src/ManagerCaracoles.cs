/*
 * Snail match variant that is never a monocycle match. When no weapon is eligible, it queues its
 * own achievement (only if a GestorArmas is in the scene) and hands out the lanza prefab.
 */
using UnityEngine;
using Injustas;

public class ManagerCaracoles : ManagerNormal
{
    public GameObject lanza;

    internal override GameObject SinArmas(int numJugador)
    {
        GestorArmas gesta = FindObjectOfType<GestorArmas>();
        if(gesta != null)
            gesta.QueueUnlock(UnlockCondition.CaracolesSinArmas, "Logro: Históricamente correcto");
        return lanza;
    }

    public override bool Monociclo()
    {
        return false;
    }
}
