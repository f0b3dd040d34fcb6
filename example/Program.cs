using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the game at build index 0 and reads one command a line until quit or the end of the input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Escenas.Registra();
        SceneManager.sceneLoaded += (escena, modo) => Console.WriteLine("scene " + escena.name);
        SceneManager.LoadScene(0);
        Motor.Fotograma();
        string linea;
        while (!Motor.Terminado && (linea = Console.ReadLine()) != null)
        {
            try
            {
                Consola.Ejecuta(linea);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
    }
}
