/*
 * Builds each scene of the game as a method that creates GameObjects, adds the game's components
 * and fills their fields, and passes each method to Motor.RegistraEscena under a scene name. The
 * scene methods read static asset fields (armas, cascos, musica, jinetes, canvasGB and others)
 * that Recursos fills, so Recursos must have run before any scene is built, or those fields are
 * still null. Every scene method starts with Persistentes and then adds its own objects. Texto,
 * Boton, BotonDeMenu and Deslizador wrap the repeated step of creating an object under an optional
 * parent and adding a UI component to it.
 */
using Rodaja;
using SmartLocalization.Editor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code as Unity would load them from their files: the objects, their
/// components and their inspector values. The scripts in src/ do the rest.
/// </summary>
public static partial class Escenas
{
    /// <summary>Declares the layers, the resources and the scenes in build order.</summary>
    public static void Registra()
    {
        Motor.Capas("Default", "Personaje1", "Personaje2", "Ruedas", "Nada");
        // Recursos is handed over before any scene is registered; until it has run, the fields the
        // scene methods copy into their components are null.
        Motor.Construye(Recursos);
        // Registration order sets the build indices, so Intro is index 0, the scene Program loads
        // at start.
        Motor.RegistraEscena("Intro", Intro);
        Motor.RegistraEscena("Menu", Menu);
        Motor.RegistraEscena("Opciones", Opciones);
        Motor.RegistraEscena("Creditos", Creditos);
        Motor.RegistraEscena("Seleccion", Seleccion);
        // SeleccionArcade reuses the Seleccion builder, so the two names produce the same objects;
        // this code makes no distinction between them.
        Motor.RegistraEscena("SeleccionArcade", Seleccion);
        Motor.RegistraEscena("escena", Estandar);
        Motor.RegistraEscena("Caracoles", Caracoles);
        Motor.RegistraEscena("Olimpico", Olimpico);
        Motor.RegistraEscena("Street", Street);
        Motor.RegistraEscena("Controles", Controles);
        Motor.RegistraEscena("PostPartida", PostPartida);
    }

    /// <summary>
    /// Every scene holds the persistent objects; the first copy stays and later ones remove
    /// themselves.
    /// </summary>
    static void Persistentes()
    {
        // Objeto is called with no parent, so the persistent objects are created at the root of
        // the scene.
        GameObject manager = Objeto("GameManager");
        manager.AddComponent<GameManager>();
        GestorArmas gestor = manager.AddComponent<GestorArmas>();
        // Each scene's GestorArmas gets the same static WeaponList and ListaCascos instances, not
        // copies made per scene.
        gestor.listaArmas = armas;
        gestor.cascos = cascos;
        gestor.cascosOlimpicos = cascosOlimpicos;
        gestor.spriteCorona = corona;
        manager.AddComponent<AchievementsManager>();

        GameObject reproductor = Objeto("Musica");
        // The starting clip is the first music entry; Recursos makes four, one per SeleccionMusica
        // value.
        reproductor.AddComponent<AudioSource>().clip = musica[0].clip;
        reproductor.AddComponent<Musica>().clips = musica;

        Objeto("Captura").AddComponent<Capturapantalla>();
        Objeto("EventSystem").AddComponent<EventSystem>();
    }

    /// <summary>
    /// When clave is null, no LocalizedText is added, so the Text keeps whatever the caller writes
    /// into it, as with TextoResolucion.
    /// </summary>
    static Text Texto(string nombre, GameObject padre = null, string clave = null)
    {
        GameObject go = Objeto(nombre, padre);
        Text texto = go.AddComponent<Text>();
        if (clave != null) go.AddComponent<LocalizedText>().localizedKey = clave;
        return texto;
    }

    /// <summary>
    /// Buttons are interactable by default; BotonDeMenu passes false, so menu buttons start
    /// disabled.
    /// </summary>
    static Button Boton(string nombre, GameObject padre = null, bool activo = true)
    {
        Button boton = Objeto(nombre, padre).AddComponent<Button>();
        boton.interactable = activo;
        return boton;
    }

    static void Intro()
    {
        Persistentes();
        GameObject splashGo = Objeto("Splash");
        splashGo.AddComponent<Animator>();
        // The next scene is given by name and must match a name passed to Motor.RegistraEscena,
        // here "Menu".
        splashGo.AddComponent<splash>().EscenaSiguiente = "Menu";
        GameObject videoGo = Objeto("Video");
        video v = videoGo.AddComponent<video>();
        v.img = videoGo.AddComponent<RawImage>();
        v.videoTextura = new MovieTexture { name = "Intro" };
        GameObject diapositivas = Objeto("ComoJugar");
        // The Tutorial slides are drawn on an Image on the same object.
        diapositivas.AddComponent<Tutorial>().activa = diapositivas.AddComponent<Image>();
        Objeto("NoCursor").AddComponent<NoCursor>();
    }

    static void Menu()
    {
        Persistentes();
        GameObject menu = Objeto("Menu");
        menu.AddComponent<AudioSource>();
        MenuPrincipal principal = menu.AddComponent<MenuPrincipal>();
        principal.enter = Sonido("Enter");
        principal.salirMenu = Sonido("SalirMenu");
        principal.jugar = Sonido("Jugar");
        principal.opciones = Sonido("Opciones");
        principal.creditos = Sonido("Creditos");
        principal.comoJugar = Sonido("ComoJugar");
        principal.salir = Sonido("Salir");
        principal.banderola = Sonido("Banderola");
        principal.entraCartel = Sonido("Cartel");
        menu.AddComponent<LoadLanguage>();

        GameObject tablon = Objeto("Tablon");
        tablon.AddComponent<Animator>();
        ActivaMenu activa = Objeto("ActivaMenu").AddComponent<ActivaMenu>();
        // GetComponent finds the Animator only because it was added to tablon two lines above; in
        // the other order, anim would be null.
        activa.anim = tablon.GetComponent<Animator>();
        activa.tablon = tablon;
        Objeto("Titulo").AddComponent<Titulo>().menu = activa;

        // The order here is the index order of activa.buttons; Jugar is built separately and is
        // not in that array.
        string[] opciones = { "Tutorial", "Versus", "Opciones", "Creditos", "Controles", "Salir" };
        activa.buttons = new Button[opciones.Length];
        for (int i = 0; i < opciones.Length; i++) activa.buttons[i] = BotonDeMenu(opciones[i], principal, tablon);
        activa.jugar = BotonDeMenu("Jugar", principal, tablon);
        activa.seleccionado = activa.jugar.gameObject.AddComponent<Animator>();

        GameObject flecha = Objeto("Flecha");
        // This reads the HighlightText that BotonDeMenu added to Jugar, so it must come after
        // activa.jugar is set.
        flecha.AddComponent<AnimaAOtro>().Hltxt = activa.jugar.GetComponent<HighlightText>();
        LrPunchPos punch = flecha.AddComponent<LrPunchPos>();
        punch.altura = 10;
        punch.time = 0.3f;
        PunchEscala escala = flecha.AddComponent<PunchEscala>();
        escala.altura = 0.2f;
        escala.time = 0.3f;
        flecha.AddComponent<AudioSource>();
        flecha.AddComponent<SonidoBoton>().sonido = Sonido("Boton");
        ScaleInOut logo = Objeto("Logo").AddComponent<ScaleInOut>();
        logo.cantidad = 1.05f;
        logo.tiempo = 1;
    }

    /// <summary>
    /// One name does three jobs: it names the object, it is the localization key, and it is stored
    /// as the function LlamaAFuncion is set to call on principal. For example, "Creditos" makes a
    /// button named Creditos, keyed Creditos, with funcion "Creditos".
    /// </summary>
    static Button BotonDeMenu(string nombre, MenuPrincipal principal, GameObject tablon)
    {
        Button boton = Boton(nombre, tablon, false);
        Text texto = boton.gameObject.AddComponent<Text>();
        boton.gameObject.AddComponent<LocalizedText>().localizedKey = nombre;
        HighlightText resalta = boton.gameObject.AddComponent<HighlightText>();
        // Only the button's own Text is listed, so the highlight applies to that one graphic, in
        // yellow.
        resalta.graficos = new Graphic[] { texto };
        resalta.colorHighlighted = Color.yellow;
        resalta.altura = 5;
        LlamaAFuncion llama = boton.gameObject.AddComponent<LlamaAFuncion>();
        llama.escrip = principal;
        llama.funcion = nombre;
        return boton;
    }

    static void Opciones()
    {
        Persistentes();
        GameObject go = Objeto("Opciones");
        go.AddComponent<AudioSource>();
        Opciones opciones = go.AddComponent<Opciones>();
        opciones.sonidoHighlight = Sonido("Highlight");
        opciones.sonidoClick = Sonido("Click");
        opciones.musicaCambiaVolumen = Sonido("CambiaVolumen");
        go.AddComponent<LoadLanguage>();
        opciones.volumenSonido = Deslizador("VolumenSonido", "Sonido");
        // The listeners discard the slider value v and call the parameterless Opciones methods.
        opciones.volumenSonido.onValueChanged.AddListener(v => opciones.VolumenSonido());
        opciones.volumenMusica = Deslizador("VolumenMusica", "Musica");
        opciones.volumenMusica.onValueChanged.AddListener(v => opciones.VolumenMusica());
        // A null key gives the screenshake slider no label child; its label is the separate
        // TextoScreenshake with key Temblor.
        opciones.screenshake = Deslizador("Screenshake", null);
        opciones.screenshake.onValueChanged.AddListener(v => opciones.Screenshake());
        opciones.screenshakeText = Texto("TextoScreenshake", null, "Temblor");
        Texto("TextoIdioma", null, "Idioma");
        Texto("TextoAtras", null, "Atras");

        Slider resolucion = Deslizador("Resolucion", null);
        // The resolution label is a child of the slider with no localization key.
        Texto("TextoResolucion", resolucion.gameObject);
        SliderResolution pantalla = resolucion.gameObject.AddComponent<SliderResolution>();
        resolucion.onValueChanged.AddListener(v => pantalla.ValueChanged());
    }

    /// <summary>
    /// The slider is made at the root; with a key, it gets a child label named "Texto" plus its own
    /// name, so VolumenSonido gets TextoVolumenSonido with key Sonido.
    /// </summary>
    static Slider Deslizador(string nombre, string clave)
    {
        Slider slider = Objeto(nombre).AddComponent<Slider>();
        if (clave != null) Texto("Texto" + nombre, slider.gameObject, clave);
        return slider;
    }

    static void Creditos()
    {
        Persistentes();
        GameObject creditos = Objeto("Creditos");
        Continuar continuar = creditos.AddComponent<Continuar>();
        continuar.Escena = "Menu";
        // The Creditos scene sets Continuar to go back to Menu with auto set, and also adds
        // SalirAlMenu.
        continuar.auto = true;
        creditos.AddComponent<SalirAlMenu>();
        Texto("TextoCreditos", creditos, "Creditos");
        creditos.AddComponent<LoadLanguage>();
    }

    /// <summary>Seleccion and SeleccionArcade: two rows of four characters.</summary>
    static void Seleccion()
    {
        Persistentes();
        GameObject rejilla = Objeto("Rejilla");
        // The grid area is 830 by 410 units, starting at the origin.
        rejilla.AddComponent<RectTransform>().rect = new Rect(0, 0, 830, 410);
        AutoGridLayout grid = rejilla.AddComponent<AutoGridLayout>();
        // m_Row is a non-public field, so it is set by reflection to 2 rows. If no field has that
        // name, GetField returns null and the SetValue call throws.
        typeof(AutoGridLayout).GetField("m_Row", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(grid, 2);
        grid.spacing = new Vector2(10, 10);
        grid.padding = new RectOffset { left = 10, right = 10, top = 5, bottom = 5 };

        GameObject go = Objeto("Seleccion");
        ControlPantallaSeleccion seleccion = go.AddComponent<ControlPantallaSeleccion>();
        go.AddComponent<ReiniciaPuntos>().tiemposAudio = new float[] { 0, 12.5f };
        seleccion.posiciones = new Transform[8];
        // Four cells per row, 100 units apart. For i = 5: x = 100 * (5 % 4) = 100 and y = -100 *
        // (5 / 4) = -100, so the second column of the second row; cells 0 to 3 sit at y 0.
        for (int i = 0; i < 8; i++) seleccion.posiciones[i] = Objeto("Casilla" + i, rejilla, 100 * (i % 4), -100 * (i / 4)).transform;
        // One selector Image per player, in player order.
        seleccion.selector = new[] { Objeto("Selector1").AddComponent<Image>(), Objeto("Selector2").AddComponent<Image>() };
        seleccion.textoJugador = new TextoDificultad[2];
        for (int i = 0; i < 2; i++) seleccion.textoJugador[i] = Texto("Dificultad" + (i + 1)).gameObject.AddComponent<TextoDificultad>();

        GameObject central = Objeto("Central");
        seleccion.central = central.AddComponent<Animator>();
        Boton("Listo", central);
        GameObject modo = Objeto("Modo");
        seleccion.modo = modo.AddComponent<Animator>();
        // One button per ModoDeJuego value, named by ToString, so adding a value to that enum adds
        // a button here.
        foreach (Injustas.ModoDeJuego m in System.Enum.GetValues(typeof(Injustas.ModoDeJuego))) Boton(m.ToString(), modo);

        BanderaDificultad bandera = Objeto("BanderaDificultad").AddComponent<BanderaDificultad>();
        // The flag moves between two offsets, 0.25 open and 0.1 selected, over 0.5.
        bandera.posAbierto = new Vector3(0.25f, 0, 0);
        bandera.posSeleccionado = new Vector3(0.1f, 0, 0);
        bandera.tiempo = 0.5f;
    }
}
