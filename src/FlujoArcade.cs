/*
 * Arcade scene flow: the queue starts with the arcade selection scene, which is also returned once
 * the queue is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlujoArcade : FlujoPartida
{
    public FlujoArcade()
    {
        arcade = true;
        escenasPartida = new Queue<string>();
        inicial = SELECCION_ARCADE;
        escenasPartida.Enqueue(inicial);
    }
}
