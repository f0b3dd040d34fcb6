using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The typed commands: each plays the part of the player, the input system, the UI or the physics
/// engine, then runs frames.
/// </summary>
public static class Consola
{
    public static void Ejecuta(string linea)
    {
        string[] partes = linea.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0) return;
        switch (partes[0])
        {
            case "frames":
                for (int i = int.Parse(partes[1]); i > 0; i--) Motor.Fotograma();
                break;
            case "press":
                Input.Pulsa(partes[1]);
                Motor.Fotograma();
                break;
            case "axis":
                Input.FijaEje(partes[1], float.Parse(partes[2], CultureInfo.InvariantCulture));
                break;
            case "call":
                Motor.Fotograma(() => Busca(partes[1]).SendMessage(partes[2], partes.Length > 3 ? Valor(partes[3]) : null));
                break;
            case "touch":
                Motor.Fotograma(() => Toca(Busca(partes[1]), Busca(partes[2])));
                break;
            case "show":
                Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
                foreach (Text texto in UnityEngine.Object.FindObjectsOfType<Text>()) Console.WriteLine(texto.name + ": " + texto.text);
                foreach (string caja in GUI.cajas) Console.WriteLine("box: " + caja.Replace("\n", " "));
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                throw new ArgumentException("unknown command " + partes[0]);
        }
    }

    /// <summary>
    /// A live object by name ("(Clone)" may be left out); "A/B" is the object B in A's hierarchy, as
    /// "Personaje1/Arma" for player 1's weapon.
    /// </summary>
    public static GameObject Busca(string nombre)
    {
        string[] ruta = nombre.Split('/');
        GameObject encontrado = En(UnityEngine.Object.FindObjectsOfType<Transform>(), ruta[0]);
        if (encontrado != null && ruta.Length > 1) encontrado = En(encontrado.transform.root.GetComponentsInChildren<Transform>(), ruta[1]);
        if (encontrado == null) throw new ArgumentException("no object " + nombre);
        return encontrado;
    }

    static GameObject En(Transform[] lugares, string nombre)
    {
        Transform t = lugares.FirstOrDefault(l => l.name == nombre) ?? lugares.FirstOrDefault(l => l.name == nombre + "(Clone)");
        return t == null ? null : t.gameObject;
    }

    static object Valor(string texto)
    {
        int entero;
        float real;
        if (int.TryParse(texto, NumberStyles.Integer, CultureInfo.InvariantCulture, out entero)) return entero;
        if (float.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out real)) return real;
        return texto;
    }

    /// <summary>
    /// A contact as the physics engine reports it: a trigger when either collider is one, else a
    /// collision.
    /// </summary>
    static void Toca(GameObject objeto, GameObject otro)
    {
        Collider2D propio = objeto.GetComponent<Collider2D>(), ajeno = otro.GetComponent<Collider2D>();
        if ((propio != null && propio.isTrigger) || ajeno.isTrigger)
        {
            objeto.SendMessage("OnTriggerEnter2D", ajeno);
        }
        else
        {
            ContactPoint2D contacto = new ContactPoint2D { point = objeto.transform.position };
            objeto.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = otro, contacts = new[] { contacto } });
        }
    }
}
