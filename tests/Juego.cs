using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, in a folder of its own, and plays typed commands.
/// </summary>
static class Juego
{
    public static void Inicia(string escena = "Intro")
    {
        string carpeta = Path.Combine(Path.GetTempPath(), "injustas-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(carpeta);
        Directory.SetCurrentDirectory(carpeta);
        PlayerPrefs.Recarga();
        Motor.Reinicia();
        UnityEngine.Random.InitState(7);
        Escenas.Registra();
        SceneManager.LoadScene(escena);
        Motor.Fotograma();
    }

    /// <summary>Each command, failing on any script exception the game logs.</summary>
    public static void Ejecuta(params string[] lineas)
    {
        foreach (string linea in lineas)
        {
            Consola.Ejecuta(linea);
            Assert.Empty(Motor.Errores);
        }
    }

    public static T Busca<T>(string nombre) { return Consola.Busca(nombre).GetComponent<T>(); }
    public static string Texto(string nombre) { return Busca<Text>(nombre).text; }
    public static string Escena { get { return SceneManager.GetActiveScene().name; } }
    public static GameManager Manager { get { return GameManager.Instance; } }
    public static ControlEstadisticas Estadisticas { get { return ControlEstadisticas.Instance; } }

    /// <summary>From the menu through Seleccion, in the mode given, to the end of the countdown.</summary>
    public static void Versus(int modo = 0)
    {
        Inicia("Menu");
        Ejecuta("call Menu Versus", "call GameManager SeleccionaModo " + modo, "call Seleccion Jugar", "frames 240");
    }

    public static ManagerPartida Partida { get { return UnityEngine.Object.FindObjectOfType<ManagerPartida>(); } }

    /// <summary>Alternating strokes, one a frame, starting on the player's forward side.</summary>
    public static void Pedalea(int jugador, int pedaladas)
    {
        for (int i = 0; i < pedaladas; i++) Ejecuta("axis Horizontal" + jugador + " " + ((i % 2 == 0) == (jugador == 1) ? 1 : -1), "frames 1");
        Ejecuta("axis Horizontal" + jugador + " 0");
    }

    /// <summary>Closes each unlock popup and leaves the statistics once they let the player.</summary>
    public static void SalDePostPartida()
    {
        for (int i = 0; i < 20 && Escena == "PostPartida"; i++) Ejecuta("frames 70", "press Submit");
    }

    /// <summary>Player 1's lance on player 2's chest, then the flag and the next round.</summary>
    public static void PuntoParaUno()
    {
        Ejecuta("touch Personaje2 Personaje1/Arma", "frames 130", "call Bandera Reinicia", "frames 240");
    }
}
