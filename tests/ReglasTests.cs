/*
 * Checks the scoring and progression rules by calling game objects directly rather than only
 * feeding input. It covers character and difficulty selection, the scene flow objects, each mode's
 * ManagerPartida scoring, the tutorial's part changes, the unlocks granted on PostPartida, arcade
 * achievements, the weapon manager's queue and helmets, pedaling, and the grid layout. Desbloquea
 * fills the statistics in Seleccion, loads PostPartida and returns the conditioned weapons now
 * unlocked, so several unlock checks share it. The expected results show unlocks persisting
 * between calls within one test.
 */
using System.Collections.Generic;
using System.Linq;
using Injustas;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ReglasTests
{
    [Fact]
    public void SeleccionNuncaDaElMismoPersonajeYLaDificultadDaLaVuelta()
    {
        Juego.Inicia("Seleccion");
        Juego.Ejecuta("frames 1");
        ControlPantallaSeleccion seleccion = Juego.Busca<ControlPantallaSeleccion>("Seleccion");
        string[] acciones = { "PersonajeSiguiente", "PersonajeAnterior", "PersonajeOtraFila" };
        for (int i = 0; i < 60; i++)
        {
            // (i/3)%2 switches the player every three steps while the action cycles each step. For
            // example, i=4 sends "PersonajeAnterior" to player 2. Across all 60 steps the two
            // players must never share a character, and player one must stay within the eight
            // values 0 to 7.
            seleccion.SendMessage(acciones[i % 3], 1 + i / 3 % 2);
            Assert.NotEqual(seleccion.Jugadores[0], seleccion.Jugadores[1]);
            Assert.InRange((int)seleccion.Jugadores[0], 0, 7);
        }
        seleccion.Jugadores[0] = Personajes.Chuck;
        seleccion.Jugadores[1] = Personajes.John;
        seleccion.PersonajeSiguiente(1);
        // Starting from Chuck, next should give Lianne and previous should return to Chuck.
        // Changing row for player two from John should give KT.
        Assert.Equal(Personajes.Lianne, seleccion.Jugadores[0]);
        seleccion.PersonajeAnterior(1);
        Assert.Equal(Personajes.Chuck, seleccion.Jugadores[0]);
        seleccion.PersonajeOtraFila(2);
        Assert.Equal(Personajes.KT, seleccion.Jugadores[1]);

        // Difficulty is expected to wrap both ways: previous from the start shows "4", and next
        // from there shows "1".
        seleccion.DificultadAnterior(1);
        Assert.Equal("4", Juego.Texto("Dificultad1"));
        seleccion.DificultadSiguiente(1);
        Assert.Equal("1", Juego.Texto("Dificultad1"));
    }

    [Fact]
    public void FlujoEncolaElModoYPostPartidaYVuelveAlInicio()
    {
        FlujoVersus versus = new FlujoVersus();
        // Before any mode is chosen, the flow is expected to keep returning Seleccion.
        Assert.Equal("Seleccion", versus.SiguienteEscena());
        Assert.Equal("Seleccion", versus.SiguienteEscena());
        // This array is indexed by each mode's integer value; modes 0 and 3 expect the literal
        // "escena". Each match scene should be followed by PostPartida and then Seleccion.
        string[] esperadas = { "escena", "Olimpico", "Street", "escena", "Caracoles" };
        foreach (ModoDeJuego modo in System.Enum.GetValues(typeof(ModoDeJuego)))
        {
            versus.SeleccionaModoVersus(modo);
            Assert.Equal(esperadas[(int)modo], versus.SiguienteEscena());
            Assert.Equal("PostPartida", versus.SiguienteEscena());
            Assert.Equal("Seleccion", versus.SiguienteEscena());
        }
        versus.SeleccionaModoVersus(ModoDeJuego.Normal);
        // After Reinicia the flow should behave as it did before any mode was chosen.
        versus.Reinicia();
        Assert.Equal("Seleccion", versus.SiguienteEscena());
        Assert.Equal("Seleccion", versus.SiguienteEscena());
        FlujoArcade arcade = new FlujoArcade();
        Assert.True(arcade.arcade && !versus.arcade);
        Assert.Equal("SeleccionArcade", arcade.SiguienteEscena());
    }

    [Fact]
    public void EstandarPuntuaSoloEnJuegoYCuentaCabezasYCaidas()
    {
        Juego.Versus();
        ManagerPartida partida = Juego.Partida;
        // A head hit on player index 1 should score 1 for index 0 and count a head hit. The chest
        // hit and jump that follow should not score, as play has already stopped.
        partida.RecibeGolpeEnCabeza(1);
        partida.RecibeGolpeEnPecho(0);
        partida.Salta(1);
        Assert.Equal(new[] { 1f, 0f }, new[] { Juego.Estadisticas.GetPuntosFloat(0), Juego.Estadisticas.GetPuntosFloat(1) });
        Assert.Equal(1, Juego.Estadisticas.GetCabeza(0));
        // A fall is still counted after the round ends, but it gives the other player no point.
        partida.CaeAlSuelo(0);
        Assert.Equal(1, Juego.Estadisticas.GetCaidas(0));
        Assert.Equal(0f, Juego.Estadisticas.GetPuntosFloat(1));
    }

    [Fact]
    public void OlimpicoEsperaUnSegundoPorJugadorYParpadeaLosMediosPuntos()
    {
        Juego.Versus(1);
        ManagerOlimpico partida = (ManagerOlimpico)Juego.Partida;
        // Two chicken hits on the same player right after each other count only once, for 0.5. A
        // chest hit then gives index 1 a full point and stops play.
        partida.RecibeGolpeConGallina(1);
        partida.RecibeGolpeConGallina(1);
        Assert.Equal(0.5f, Juego.Estadisticas.GetPuntosFloat(0));
        Assert.True(partida.enPartida);
        partida.RecibeGolpeEnPecho(0);
        Assert.Equal(1f, Juego.Estadisticas.GetPuntosFloat(1));
        Assert.False(partida.enPartida);

        Dictionary<bool, int> vistos = new Dictionary<bool, int>();
        for (int i = 0; i < 90; i++)
        {
            Juego.Ejecuta("frames 1");
            // Time.time % 1.4 <= 0.8 splits each 1.4-second cycle into two phases. The dictionary
            // keeps the last integer score seen in each phase, and the marcador slider must always
            // match it.
            vistos[Time.time % 1.4f <= 0.8f] = partida.GetPuntos(0);
            Assert.Equal(partida.GetPuntos(0), Juego.Busca<PuntosOlimpicoUI>("Marcador").marcador[1].value);
        }
        // The half point blinks: it should read as 1 in the first phase and 0 in the second.
        Assert.Equal(1, vistos[true]);
        Assert.Equal(0, vistos[false]);

        Juego.Inicia("PostPartida");
        ManagerOlimpico otro = new GameObject().AddComponent<ManagerOlimpico>();
        Juego.Ejecuta("frames 1");
        Juego.Estadisticas.SumaPuntos(0, 2.5f);
        // Outside a match the half point no longer blinks, and 2.5 is expected to read as 2.
        Assert.Equal(2, otro.GetPuntos(0));
    }

    [Fact]
    public void CallejeroEsperaPorParteYCaidasYGallinasCuentanFueraDeJuego()
    {
        Juego.Versus(2);
        ManagerPartida partida = Juego.Partida;
        // A chest hit worth 1 and a head hit worth 2 in the same frame should both count, reaching
        // 3, ending play, and making index 0 the winner.
        partida.RecibeGolpeEnPecho(1);
        partida.RecibeGolpeEnCabeza(1);
        Assert.Equal(3f, Juego.Estadisticas.GetPuntosFloat(0));
        Assert.False(partida.enPartida);
        Assert.Equal(0, Juego.Estadisticas.GetGanador());

        Juego.Versus(2);
        partida = Juego.Partida;
        // A jump is expected to stop play on its own. After that the chest hit scores nothing, but
        // the fall and the chicken hit each still give 0.5.
        partida.Salta(1);
        Assert.False(partida.enPartida);
        partida.RecibeGolpeEnPecho(1);
        partida.CaeAlSuelo(1);
        partida.RecibeGolpeConGallina(0);
        Assert.Equal(0.5f, Juego.Estadisticas.GetPuntosFloat(0));
        Assert.Equal(0.5f, Juego.Estadisticas.GetPuntosFloat(1));
        Juego.Ejecuta("frames 125");
        Assert.True(Juego.Busca<Animator>("Bandera").GetBool("Bandera"));
    }

    [Fact]
    public void TutorialRepiteElEquilibrioTrasUnaCaidaYSaltaAlCabezazo()
    {
        Juego.Inicia("Controles");
        // Falling during the balance part is expected to restart it, so it is still part 0 after
        // 400 frames and reaches part 1 only 220 frames later.
        Juego.Ejecuta("frames 300", "touch Personaje1 Suelo", "frames 400");
        ManagerTutorial tutorial = (ManagerTutorial)Juego.Partida;
        Assert.Equal(0, tutorial.parteDelTutorial);
        Juego.Ejecuta("frames 220");
        Assert.Equal(1, tutorial.parteDelTutorial);
        Juego.Ejecuta("touch Personaje1 Suelo");
        // A fall in part 1 is expected to jump to part 3, the header lesson, and touching the
        // other character then leads to part 2.
        Assert.Equal(3, tutorial.parteDelTutorial);
        Assert.Equal("TutoCabezazo", Juego.Texto("Texto"));
        Juego.Ejecuta("frames 10", "touch Personaje1 Personaje2");
        Assert.Equal(2, tutorial.parteDelTutorial);
    }

    /// <summary>Loads PostPartida after a match with these statistics, and gives what it unlocked.</summary>
    static string[] Desbloquea(int rondas, bool olimpico, System.Action<ControlEstadisticas> partida)
    {
        Juego.Inicia("Seleccion");
        Juego.Ejecuta("frames 1");
        Juego.Manager.numeroDeRondas = rondas;
        Juego.Manager.olimpico = olimpico;
        Juego.Estadisticas.UpdateTimes(10);
        partida(Juego.Estadisticas);
        SceneManager.LoadScene("PostPartida");
        Juego.Ejecuta("frames 2");
        // Only unlocked weapons with a condition other than NONE are returned, sorted by name, so
        // the comparisons do not depend on list order or on weapons that start unlocked.
        return GestorArmas.Instance.listaArmas.weaponList.Where(a => !a.locked && a.unlockCondition != UnlockCondition.NONE).Select(a => a.name).OrderBy(n => n).ToArray();
    }

    [Fact]
    public void EstadisticasYCadaLogroDePostPartida()
    {
        ControlEstadisticas e = null;
        // The earlier unlock "Fregona" is expected in every later result, since the unlocks are
        // not reset between these calls. Four units of balance are expected to read back as 40.
        Assert.Equal(new[] { "Fregona" }, Desbloquea(3, false, c => { e = c; c.SumaEquilibrio(0, 4); c.SumaPuntos(0, 3); }));
        Assert.Equal(40, e.GetEquilibrio(0));
        Assert.Equal(new[] { "ArmaEquilibrio", "ArmaVelocidad", "Fregona" }, Desbloquea(1, true, c => { c.SumaEquilibrio(1, 6); c.SetVelocidad(0, 31); }));
        Assert.Equal(new[] { "ArmaSaltarAlOtro", "Fregona" }, Desbloquea(3, false, c => { c.SumaPuntos(0, 3); c.SumaPuntos(1, 1); c.SetSaltados(true); }));
        Assert.Equal(new[] { "ArmaTodosALaCabeza", "Fregona" }, Desbloquea(2, false, c => { c.SumaPuntos(0, 2); c.SumaPuntos(1, 1); c.SumaCabeza(1); c.SumaCabeza(1); }));
        Assert.Equal(new[] { "ArmaOlimpico", "Fregona" }, Desbloquea(7, true, c => c.SumaPuntos(0, 7)));

        Desbloquea(3, false, c => { });
        // The load inside the Desbloquea call above counts as the first. Of the reloads numbered 2
        // to 10, only the 3rd and the 10th should show a CambiaImagen.
        for (int i = 2; i <= 10; i++)
        {
            SceneManager.LoadScene("PostPartida");
            Juego.Ejecuta("frames 2");
            Assert.Equal(i == 3 || i == 10, Object.FindObjectsOfType<CambiaImagen>().Length > 0);
        }

        Juego.Inicia("Seleccion");
        Juego.Ejecuta("frames 1");
        Juego.Estadisticas.UpdateTimes(2);
        Juego.Estadisticas.CompruebaTiempoRecord();
        Juego.Estadisticas.EmpiezaNuevaRonda();
        Juego.Estadisticas.UpdateTimes(1);
        Juego.Estadisticas.CompruebaTiempoRecord();
        // A round of 2 followed by a round of 1 is expected to leave the record at 2.
        Assert.Equal(2, Juego.Estadisticas.Record());
    }

    [Fact]
    public void ArcadeCompletoConUnoYConTodosLosPersonajes()
    {
        Juego.Inicia("Menu");
        Juego.Ejecuta("frames 1");
        AchievementsManager logros = AchievementsManager.Instance;
        logros.ComprobarArcade();
        Assert.Empty(GestorArmas.Instance.Unlock());
        for (int i = 0; i < 8; i++)
        {
            // Each step adds a win for character i and another for character 0. The first check
            // should unlock ArmaSinglePlayer, only the eighth should unlock ArmaAllSinglePlayer,
            // and the steps between should unlock nothing.
            logros.AddArcadeVictory((Personajes)i);
            logros.AddArcadeVictory((Personajes)0);
            logros.ComprobarArcade();
            Assert.Equal(i == 0 ? new[] { "ArmaSinglePlayer" } : i == 7 ? new[] { "ArmaAllSinglePlayer" } : new string[0], GestorArmas.Instance.Unlock().Select(a => a.name));
        }
    }

    [Fact]
    public void GestorDesbloqueaSoloLoPedidoUnaVezYGuardaElCasco()
    {
        Juego.Inicia("Menu");
        Juego.Ejecuta("frames 1");
        GestorArmas gestor = GestorArmas.Instance;
        gestor.QueueUnlock(UnlockCondition.Velocidad, "uno");
        gestor.QueueUnlock(UnlockCondition.Velocidad, "otra vez");
        gestor.QueueUnlock(UnlockCondition.NONE, "ya desbloqueada");
        // A condition queued twice yields its weapon once and NONE yields nothing. The second
        // Unlock is empty because the first one emptied the queue, and weapons that were not asked
        // for, such as ArmaEquilibrio, stay locked.
        Assert.Equal(new[] { "ArmaVelocidad" }, gestor.Unlock().Select(a => a.name));
        Assert.Empty(gestor.Unlock());
        Assert.True(gestor.listaArmas.weaponList.Single(a => a.name == "ArmaEquilibrio").locked);

        Sprite casco = gestor.CascoNormalAleatorio(0);
        // The random helmet is kept per player until it is reassigned. Thirty reassignments are
        // expected to reach every helmet in the list.
        Assert.All(Enumerable.Range(0, 5), i => Assert.Same(casco, gestor.CascoNormalAleatorio(0)));
        HashSet<Sprite> vistos = new HashSet<Sprite>();
        for (int i = 0; i < 30; i++)
        {
            gestor.ReasignarCascoAleatorio(0);
            vistos.Add(gestor.CascoNormalAleatorio(0));
        }
        Assert.Equal(gestor.cascos.cascos.OrderBy(s => s.name), vistos.OrderBy(s => s.name));
        // The olympic mask for player index 1 is expected to be "Careta2", the same sprite seen in
        // the olympic match test.
        Assert.Equal("Careta2", gestor.CascoOlimpico(1).name);
    }

    [Fact]
    public void PedaleoAlternaYSoloOriginalRetrocede()
    {
        Juego.Versus();
        Rigidbody2D rueda = Juego.Busca<Rigidbody2D>("Personaje1/Monociclo");
        // An axis value of 0.2 is expected to be too weak to count as a pedal stroke.
        Juego.Ejecuta("axis Horizontal1 0.2", "frames 1");
        Assert.Equal(0, Juego.Estadisticas.GetPedaladas(0));
        // Pressing the same direction again after releasing it does not count again. The opposite
        // direction counts as the second stroke and still leaves the wheel moving forward.
        Juego.Ejecuta("axis Horizontal1 1", "frames 3", "axis Horizontal1 0", "frames 1", "axis Horizontal1 1", "frames 1");
        Assert.Equal(1, Juego.Estadisticas.GetPedaladas(0));
        Juego.Ejecuta("axis Horizontal1 -1", "frames 1", "axis Horizontal1 0");
        Assert.Equal(2, Juego.Estadisticas.GetPedaladas(0));
        Assert.True(rueda.velocity.x > 0);

        Juego.Inicia("Menu");
        // Lowering player one's difficulty once wraps it to 4, as the selection test shows, and
        // the 240 frames let the countdown finish.
        Juego.Ejecuta("call Menu Versus", "call Seleccion DificultadAnterior 1", "call Seleccion Jugar", "frames 240");
        rueda = Juego.Busca<Rigidbody2D>("Personaje1/Monociclo");
        // With that difficulty, a single backward push counts as a stroke and rolls the wheel
        // backward.
        Juego.Ejecuta("axis Horizontal1 0", "frames 1", "axis Horizontal1 -1", "frames 1", "axis Horizontal1 0");
        Assert.Equal(1, Juego.Estadisticas.GetPedaladas(0));
        Assert.True(rueda.velocity.x < 0);
    }

    [Fact]
    public void RejillaPorColumnasRedondeaLasFilasHaciaArriba()
    {
        Juego.Inicia("Seleccion");
        AutoGridLayout rejilla = Juego.Busca<AutoGridLayout>("Rejilla");
        // The column mode and column count are private fields, so they are set through reflection
        // to force three columns.
        typeof(AutoGridLayout).GetField("m_IsColumn", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(rejilla, true);
        typeof(AutoGridLayout).GetField("m_Column", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(rejilla, 3);
        Juego.Ejecuta("frames 1");
        // The expected cell is 830 wide minus 20 and 20, split over 3 columns, about 263.33. It is
        // 410 high minus 20 and 10, split over 3 rows, about 126.67.
        Assert.Equal(new Vector2((830 - 20 - 20) / 3f, (410 - 20 - 10) / 3f), rejilla.cellSize);
    }
}
