/*
 * Builds the match scenes (Estandar, Caracoles, Olimpico, Street and Controles) and the
 * PostPartida results scene. Each match scene calls Persistentes, adds an object named "Partida"
 * with that mode's manager, then calls Partida for what they share: camera and sounds, flags,
 * score texts, the two player spawners, the floor, and through Publico and Decorado the crowd and
 * the scenery. Mode extras follow, such as score bars from Marcador or the Olimpico referee.
 * PostPartida skips Partida and builds statistics columns and two podium spawners instead.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Escenas
{
    static void Estandar()
    {
        Persistentes();
        // The standard mode's manager is SelectorManager, on the object every match scene names
        // Partida.
        Objeto("Partida").AddComponent<SelectorManager>();
        Partida();
        GUIPuntos caja = Objeto("GUIPuntos").AddComponent<GUIPuntos>();
        // The chained assignment gives both score boxes the same size, 100 wide and 60 high.
        caja.P1Ancho = caja.P2Ancho = 100;
        caja.P1Alto = caja.P2Alto = 60;
        // Only player 2's box gets a left position, 200; player 1's keeps the component's default.
        caja.P2Izquierda = 200;
    }

    static void Caracoles()
    {
        Persistentes();
        // lanza is the prefab Armas builds, kept outside every weapon list, so it is null here if
        // Recursos has not run.
        Objeto("Partida").AddComponent<ManagerCaracoles>().lanza = lanza;
        Partida();
    }

    static void Olimpico()
    {
        Persistentes();
        ManagerOlimpico manager = Objeto("Partida").AddComponent<ManagerOlimpico>();
        // The Olimpico manager's timings are 3 for the warning and 5 for passivity.
        manager.tiempoAviso = 3;
        manager.tiempoPasividad = 5;
        Partida();
        // The referee stands 1 unit up; the speech bubble is its child at local y 3, so it sits 3
        // units above the referee wherever the referee is placed.
        GameObject arbitro = Objeto("Arbitro", null, 0, 1);
        arbitro.AddComponent<Animator>();
        ArbitroOlimpico juez = arbitro.AddComponent<ArbitroOlimpico>();
        juez.bocadillo = Objeto("Bocadillo", arbitro, 0, 3).AddComponent<SpriteRenderer>();
        // medioPunto is the prefab Recursos builds with its own mueveAPosicion speed of 0.5.
        juez.medioPunto = medioPunto;
        juez.velocidadInicial = 0.5f;
        juez.intervaloEntrePasos = 1;
        // Olimpico score bars run to 7, while Street passes 1 below.
        Marcador("Marcador", 7).AddComponent<PuntosOlimpicoUI>();
    }

    static void Street()
    {
        Persistentes();
        // Street starts each player with 3 lives.
        Objeto("Partida").AddComponent<ManagerCallejero>().cantidadDeVida = 3;
        Partida();
        // With a maximum of 1, barSpeed 0.1 is a tenth of a full bar.
        Marcador("Marcador", 1).AddComponent<PuntosStreetUI>().barSpeed = 0.1f;
        // The chicken is a trigger tagged Gallinas, so a contact made by Consola's touch command
        // reaches it as OnTriggerEnter2D.
        Colisionador(Objeto("Gallina", null, 0, 1), "Gallinas", true);
    }

    static void Controles()
    {
        Persistentes();
        ManagerTutorial tutorial = Objeto("Partida").AddComponent<ManagerTutorial>();
        // Five tutorial keys, in the order their steps appear; the first is written into the
        // bubble at build time.
        tutorial.Textos = new[] { "TutoEquilibrio", "TutoPedaleo", "TutoArma", "TutoCabezazo", "TutoFin" };
        Partida();
        GameObject canvas = Objeto("CanvasTuto");
        canvas.AddComponent<Canvas>();
        // No key is passed to Texto, so no LocalizedText is added and the bubble starts with the
        // raw entry "TutoEquilibrio".
        Texto("Texto", Objeto("Bocadillo", canvas)).text = tutorial.Textos[0];
    }

    /// <summary>
    /// Marcador makes children Barra1 and Barra2, one Slider per player, each with the same
    /// maximum.
    /// </summary>
    static GameObject Marcador(string nombre, float maximo)
    {
        GameObject marcador = Objeto(nombre);
        for (int i = 1; i <= 2; i++) Objeto("Barra" + i, marcador).AddComponent<Slider>().maxValue = maximo;
        return marcador;
    }

    /// <summary>What every match scene holds besides its manager.</summary>
    static void Partida()
    {
        // The camera stands 5 units up. The MainCamera tag lets Unity's Camera.main find it, and
        // orthographicSize 9 shows 18 units of height.
        GameObject camara = Objeto("Camara", null, 0, 5);
        camara.tag = "MainCamera";
        camara.AddComponent<Camera>().orthographicSize = 9;
        // canvasGB is the prefab from Recursos that holds the two per-player cameras.
        camara.AddComponent<Camara>().canvasGB = canvasGB;
        camara.AddComponent<Resolutioner>();
        camara.AddComponent<PostProcessPixelate>();
        AudioClips clips = camara.AddComponent<AudioClips>();
        // Two fall sounds; the other crowd and hit sounds are one each.
        clips.caida = new[] { Sonido("Caida1"), Sonido("Caida2") };
        clips.beso = Sonido("Beso");
        clips.palazo = Sonido("Palazo");
        clips.publicoBeso = Sonido("PublicoBeso");
        clips.publicoPalazo = Sonido("PublicoPalazo");
        clips.publicoSuelo = Sonido("PublicoSuelo");
        clips.arbitro = Sonido("Arbitro");
        Objeto("Listener").AddComponent<AudioListener>();
        // A new Plancha material is made each time a match scene is built, not shared between
        // scenes.
        Material plancha = new Material { name = "Plancha" };
        Objeto("Tinte").AddComponent<tinte>().plancha = plancha;

        GameObject bandera = Objeto("Bandera");
        bandera.AddComponent<AudioSource>();
        Bandera b = bandera.AddComponent<Bandera>();
        b.anim = bandera.AddComponent<Animator>();
        b.sonidos = new[] { Sonido("Trompeta") };
        GameObject cuenta = Objeto("BanderaCuenta");
        cuenta.AddComponent<AudioSource>();
        BanderaCuenta bc = cuenta.AddComponent<BanderaCuenta>();
        bc.anim = cuenta.AddComponent<Animator>();
        bc.YA = Sonido("Ya");

        GameObject puntos = Objeto("Puntos");
        Puntos p = puntos.AddComponent<Puntos>();
        p.J1 = Texto("Puntos1", puntos);
        p.J2 = Texto("Puntos2", puntos);
        p.cuenta1 = Texto("Cuenta1", puntos);
        p.cuenta2 = Texto("Cuenta2", puntos);
        // The chained assignment adds a PunchEscala to each countdown text and sets both times to
        // 0.5.
        p.cuenta1.gameObject.AddComponent<PunchEscala>().time = p.cuenta2.gameObject.AddComponent<PunchEscala>().time = 0.5f;

        // n runs 1 and 2, giving Jugador1 and Jugador2. Each spawner gets its player number,
        // heights 8 to 12, and the same array of eight rider prefabs.
        for (int n = 1; n <= 2; n++)
        {
            GeneraPersonajes genera = Objeto("Jugador" + n).AddComponent<GeneraPersonajes>();
            genera.numJugador = n;
            genera.minimoH = 8;
            genera.maximoH = 12;
            genera.personajes = jinetes;
        }
        // The floor is a solid collider tagged Suelo, not a trigger, so a contact made by
        // Consola's touch command arrives as a collision when the other collider is solid too.
        Colisionador(Objeto("Suelo"), "Suelo", false);

        GameObject primerPlano = Objeto("PrimerPlano");
        Cerca cerca = primerPlano.AddComponent<Cerca>();
        cerca.anim = primerPlano.AddComponent<Animator>();
        Publico();
        Decorado();
    }

    /// <summary>
    /// Six spectators under Publico, which stands at y 8, at x = 3i - 8: i = 0 gives -8 and i = 5
    /// gives 7. Even indices get TintaColores and odd ones TintarAleatorio; only i = 0, 1 and 2 get
    /// PublicoAleatorio. Fan and Bardo stand outside the group at x 12 and -12.
    /// </summary>
    static void Publico()
    {
        GameObject publico = Objeto("Publico", null, 0, 8);
        publico.AddComponent<Publico>();
        // Three light tints, each with one channel left full.
        Color[] colores = { new Color(1, 0.8f, 0.8f), new Color(0.8f, 1, 0.8f), new Color(0.8f, 0.8f, 1) };
        for (int i = 0; i < 6; i++)
        {
            GameObject espectador = Objeto("Espectador" + i, publico, 3 * i - 8, 0);
            espectador.AddComponent<Animator>();
            espectador.AddComponent<SpriteRenderer>();
            // Each spectator gets its own new array of three sprites, not a shared one.
            espectador.AddComponent<DistintosSprites>().sprites = new[] { Imagen("Aldeano"), Imagen("Aldeana"), Imagen("Monje") };
            espectador.AddComponent<EscalaHorAleatoria>();
            if (i % 2 == 0) espectador.AddComponent<TintaColores>().colores = colores;
            else espectador.AddComponent<TintarAleatorio>().colores = colores;
            if (i < 3) espectador.AddComponent<PublicoAleatorio>();
        }
        GameObject fan = Objeto("Fan", null, 12, 8);
        fan.AddComponent<Animator>();
        fan.AddComponent<PublicoFeliz>().celebraConAmor = true;
        GameObject bardo = Objeto("Bardo", null, -12, 8);
        bardo.AddComponent<SpriteRenderer>();
        bardo.AddComponent<ArmaDelBardo>();
    }

    /// <summary>Scenery: parallax, scrolling, wind, lamps and props that move.</summary>
    static void Decorado()
    {
        GameObject fondo = Objeto("Fondo", null, 0, 10);
        SpriteRenderer pintura = fondo.AddComponent<SpriteRenderer>();
        // sortingOrder -3 draws the backdrop behind sprites left at order 0; Paralaje is given
        // this same renderer.
        pintura.sortingOrder = -3;
        fondo.AddComponent<Paralaje>().renderer = pintura;
        GameObject cielo = Objeto("Cielo");
        cielo.AddComponent<MeshRenderer>().material = new Material { name = "Cielo" };
        // The sky texture scrolls along x only, at 0.1.
        cielo.AddComponent<ScrollOffset>().scrollspeed = new Vector2(0.1f, 0);
        Objeto("Molino", null, 20, 10).AddComponent<RotateZ>().velocidad = 5;
        GameObject estandarte = Objeto("Estandarte");
        estandarte.AddComponent<Viento>().anim = estandarte.AddComponent<Animator>();
        GameObject arbol = Objeto("Arbol");
        arbol.AddComponent<VelocidadAleatoria>().anim = arbol.AddComponent<Animator>();
        GameObject farola = Objeto("Farola");
        farola.AddComponent<SpriteRenderer>();
        ParpadeoFarola parpadeo = farola.AddComponent<ParpadeoFarola>();
        parpadeo.minimo = 2;
        parpadeo.maximo = 5;
        // The bush's scale curve falls from 1 at time 0 to 0.5 at time 1.
        Objeto("Arbusto", null, -20, 0).AddComponent<PerspectivaEscala>().curva = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0.5f));
        // Four flowers at x 0, 5, 10 and 15.
        for (int i = 0; i < 4; i++) Objeto("Flor" + i, null, 5 * i, 0).AddComponent<DestruyeAleatorio>();

        GameObject cartel = Objeto("Cartel", null, -15, 3);
        cartel.AddComponent<Rigidbody2D>();
        cartel.AddComponent<Meneo>();
        GameObject poste = Objeto("Poste", null, 15, 3);
        poste.AddComponent<Rigidbody2D>();
        // The post is an untagged trigger with its own Rigidbody2D.
        Colisionador(poste, "Untagged", true);
        poste.AddComponent<EscobaChoca>();
        GameObject cuerdas = Objeto("Cuerdas", null, 0, 1);
        Colisionador(cuerdas, "Untagged", true);
        TweenCuerdas tween = cuerdas.AddComponent<TweenCuerdas>();
        tween.altura = 0.3f;
        tween.time = 0.5f;
        GameObject balanza = Objeto("Balanza", null, 25, 2);
        // The scale and its counterweight both start tilted 30 degrees about z, 2 units apart in
        // x.
        balanza.transform.eulerAngles = new Vector3(0, 0, 30);
        balanza.AddComponent<Rigidbody2D>();
        balanza.AddComponent<MueveAlInclinarse>();
        GameObject contrapeso = Objeto("Contrapeso", null, 27, 2);
        contrapeso.transform.eulerAngles = new Vector3(0, 0, 30);
        contrapeso.AddComponent<Rigidbody2D>();
        // The counterweight reads the scale's Rigidbody2D, which exists only because it was added
        // on the line before Balanza's MueveAlInclinarse.
        contrapeso.AddComponent<MueveAlInclinarse2>().cuerpo = balanza.GetComponent<Rigidbody2D>();
        GameObject cara = Objeto("Cara", null, -25, 4);
        CambiaCara caras = cara.AddComponent<CambiaCara>();
        caras.Cara = cara.AddComponent<SpriteRenderer>();
        // The chained assignment makes the living face both the stored vivo sprite and the one
        // shown at start.
        caras.vivo = caras.Cara.sprite = Imagen("CaraViva");
        caras.muerto = Imagen("CaraMuerta");

        // diana is the target prefab Recursos builds.
        Objeto("Obstaculos").AddComponent<GeneraObstaculos>().diana = diana;
        Objeto("Reloj").AddComponent<Tiempo>();
        GameObject panoramica = Objeto("Panoramica");
        Panoramix panoramix = panoramica.AddComponent<Panoramix>();
        panoramix.anim = panoramica.AddComponent<Animator>();
        panoramix.uno = Objeto("Sombra1");
        // Each shadow follows one character, 1 or 2, by number.
        panoramix.uno.AddComponent<PosicionXpersonaje>().numPersonaje = 1;
        panoramix.otro = Objeto("Sombra2");
        panoramix.otro.AddComponent<PosicionXpersonaje>().numPersonaje = 2;
        GameObject lado = Objeto("Lado2");
        // Lado2 is marked as player 2's side, and Banderin is its child.
        lado.AddComponent<NumPersonaje>().numJugador = 2;
        Objeto("Banderin", lado);
    }

    static void PostPartida()
    {
        Persistentes();
        // Each statistic is a pair of Texts, one per player, from Columnas.
        Estadisticas estadisticas = Objeto("Estadisticas").AddComponent<Estadisticas>();
        estadisticas.MasLarga = Texto("MasLarga");
        estadisticas.Puntos = Columnas("Puntos");
        estadisticas.Caidas = Columnas("Caidas");
        estadisticas.Gallinas = Columnas("Gallinas");
        estadisticas.Equilibrio = Columnas("Equilibrio");
        estadisticas.Velocidad = Columnas("Velocidad");
        estadisticas.Pedaladas = Columnas("Pedaladas");
        estadisticas.Cabeza = Columnas("Cabeza");
        // The achievement thresholds are 50 for balance and 30 for speed.
        estadisticas.equilibrioParaLogro = 50;
        estadisticas.velocidadParaLogro = 30;
        for (int n = 1; n <= 2; n++)
        {
            GenPersPostPartida genera = Objeto("Podio" + n).AddComponent<GenPersPostPartida>();
            genera.PersPost = personajePostPartida;
            // Player 1's podium spot is at x -5 and player 2's at x 5, both at the root with y 0.
            genera.Donde = Objeto("Donde" + n, null, n == 1 ? -5 : 5, 0);
            genera.NumeroJugador = n;
        }
    }

    /// <summary>
    /// Columnas names the two Texts by suffix, so "Puntos" gives Puntos1 and Puntos2, with no
    /// localization key.
    /// </summary>
    static Text[] Columnas(string nombre)
    {
        return new[] { Texto(nombre + "1"), Texto(nombre + "2") };
    }
}
