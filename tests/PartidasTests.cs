/*
 * Plays whole matches through the Juego helper and console commands ("frames", "touch", "axis",
 * "call", "press"), then checks scenes, on-screen texts, physics and statistics for each game
 * mode, the tutorial, pause and display options. Each test starts its own scene with
 * Juego.Versus(mode) or Juego.Inicia and then advances frames. The frame counts carry the timings
 * these tests expect: the countdown, 125 frames after a deciding touch, and 240 frames between
 * rounds. Statistics use player indices 0 and 1, while object names use Personaje1 and Personaje2.
 */
using System.Linq;
using Injustas;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartidasTests
{
    [Fact]
    public void VersusVaDeSeleccionAPartidaYPostPartidaYVuelveConEstadisticasANuevo()
    {
        // Mode 4 is expected to load the Caracoles scene, and three points for player one are
        // expected to end the match there.
        Juego.Versus(4);
        Assert.Equal("Caracoles", Juego.Escena);
        Juego.PuntoParaUno();
        Juego.PuntoParaUno();
        Juego.Ejecuta("touch Personaje2 Personaje1/Arma", "frames 125");
        Assert.Equal("PostPartida", Juego.Escena);
        Assert.Equal("3", Juego.Texto("Puntos1"));
        // Leaving PostPartida should return to character selection with the statistics cleared, so
        // player index 0 reads 0 points again.
        Juego.SalDePostPartida();
        Assert.Equal("Seleccion", Juego.Escena);
        Assert.Equal(0, Juego.Estadisticas.GetPuntos(0));
    }

    [Fact]
    public void PartidaEstandarCuentaDaControlYElPrimeroEnTresPuntosGana()
    {
        Juego.Inicia("Menu");
        // The countdown is traced in frames: after 30 frames "3" shows and there is no control,
        // 120 frames later "1" shows, 50 frames later it is "Go!" with control, and 40 frames
        // after that the text is a single space.
        Juego.Ejecuta("call Menu Versus", "call Seleccion Jugar", "frames 30");
        Assert.IsType<ManagerNormal>(Juego.Partida);
        Assert.Equal("3", Juego.Texto("Cuenta1"));
        Assert.False(Juego.Partida.control);
        Juego.Ejecuta("frames 120");
        Assert.Equal("1", Juego.Texto("Cuenta2"));
        Juego.Ejecuta("frames 50");
        Assert.Equal("Go!", Juego.Texto("Cuenta1"));
        Assert.True(Juego.Partida.control);
        Assert.True(Juego.Busca<Animator>("BanderaCuenta").GetBool("Bandera"));
        Juego.Ejecuta("frames 40");
        Assert.Equal(" ", Juego.Texto("Cuenta1"));

        Transform uno = Juego.Busca<Transform>("Personaje1"), dos = Juego.Busca<Transform>("Personaje2");
        float x1 = uno.position.x, x2 = dos.position.x;
        // Six pedal strokes by player one should move him more than one unit right and leave
        // player two where he was, to three decimals. Only index 0's pedal count is checked, and
        // it should read exactly 6.
        Juego.Pedalea(1, 6);
        Assert.True(uno.position.x > x1 + 1);
        Assert.Equal(x2, dos.position.x, 3);
        Juego.Pedalea(2, 6);
        Assert.True(dos.position.x < x2 - 1);
        Assert.Equal(6, Juego.Estadisticas.GetPedaladas(0));

        Juego.Ejecuta("axis Horizontal1 1", "frames 5", "axis Horizontal1 0");
        // In Unity 2D a negative angular velocity is clockwise, so holding the horizontal axis for
        // 5 frames should spin the rider clockwise faster than 50 degrees per second.
        Assert.True(uno.GetComponent<Rigidbody2D>().angularVelocity < -50);
        Transform brazo = Juego.Busca<Transform>("Personaje1/Brazo");
        float angulo = brazo.eulerAngles.z;
        Juego.Ejecuta("axis Vertical1 1", "frames 20", "axis Vertical1 0");
        // Mathf.DeltaAngle gives the signed shortest difference, so a rotation that wraps past 360
        // still counts as a rise of more than 30 degrees.
        Assert.True(Mathf.DeltaAngle(angulo, brazo.eulerAngles.z) > 30);

        Juego.Ejecuta("touch Personaje2 Personaje1/Arma", "frames 125");
        Assert.True(Juego.Busca<Animator>("Bandera").GetBool("Bandera"));
        // The point is only shown on the scoreboard after the flag's Reinicia call, which is why
        // Puntos1 is checked one frame later.
        Juego.Ejecuta("call Bandera Reinicia", "frames 1");
        Assert.Equal("1", Juego.Texto("Puntos1"));
        // Player one falling to the ground after the 240-frame pause between rounds is expected to
        // give the point to player two.
        Juego.Ejecuta("frames 240", "touch Personaje1 Suelo", "frames 125", "call Bandera Reinicia", "frames 240");
        Assert.Equal("1", Juego.Texto("Puntos2"));
        // Un golpe en la cabeza termina la ronda; la caída que le sigue ya no puntúa.
        Juego.Ejecuta("touch Personaje2/Cabeza Personaje1/Arma", "frames 5", "touch Personaje2 Suelo", "frames 125", "call Bandera Reinicia", "frames 1");
        Assert.Equal(1, Juego.Estadisticas.GetCabeza(0));
        Assert.Equal("2", Juego.Texto("Puntos1"));
        // The third point, here from the helmet, should end the match in PostPartida with index 0
        // as the winner.
        Juego.Ejecuta("frames 240", "touch Personaje2/Casco Personaje1/Arma", "frames 125");
        Assert.Equal("PostPartida", Juego.Escena);
        Assert.Equal(0, Juego.Estadisticas.GetGanador());
    }

    [Fact]
    public void PartidaRetroPoneLaPantallaDeGameBoy()
    {
        Juego.Versus(3);
        Assert.IsType<ManagerRetro>(Juego.Partida);
        CamaraGB[] camaras = Object.FindObjectsOfType<CamaraGB>();
        Assert.Equal(2, camaras.Length);
        // Each of the two Game Boy cameras is expected to sit 3 units to the right of its rider;
        // CamaraGB1 is checked against Personaje1.
        Assert.Equal(Juego.Busca<Transform>("Personaje1").position.x + 3, Juego.Busca<Transform>("CamaraGB1").position.x, 3);
        Juego.PuntoParaUno();
        Assert.Equal("1", Juego.Texto("Puntos1"));
    }

    [Fact]
    public void CaracolesLlevanALosJinetesYSeAsustanConLaLanzaAlFrente()
    {
        Juego.Versus(4);
        // In snail mode no Pedalear component exists, yet the rider still moves more than 0.5
        // units in 60 frames without any input.
        Assert.Empty(Object.FindObjectsOfType<Pedalear>());
        Transform uno = Juego.Busca<Transform>("Personaje1");
        float x = uno.position.x;
        Juego.Ejecuta("frames 60");
        Assert.True(uno.position.x > x + 0.5f);
        Assert.Equal("Escoba", Juego.Busca<SpriteRenderer>("Personaje1/Arma").sprite.name);

        Caracol caracol = Juego.Busca<Caracol>("Personaje1/Caracol");
        Transform brazo = Juego.Busca<Transform>("Personaje1/Brazo");
        // Aiming the arm to 0 degrees, lance straight ahead, should scare the snail. After 30
        // frames to settle, the rider should not move during the next 30 frames, to two decimals.
        Apunta(brazo, 0);
        Assert.True(caracol.asustado);
        Juego.Ejecuta("frames 30");
        x = uno.position.x;
        Juego.Ejecuta("frames 30");
        Assert.Equal(x, uno.position.x, 2);
        Apunta(brazo, 80);
        Assert.False(caracol.asustado);
        // Raising the arm to 80 degrees should calm the snail again, and the snail weapon should
        // then be among the unlocks.
        Assert.Contains("ArmaCaracoles", GestorArmas.Instance.Unlock().Select(a => a.name));

        Juego.Inicia("Menu");
        // Every weapon is locked before snail mode restarts, so the rider is expected to fall back
        // to the "Lanza" sprite and the no-weapons variant of the unlock is queued.
        foreach (Weapon arma in GestorArmas.Instance.listaArmas.weaponList) arma.locked = true;
        Juego.Ejecuta("call Menu Versus", "call GameManager SeleccionaModo 4", "call Seleccion Jugar");
        Consola.Ejecuta("frames 5");
        // Sin armas desbloqueadas el bardo no tiene qué mostrar: ArmaDelBardo falla, como se sabe.
        Assert.Equal(new[] { "ArgumentOutOfRangeException" }, Motor.Errores.Select(e => e.Split(':')[0]));
        Assert.Equal("Lanza", Juego.Busca<SpriteRenderer>("Personaje1/Arma").sprite.name);
        Assert.Contains("ArmaCaracolesSinArmas", GestorArmas.Instance.Unlock().Select(a => a.name));
    }

    static void Apunta(Transform brazo, float angulo)
    {
        // At most 200 frames are used. Each frame pushes the vertical axis by the sign of the
        // shortest angle to the target, until the arm is within 5 degrees. For example, an arm at
        // 350 aimed at 0 gives a DeltaAngle of 10, so it pushes +1.
        for (int i = 0; i < 200 && Mathf.Abs(Mathf.DeltaAngle(brazo.eulerAngles.z, angulo)) > 5; i++)
            Juego.Ejecuta("axis Vertical1 " + Mathf.Sign(Mathf.DeltaAngle(brazo.eulerAngles.z, angulo)), "frames 1");
        // The axis is reset so the arm stops moving once the loop ends.
        Juego.Ejecuta("axis Vertical1 0");
    }

    [Fact]
    public void OlimpicoDaMedioUnoYDosPuntosCastigaLaPasividadYGanaConSiete()
    {
        Juego.Versus(1);
        // Olympic mode dresses player two in "Careta2" and arms player one with "Florete1". A
        // chest touch is worth 1 point.
        Assert.Equal("Careta2", Juego.Busca<SpriteRenderer>("Personaje2/Casco").sprite.name);
        Assert.Equal("Florete1", Juego.Busca<SpriteRenderer>("Personaje1/Arma").sprite.name);
        Juego.Ejecuta("touch Personaje2 Personaje1/Arma", "frames 125");
        Assert.Equal(1, Juego.Estadisticas.GetPuntosFloat(0));
        // The scores build up as 1, then 3 after a helmet touch worth 2, then 3.5 after the
        // opponent falls, worth half a point.
        Juego.Ejecuta("frames 240", "touch Personaje2/Casco Personaje1/Arma", "frames 125", "frames 240", "touch Personaje2 Suelo", "frames 125", "frames 240");
        Assert.Equal(3.5f, Juego.Estadisticas.GetPuntosFloat(0));

        Juego.Ejecuta("frames 150");
        // After 150 idle frames the referee is expected to warn toward the right and show his
        // speech bubble.
        Assert.True(Juego.Busca<Animator>("Arbitro").GetBool("AvisoDcha"));
        Assert.True(Juego.Busca<SpriteRenderer>("Arbitro/Bocadillo").enabled);
        // After player one pedals 130 times, the expected totals are 4.5 for index 0 and 0 for
        // index 1, and a mueveAPosicion component should exist.
        Juego.Pedalea(1, 130);
        Assert.Equal(4.5f, Juego.Estadisticas.GetPuntosFloat(0));
        Assert.Equal(0f, Juego.Estadisticas.GetPuntosFloat(1));
        Assert.NotNull(Object.FindObjectOfType<mueveAPosicion>());

        Juego.Ejecuta("frames 30", "touch Personaje2/Casco Personaje1/Arma", "frames 125");
        // Another helmet touch brings the score to 6.5. The fall that follows adds 0.5, reaching 7
        // and ending the match, which the manager records as olympic with 7 rounds.
        Assert.Equal(6.5f, Juego.Estadisticas.GetPuntosFloat(0));
        Juego.Ejecuta("frames 240", "touch Personaje2 Suelo", "frames 125");
        Assert.Equal("PostPartida", Juego.Escena);
        Assert.True(Juego.Manager.olimpico);
        Assert.Equal(7, Juego.Manager.numeroDeRondas);
        Juego.SalDePostPartida();
        // Choosing mode 0 again should restore 3 rounds and turn the olympic flag off.
        Juego.Ejecuta("call GameManager SeleccionaModo 0", "call Seleccion Jugar");
        Assert.Equal(3, Juego.Manager.numeroDeRondas);
        Assert.False(Juego.Manager.olimpico);
    }

    [Fact]
    public void CallejeroQuitaVidaConEsperaPorParteYMediosPuntos()
    {
        Juego.Versus(2);
        // The same touch twice in one frame is expected to score only once, so index 0 has 1
        // point.
        Juego.Ejecuta("touch Personaje2 Personaje1/Arma", "touch Personaje2 Personaje1/Arma");
        Assert.Equal(1, Juego.Estadisticas.GetPuntosFloat(0));
        // A chest touch after 60 frames gives 2. Player one touching the chicken gives player two
        // 0.5, and player two's fall gives player one 0.5. That makes 2.5 to 0.5, and the match
        // goes on.
        Juego.Ejecuta("frames 60", "touch Personaje2 Personaje1/Arma", "touch Personaje1 Gallina", "touch Personaje2 Suelo", "frames 100");
        Assert.Equal(2.5f, Juego.Estadisticas.GetPuntosFloat(0));
        Assert.Equal(0.5f, Juego.Estadisticas.GetPuntosFloat(1));
        Assert.True(Juego.Partida.enPartida);
        // The street scoreboard's two sliders are expected to mirror the float scores.
        Slider[] barras = Juego.Busca<PuntosStreetUI>("Marcador").marcador;
        Assert.Equal(2.5f, barras[0].value, 1);
        Assert.Equal(0.5f, barras[1].value, 1);
        Juego.Ejecuta("touch Personaje2 Personaje1/Arma", "frames 125");
        Assert.Equal("PostPartida", Juego.Escena);
    }

    [Fact]
    public void TutorialEnsenaEquilibrioPedaleoYArmaYVuelveAlMenu()
    {
        Juego.Inicia("Menu");
        Juego.Ejecuta("call Menu Tutorial", "frames 400");
        ManagerTutorial tutorial = (ManagerTutorial)Juego.Partida;
        Assert.Equal(0, tutorial.parteDelTutorial);
        // During the balance part the rider has no weapon yet, so looking up Personaje1/Arma
        // through the console is expected to throw ArgumentException.
        Assert.Throws<System.ArgumentException>(() => Consola.Busca("Personaje1/Arma"));
        Juego.Ejecuta("frames 210");
        Assert.Equal("TutoPedaleo", Juego.Texto("Texto"));
        Transform monociclo = Juego.Busca<Transform>("Personaje1/Monociclo");
        float x = monociclo.position.x;
        Juego.Pedalea(1, 4);
        Assert.True(monociclo.position.x > x + 1);
        // Touching the other character should move on to the weapon lesson and put the unicycle
        // back at its starting x.
        Juego.Ejecuta("touch Personaje1 Personaje2", "frames 60");
        Assert.Equal("TutoArma", Juego.Texto("Texto"));
        Assert.Equal(x, monociclo.position.x, 3);
        Juego.Ejecuta("touch Personaje2 Personaje1/Arma", "frames 120");
        // A weapon hit takes the tutorial to part 4, and 65 frames later it is back at the menu.
        Assert.Equal(4, tutorial.parteDelTutorial);
        Juego.Ejecuta("frames 65");
        Assert.Equal("Menu", Juego.Escena);
    }

    [Fact]
    public void PausaDetieneYReanudaLaPartida()
    {
        Juego.Inicia("Menu");
        // The pause is pressed during the countdown. 300 frames later the time scale is 0 and the
        // countdown still shows "3".
        Juego.Ejecuta("call Menu Versus", "call Seleccion Jugar", "frames 30", "press Escape", "frames 300");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("3", Juego.Texto("Cuenta1"));
        // Pressing Pause resumes the match, so the countdown completes within 200 frames and gives
        // control.
        Juego.Ejecuta("press Pause", "frames 200");
        Assert.True(Juego.Partida.control);
    }

    [Fact]
    public void PixeladoSigueLaAlturaDePantalla()
    {
        Juego.Inicia("Opciones");
        Juego.Ejecuta("call Resolucion Set 0", "call Opciones Atras", "call Menu Versus", "call Seleccion Jugar", "frames 2");
        // Resolution option 0 is expected to set the pixelate zoom to 720/270, about 2.667.
        Assert.Equal(720 / 270f, Resources.Load<Material>("Materials/Pixel-Pixelate").GetFloat("_Zoom"));
    }

    [Fact]
    public void CajaDePuntosDeDepuracionLeePlayerPrefs()
    {
        Juego.Inicia("Menu");
        PlayerPrefs.SetInt("Puntos2", 4);
        Juego.Ejecuta("call Menu Versus", "call Seleccion Jugar", "frames 2");
        // The debug score boxes read PlayerPrefs, so "Puntos2" set to 4 appears under "Jugador 2"
        // while "Jugador 1" shows 0.
        Assert.Equal(new[] { "Jugador 1\n\n0", "Jugador 2\n\n4" }, GUI.cajas);
    }
}
