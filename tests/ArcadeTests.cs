using System.Collections.Generic;
using System.Linq;
using Injustas;
using Rodaja;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ArcadeTests
{
    static void GanaPartida()
    {
        Juego.Ejecuta("call Seleccion Jugar", "frames 240");
        Juego.PuntoParaUno();
        Juego.PuntoParaUno();
        Juego.Ejecuta("touch Personaje2 Personaje1/Arma", "frames 125");
    }

    [Fact]
    public void ArcadeContraLaMaquinaRepiteAlPerderYAcabaTrasElUltimoRival()
    {
        Juego.Inicia("Menu");
        Juego.Ejecuta("call Menu Jugar", "call Seleccion Jugar", "frames 200");
        Transform uno = Juego.Busca<Transform>("Personaje1"), dos = Juego.Busca<Transform>("Personaje2");
        Assert.NotNull(uno.root.GetComponent<InputArcade>());
        Assert.NotNull(dos.root.GetComponent<InputIA>());
        float x1 = uno.position.x, x2 = dos.position.x;
        Juego.Ejecuta("axis Horizontal 1", "frames 2", "axis Horizontal 0", "frames 10");
        Assert.True(uno.position.x > x1);
        Assert.True(dos.position.x < x2 - 1);
        Personajes jugador = Juego.Manager.Jugadores[0], rival = Juego.Manager.Jugadores[1];

        Juego.Ejecuta("touch Personaje1 Suelo", "frames 125", "call Bandera Reinicia", "frames 240",
            "touch Personaje1 Suelo", "frames 125", "call Bandera Reinicia", "frames 240", "touch Personaje1 Suelo", "frames 125");
        Juego.SalDePostPartida();
        Assert.Equal("SeleccionArcade", Juego.Escena);

        List<Personajes> rivales = new List<Personajes>();
        for (int i = 0; i < 7; i++)
        {
            Assert.Equal(6 - i, Juego.Manager.OponentesRestantes);
            GanaPartida();
            Assert.Equal("PostPartida", Juego.Escena);
            Assert.Equal(jugador, Juego.Manager.Jugadores[0]);
            rivales.Add(Juego.Manager.Jugadores[1]);
            Juego.SalDePostPartida();
        }
        Assert.Equal(rival, rivales[0]);
        Assert.Equal("Menu", Juego.Escena);
        Assert.Equal(7, rivales.Distinct().Count());
        Assert.DoesNotContain(Juego.Manager.Jugadores[0], rivales);
        Assert.False(GestorArmas.Instance.listaArmas.weaponList.Single(a => a.name == "ArmaSinglePlayer").locked);
        Assert.False(Juego.Manager.Arcade);
    }
}
