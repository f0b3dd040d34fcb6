/*
 * Versus scene flow: the plain selection scene is both the first scene and the fallback when the
 * queue is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FlujoVersus : FlujoPartida
{
    public FlujoVersus()
    {
        arcade = false;
        escenasPartida = new Queue<string>();
        inicial = SELECCION;
        escenasPartida.Enqueue(inicial);
    }
}
