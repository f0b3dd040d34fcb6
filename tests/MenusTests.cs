/*
 * Drives the menus through typed commands: the intro and splash screens, the main menu's buttons,
 * highlights and sounds, the options screen, the selection screen, screenshots, and the selection
 * grid. Options are saved in the test's own working folder, which Juego.Inicia creates. A second
 * run of the game started in that same folder must read them back. The screenshot test reloads
 * PlayerPrefs in place to check that numbering carries on.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Injustas;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class MenusTests
{
    [Fact]
    public void IntroYPantallasDePasoLlevanAlMenu()
    {
        Juego.Inicia();
        // Eleven frames into the intro, the cursor is hidden and the how-to-play image shows its
        // sprite "0002".
        Juego.Ejecuta("frames 11");
        Assert.False(Cursor.visible);
        Assert.Equal("0002", Juego.Busca<Image>("ComoJugar").sprite.name);
        Juego.Ejecuta("frames 1000");
        // Even after 1000 frames the intro has not moved on; only the Splash Cargar call leaves
        // it.
        Assert.Equal("Intro", Juego.Escena);
        Juego.Ejecuta("call Splash Cargar");
        Assert.Equal("Menu", Juego.Escena);

        Juego.Inicia();
        // On a fresh start, Jump skips straight to Menu.
        Juego.Ejecuta("press Jump");
        Assert.Equal("Menu", Juego.Escena);

        // In the credits, a Jump 60 frames in is ignored. A Jump after another 60 frames returns
        // to Menu.
        Juego.Ejecuta("call Menu Creditos", "frames 60", "press Jump");
        Assert.Equal("Creditos", Juego.Escena);
        Juego.Ejecuta("frames 60", "press Jump");
        Assert.Equal("Menu", Juego.Escena);
        // Left alone, the credits return to Menu within 905 frames, and Cancel leaves them at
        // once.
        Juego.Ejecuta("call Menu Creditos", "frames 905");
        Assert.Equal("Menu", Juego.Escena);
        Juego.Ejecuta("call Menu Creditos", "press Cancel");
        Assert.Equal("Menu", Juego.Escena);
    }

    [Fact]
    public void MenuActivaSusBotonesYCadaUnoLlevaASuEscena()
    {
        Juego.Inicia("Menu");
        Juego.Ejecuta("frames 1");
        // The Versus button starts out non-interactable and becomes usable only after Titulo
        // ActivaBotonesMenu.
        Assert.False(Juego.Busca<Button>("Versus").interactable);
        Juego.Ejecuta("call Titulo ActivaBotonesMenu", "frames 1");
        Assert.True(Juego.Busca<Button>("Versus").interactable);
        Assert.True(Juego.Busca<Animator>("Tablon").GetBool("Entra"));
        Assert.True(Juego.Busca<Animator>("Jugar").GetBool("Highlighted"));

        Vector3 inicio = Juego.Busca<Transform>("Jugar").position;
        Juego.Ejecuta("call Flecha Highlight", "frames 40");
        Assert.True(Juego.Busca<Transform>("Jugar").position.x > inicio.x);
        Assert.Equal(Color.yellow, Juego.Busca<Text>("Jugar").color);
        Juego.Ejecuta("call Flecha offHighlight", "frames 2");
        Assert.Equal(Color.white, Juego.Busca<Text>("Jugar").color);
        // A short highlight cut off after five frames still ends with Jugar back exactly at its
        // starting position.
        Juego.Ejecuta("call Flecha Highlight", "frames 5", "call Flecha offHighlight", "frames 40");
        Assert.Equal(inicio, Juego.Busca<Transform>("Jugar").position);

        Transform flecha = Juego.Busca<Transform>("Flecha");
        // A punch on the arrow displaces and scales it for a few frames, and 30 frames later it is
        // back at the origin with unit scale.
        Juego.Ejecuta("call Flecha Derecha", "call Flecha punch", "frames 5");
        Assert.NotEqual(Vector3.zero, flecha.position);
        Assert.NotEqual(Vector3.one, flecha.localScale);
        Juego.Ejecuta("frames 30", "call Flecha Suena");
        Assert.Equal(Vector3.zero, flecha.position);
        Assert.Equal(Vector3.one, flecha.localScale);
        Assert.Equal("Boton", Juego.Busca<AudioSource>("Flecha").ultimoSonido.name);
        // El logo crece y vuelve, sin pasar nunca de cantidad.
        float mayor = 0;
        for (int i = 0; i < 120; i++)
        {
            Juego.Ejecuta("frames 1");
            mayor = Mathf.Max(mayor, Juego.Busca<Transform>("Logo").localScale.x);
        }
        // Over 120 frames the logo's largest x scale must reach 1.04 but never pass 1.051.
        Assert.InRange(mayor, 1.04f, 1.051f);

        Dictionary<string, string> destinos = new Dictionary<string, string> {
            { "Jugar", "SeleccionArcade" }, { "Versus", "Seleccion" }, { "Tutorial", "Controles" },
            { "Controles", "Controles" }, { "Opciones", "Opciones" }, { "Creditos", "Creditos" } };
        // Each button leads to its own scene, and both Tutorial and Controles open Controles.
        // Every button starts from a fresh Menu so that one press does not affect the next.
        foreach (KeyValuePair<string, string> destino in destinos)
        {
            Juego.Inicia("Menu");
            AudioSource fuente = Juego.Busca<AudioSource>("Menu");
            Juego.Ejecuta("call " + destino.Key + " Llama");
            Assert.Equal(destino.Value, Juego.Escena);
            Assert.Equal("Enter", fuente.ultimoSonido.name);
        }
        Juego.Inicia("Menu");
        Juego.Ejecuta("call Salir Llama");
        // Salir does not load a scene. It ends the program, which Motor.Terminado reports, and
        // plays SalirMenu.
        Assert.True(Motor.Terminado);
        Assert.Equal("SalirMenu", Juego.Busca<AudioSource>("Menu").ultimoSonido.name);
    }

    [Fact]
    public void OpcionesSeGuardanSeAplicanYVuelvenAlReiniciar()
    {
        Juego.Inicia("Menu");
        // Al abrir, el deslizador tiembla con el valor guardado; luego temblores que se solapan.
        Juego.Ejecuta("call Menu Opciones", "frames 70");
        Vector3 deslizador = Juego.Busca<Transform>("Screenshake").position;
        Juego.Ejecuta("call VolumenMusica Set 0.3", "call VolumenSonido Set 0.5",
            "call Screenshake Set 0.25", "frames 5", "call Screenshake Set 0.5", "frames 5", "call Screenshake Set 0.25", "call Resolucion Set 0");
        Assert.Equal(0.3f, Juego.Busca<AudioSource>("Musica").volume);
        Assert.Equal(0.5f, Manager.soundVolume);
        Assert.Equal(0.25f, Manager.shakePower);
        Juego.Ejecuta("frames 40");
        Assert.Equal(deslizador, Juego.Busca<Transform>("Screenshake").position);
        Assert.Equal(1280, Screen.width);
        // Resolution index 0 gives a width of 1280 and the label "1280 x 720, 60hz".
        Assert.Equal("1280 x 720, 60hz", Juego.Texto("TextoResolucion"));

        Juego.Ejecuta("call Opciones English", "call Opciones Atras", "frames 1");
        // Choosing English and going back relabels the menu's Opciones button as "Options".
        Assert.Equal("Options", Juego.Texto("Opciones"));

        // Otro arranque del juego en la misma carpeta lee lo guardado.
        ProcessStartInfo inicio = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Example.dll"))
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = Directory.GetCurrentDirectory()
        };
        // The second run shares the current directory that Juego.Inicia set, so it reads the same
        // saved preferences. It takes commands on standard input and stops at quit.
        using (Process juego = Process.Start(inicio))
        {
            juego.StandardInput.WriteLine("call Splash Cargar");
            juego.StandardInput.WriteLine("call Menu Opciones");
            juego.StandardInput.WriteLine("frames 1");
            juego.StandardInput.WriteLine("quit");
            // Standard output is read to the end before WaitForExit, so the child process cannot
            // block on a full output pipe while the test waits for it.
            string[] salida = juego.StandardOutput.ReadToEnd().Split('\n').Select(l => l.Trim()).ToArray();
            juego.WaitForExit();
            // The first six lines are the three scene loads, then the three saved values in the
            // order the program prints them. The values are the ones set above: 0.5, 0.3 and 0.25.
            Assert.Equal(new[] { "scene Intro", "scene Menu", "scene Opciones", "0.5", "0.3", "0.25" }, salida.Take(6));
        }
    }

    [Fact]
    public void SeleccionEligePersonajesDificultadYModo()
    {
        Juego.Inicia("Menu");
        Juego.Ejecuta("call Menu Versus");
        ControlPantallaSeleccion seleccion = Juego.Busca<ControlPantallaSeleccion>("Seleccion");
        Personajes antes = seleccion.Jugadores[0];
        Juego.Ejecuta("call Seleccion PersonajeSiguiente 1");
        Assert.NotEqual(antes, seleccion.Jugadores[0]);
        // The selector moves to the slot indexed by the character's enum value.
        Assert.Equal(seleccion.posiciones[(int)seleccion.Jugadores[0]].position, Juego.Busca<Transform>("Selector1").position);
        Juego.Ejecuta("call Seleccion DificultadSiguiente 2");
        Assert.Equal("2", Juego.Texto("Dificultad2"));
        Juego.Ejecuta("call Seleccion VaciarTextoDificultad 2");
        Assert.Equal("", Juego.Texto("Dificultad2"));
        Transform bandera = Juego.Busca<Transform>("BanderaDificultad");
        Vector3 cerrada = bandera.position;
        Juego.Ejecuta("call BanderaDificultad abre", "frames 31");
        // After 31 frames the difficulty flag has opened a quarter of the screen width to the
        // right; on a 1280-wide screen that is 320. Cancelling snaps it back at once.
        Assert.Equal(cerrada + new Vector3(0.25f * Screen.width, 0, 0), bandera.position);
        Juego.Ejecuta("call BanderaDificultad cancela");
        Assert.Equal(cerrada, bandera.position);

        Animator central = Juego.Busca<Animator>("Central");
        // The central panel opens only when both players are ready, and it then selects the Listo
        // button.
        Juego.Ejecuta("call Seleccion Ready 1");
        Assert.False(central.GetBool("Open"));
        Juego.Ejecuta("call Seleccion Ready 2");
        Assert.True(central.GetBool("Open"));
        Assert.Equal("Listo", EventSystem.current.currentSelectedGameObject.name);
        // Cancel1 withdraws player 1 alone, closes the panel and stops navigation events. Player 2
        // stays ready, so one Ready 1 reopens the panel.
        Juego.Ejecuta("press Cancel1");
        Assert.False(central.GetBool("Open"));
        Assert.False(EventSystem.current.sendNavigationEvents);
        Juego.Ejecuta("call Seleccion Ready 1");
        Assert.True(central.GetBool("Open"));

        Juego.Ejecuta("call Seleccion SeleccionarModo");
        Assert.True(Juego.Busca<Animator>("Modo").GetBool("Open"));
        Assert.Equal("Normal", EventSystem.current.currentSelectedGameObject.name);
        Juego.Ejecuta("call GameManager SeleccionaModo 2");
        Personajes[] elegidos = seleccion.Jugadores.ToArray();
        Juego.Ejecuta("call Seleccion Jugar");
        Assert.Equal("Street", Juego.Escena);
        Assert.Equal(elegidos, Juego.Manager.Jugadores);
        // Player 1 kept the default Facil, and player 2 moved up once to Medio, which the label
        // showed as "2".
        Assert.Equal(new[] { Dificultad.Facil, Dificultad.Medio }, Juego.Manager.Dificultades);
    }

    [Fact]
    public void CapturaDePantallaNumeradaEntreArranques()
    {
        Juego.Inicia("Menu");
        Juego.Ejecuta("frames 1", "press Space", "press Space");
        // Two presses of Space write Screenshot000.png and Screenshot001.png into the working
        // folder.
        Assert.True(File.Exists("Screenshot000.png") && File.Exists("Screenshot001.png"));
        // PlayerPrefs is reloaded without emptying the folder, so the next capture must continue
        // at 002 from the saved count.
        PlayerPrefs.Recarga();
        Juego.Ejecuta("call Menu Opciones", "press Space");
        Assert.True(File.Exists("Screenshot002.png"));
    }

    [Fact]
    public void RejillaDeSeleccionRepartePorFilas()
    {
        Juego.Inicia("Seleccion");
        // Two frames give the layout group's per-frame update time to run before cellSize is read.
        Juego.Ejecuta("frames 2");
        Assert.Equal(new Vector2(195, 195), Juego.Busca<AutoGridLayout>("Rejilla").cellSize);
    }
}
