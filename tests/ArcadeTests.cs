/*
 * Plays whole matches through Juego's typed commands and asserts on what the game leaves behind:
 * the arcade ladder against the computer, the post-match statistics and portraits, weapon unlocks
 * from achievements, and which music clip plays in each scene. Each test starts from Juego.Inicia
 * or Juego.Versus, which give the game a fresh working folder and a fixed random seed of 7.
 * Because of that seed, random picks such as rivals, helmets and music start points come out the
 * same on every run. Juego.Ejecuta runs the commands in order and fails the test as soon as the
 * game logs an exception.
 */
using System.Collections.Generic;
using System.Linq;
using Injustas;
using Rodaja;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ArcadeTests
{
    /// <summary>
    /// Starts a match from the selection screen and waits out the 240-frame countdown. It then
    /// scores twice with PuntoParaUno and lands the lance on Personaje2 once more. That last hit
    /// gets no flag call or countdown after it, because the ladder loop below expects PostPartida
    /// straight after it.
    /// </summary>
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
        // The human player gets arcade input and the rival gets the AI component, which is how an
        // arcade match differs from versus.
        Assert.NotNull(uno.root.GetComponent<InputArcade>());
        Assert.NotNull(dos.root.GetComponent<InputIA>());
        float x1 = uno.position.x, x2 = dos.position.x;
        // The arcade player reads the unnumbered Horizontal axis, while Pedalea drives Horizontal1
        // and Horizontal2. Two frames of input are enough to move Personaje1 to the right.
        Juego.Ejecuta("axis Horizontal 1", "frames 2", "axis Horizontal 0", "frames 10");
        Assert.True(uno.position.x > x1);
        // No input is given to Personaje2, yet it must cover more than one unit leftward in those
        // 12 frames, so the AI moves on its own.
        Assert.True(dos.position.x < x2 - 1);
        Personajes jugador = Juego.Manager.Jugadores[0], rival = Juego.Manager.Jugadores[1];

        // Personaje1 falls onto Suelo three times, with a flag reset and countdown between the
        // falls. Losing these rounds ends the match as a loss, so leaving the statistics goes back
        // to SeleccionArcade rather than on to the next rival.
        Juego.Ejecuta("touch Personaje1 Suelo", "frames 125", "call Bandera Reinicia", "frames 240",
            "touch Personaje1 Suelo", "frames 125", "call Bandera Reinicia", "frames 240", "touch Personaje1 Suelo", "frames 125");
        Juego.SalDePostPartida();
        Assert.Equal("SeleccionArcade", Juego.Escena);

        List<Personajes> rivales = new List<Personajes>();
        // Seven wins in a row. OponentesRestantes reads 6 before the first win and 0 before the
        // seventh, and after the seventh, leaving PostPartida lands on Menu.
        for (int i = 0; i < 7; i++)
        {
            Assert.Equal(6 - i, Juego.Manager.OponentesRestantes);
            GanaPartida();
            Assert.Equal("PostPartida", Juego.Escena);
            Assert.Equal(jugador, Juego.Manager.Jugadores[0]);
            rivales.Add(Juego.Manager.Jugadores[1]);
            Juego.SalDePostPartida();
        }
        // After a loss, the rival who won is the first one faced again.
        Assert.Equal(rival, rivales[0]);
        Assert.Equal("Menu", Juego.Escena);
        // The seven rivals are all different, and none of them is the character the player picked.
        Assert.Equal(7, rivales.Distinct().Count());
        Assert.DoesNotContain(Juego.Manager.Jugadores[0], rivales);
        // Finishing the ladder unlocks the weapon named ArmaSinglePlayer and clears the arcade
        // flag on the GameManager.
        Assert.False(GestorArmas.Instance.listaArmas.weaponList.Single(a => a.name == "ArmaSinglePlayer").locked);
        Assert.False(Juego.Manager.Arcade);
    }
}

public class PostPartidaTests
{
    [Fact]
    public void PostPartidaMuestraEstadisticasYRetratosYSigue()
    {
        // Four strokes by player 1, then a point, a lance on player 2's helmet, and finally player
        // 2's fall, which ends the match.
        Juego.Versus();
        Juego.Pedalea(1, 4);
        Juego.Ejecuta("frames 30");
        Juego.PuntoParaUno();
        Juego.Ejecuta("touch Personaje2/Casco Personaje1/Arma", "frames 125", "call Bandera Reinicia", "frames 240", "touch Personaje2 Suelo", "frames 125");
        Assert.Equal("PostPartida", Juego.Escena);
        // Each statistic is read from the Text of the same name. Pedaladas1 counts the four
        // strokes, Cabeza1 the helmet hit and Caidas2 the one fall.
        Assert.Equal(new[] { "3", "0", "0", "1", "1", "0", "4", "0" }, new[] { "Puntos1", "Puntos2", "Caidas1", "Caidas2", "Cabeza1", "Cabeza2", "Pedaladas1", "Pedaladas2" }.Select(Juego.Texto));
        // The longest-round label is the record formatted to two decimals plus "s"; a record of
        // 7.5 would show as "7.50s".
        Assert.Equal(Juego.Estadisticas.Record().ToString("0.00") + "s", Juego.Texto("MasLarga"));
        Assert.True(float.Parse(Juego.Texto("Velocidad1")) > 20);
        Assert.EndsWith("%", Juego.Texto("Equilibrio2"));

        PersPostPartida[] retratos = Object.FindObjectsOfType<PersPostPartida>();
        Assert.Equal(2, retratos.Length);
        Personajes[] jugadores = Juego.Manager.Jugadores;
        // Each portrait's sprite name is "Gana" or "Pierde" followed by the enum name of the
        // character. The winner faces forward (positive x scale) and the loser is mirrored
        // (negative x scale).
        Assert.Contains(retratos, r => r.renderer.sprite.name == "Gana" + jugadores[0] && r.transform.localScale.x > 0);
        Assert.Contains(retratos, r => r.renderer.sprite.name == "Pierde" + jugadores[1] && r.transform.localScale.x < 0);
        Assert.Equal(2, Object.FindObjectsOfType<Transform>().Count(t => t.name == "Particulas(Clone)"));
        Juego.SalDePostPartida();
        // Leaving a versus post-match returns to Seleccion, whereas the arcade test goes to
        // SeleccionArcade or Menu.
        Assert.Equal("Seleccion", Juego.Escena);
    }
}

public class LogrosTests
{
    [Fact]
    public void LogrosDesbloqueanArmasQueSoloSeRepartenDesbloqueadasYDisponibles()
    {
        Juego.Versus();
        // Before any unlock, both riders and the Bardo sprite carry the Escoba.
        Assert.Equal("Escoba", Juego.Busca<SpriteRenderer>("Personaje1/Arma").sprite.name);
        Assert.Equal("Escoba", Juego.Busca<SpriteRenderer>("Personaje2/Arma").sprite.name);
        Assert.Equal("Escoba", Juego.Busca<SpriteRenderer>("Bardo").sprite.name);
        GestorArmas gestor = GestorArmas.Instance;
        Assert.Contains(Juego.Busca<SpriteRenderer>("Personaje2/Casco").sprite, gestor.cascos.cascos);

        Juego.Ejecuta("touch Personaje2/Casco Personaje1/Arma", "frames 125", "call Bandera Reinicia", "frames 240");
        // CascoNormalAleatorio(i) is compared with the helmet worn by player index i, here 1 for
        // Personaje2, so after the reset it reads the helmet newly chosen for that round.
        Assert.Equal(gestor.CascoNormalAleatorio(1), Juego.Busca<SpriteRenderer>("Personaje2/Casco").sprite);
        Juego.PuntoParaUno();
        while (gestor.CascoNormalAleatorio(0) != gestor.spriteCorona) gestor.ReasignarCascoAleatorio(0);
        Juego.Ejecuta("touch Personaje2 Personaje1/Arma", "frames 125", "frames 70");
        Assert.Equal("PostPartida", Juego.Escena);

        List<string> vistos = new List<string>();
        for (int i = 0; i < 2; i++)
        {
            // One unlock popup is shown per Submit. The names are sorted before comparing, so the
            // order of the popups does not matter.
            vistos.Add(Juego.Busca<Image>("Desbloqueado/Icono").sprite.name);
            Juego.Ejecuta("press Submit", "frames 70");
        }
        // Once both popups are closed, no object named Desbloqueado remains, and Consola.Busca
        // throws ArgumentException for an unknown name.
        Assert.Throws<System.ArgumentException>(() => Consola.Busca("Desbloqueado"));
        Assert.Equal(new[] { "ArmaCorona", "Fregona" }, vistos.OrderBy(n => n));
        Juego.SalDePostPartida();

        HashSet<string> repartidas = new HashSet<string>();
        // Six fresh deals. Every weapon dealt must be one of the three unlocked names, and more
        // than one of them must show up.
        for (int i = 0; i < 6; i++)
        {
            Juego.Ejecuta("call Seleccion Jugar", "frames 2");
            repartidas.Add(Juego.Busca<SpriteRenderer>("Personaje1/Arma").sprite.name);
            repartidas.Add(Juego.Busca<SpriteRenderer>("Personaje2/Arma").sprite.name);
            Juego.Ejecuta("call GameManager SalirAlMenu", "call Menu Versus");
        }
        Assert.Subset(new HashSet<string> { "Escoba", "Fregona", "ArmaCorona" }, repartidas);
        Assert.True(repartidas.Count > 1);
    }
}

public class MusicaTests
{
    [Fact]
    public void UnaMusicaQueCambiaDeClipPorEscenaYReiniciaSegunElClip()
    {
        // Juego.Inicia with no argument starts in Intro, and Splash Cargar then moves to Menu.
        Juego.Inicia();
        Juego.Ejecuta("frames 2", "call Splash Cargar", "frames 2");
        Musica musica = Musica.instance;
        AudioSource fuente = musica.GetComponent<AudioSource>();
        Assert.Single(Object.FindObjectsOfType<Musica>());
        Assert.True(fuente.isPlaying);
        Assert.Equal("MusicaMenu", fuente.clip.name);

        Juego.Ejecuta("call Menu Versus", "frames 1");
        // On entering selection, TiempoMusica is one of two start points: 0 or 12.5 seconds.
        Assert.Contains(Manager.TiempoMusica, new[] { 0, 12.5f });
        Juego.Ejecuta("call Seleccion Jugar", "frames 2");
        // The same Musica object outlives the scene change, and only its clip is swapped and
        // restarted at 0.
        Assert.Same(musica, Musica.instance);
        Assert.Equal("MusicaPartida", fuente.clip.name);
        Assert.Equal(0, fuente.time);
        Juego.Ejecuta("frames 240");
        List<float> inicios = new List<float>();
        for (int i = 0; i < 3; i++)
        {
            // The playback position is set to 99 before each round ends, so any later value shows
            // where the restart put it. The third round ends with a fall instead of a hit.
            fuente.time = 99;
            Juego.Ejecuta(i == 2 ? "touch Personaje1 Suelo" : "touch Personaje2 Personaje1/Arma", "frames 125", "call Bandera Reinicia", "frames 240");
            inicios.Add(fuente.time);
        }
        // After each reset, music resumes at 0, 30 or 60 seconds, and at least one of the three
        // resets lands past the start.
        Assert.Subset(new HashSet<float> { 0, 30, 60 }, new HashSet<float>(inicios));
        Assert.Contains(inicios, t => t > 0);

        Juego.Ejecuta("call GameManager SalirAlMenu", "call Menu Versus", "call GameManager SeleccionaModo 1", "call Seleccion Jugar", "frames 2");
        Assert.Equal("MusicaOlimpico", fuente.clip.name);
        fuente.time = 99;
        // In mode 1 no flag call follows the hit, and the clip is still at the 99 seconds set
        // above.
        Juego.Ejecuta("frames 240", "touch Personaje2 Personaje1/Arma", "frames 125", "frames 5");
        Assert.Equal(99, fuente.time);
        Juego.Ejecuta("call GameManager SeleccionaModo 2", "call GameManager JugarVersus", "call Seleccion Jugar", "frames 2");
        Assert.Equal("MusicaStreet", fuente.clip.name);
    }
}
