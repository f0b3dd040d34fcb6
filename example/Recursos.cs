/*
 * Fills the static asset fields that the scene builders read (weapons, helmets, the crown, music,
 * the eight rider prefabs and several single prefabs) and registers named entries with
 * Resources.Registra. Art and sound are new Sprite and AudioClip objects that carry only a name,
 * made by Imagen and Sonido. Objeto and Colisionador are the creation helpers every scene method
 * uses too. Order inside Recursos matters: particulas and sol are set before Armas and Jinetes
 * read them, and each object gets all its components before it is passed to Motor.Prefab.
 */
using System.Collections.Generic;
using Injustas;
using Rodaja;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's assets and prefabs, as Unity would load them: blank placeholders for art and sound,
/// with the inspector values the scripts need.
/// </summary>
public static partial class Escenas
{
    /// <summary>
    /// Null until Armas runs from Recursos.
    /// </summary>
    static WeaponList armas;
    static ListaCascos cascos, cascosOlimpicos;
    static Sprite corona;
    static MusicClip[] musica;
    static GameObject[] jinetes;
    /// <summary>
    /// Each of these is set in Recursos, except lanza, which Armas sets.
    /// </summary>
    static GameObject personajePostPartida, particulas, sol, diana, medioPunto, canvasGB, lanza;

    /// <summary>
    /// Each call makes a new object, so two calls with the same name give two distinct sprites or
    /// clips.
    /// </summary>
    static Sprite Imagen(string nombre) { return new Sprite { name = nombre }; }
    static AudioClip Sonido(string nombre) { return new AudioClip { name = nombre }; }

    /// <summary>
    /// SetParent with worldPositionStays false, followed by localPosition, makes x and y relative
    /// to the parent; with no parent the object sits at the root at world (x, y, 0).
    /// </summary>
    static GameObject Objeto(string nombre, GameObject padre = null, float x = 0, float y = 0)
    {
        GameObject go = new GameObject(nombre);
        go.transform.SetParent(padre == null ? null : padre.transform, false);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// The collider's offset moves it along x only; the default of 0 centres it on the object.
    /// </summary>
    static Collider2D Colisionador(GameObject go, string etiqueta, bool disparador, float x = 0)
    {
        go.tag = etiqueta;
        Collider2D c = go.AddComponent<Collider2D>();
        c.isTrigger = disparador;
        c.offset = new Vector2(x, 0);
        return c;
    }

    static void Recursos()
    {
        // 194 sprites registered under four-digit names: i = 7 gives "0007", and the last is
        // "0193".
        for (int i = 0; i < 194; i++) Resources.Registra(i.ToString("0000"), Imagen(i.ToString("0000")));

        GameObject estadisticas = Objeto("ControlEstadisticas");
        estadisticas.AddComponent<ControlEstadisticas>();
        // The prefab is registered under a path-like name, the form Resources.Registra receives
        // for the pause and statistics objects too.
        Resources.Registra("DefaultObjects/ControlEstadisticas", Motor.Prefab(estadisticas));
        GameObject pausa = Objeto("PauseManager");
        pausa.AddComponent<PauseManager>();
        Resources.Registra("DefaultObjects/PauseManager", Motor.Prefab(pausa));

        GameObject desbloqueado = Objeto("Desbloqueado");
        desbloqueado.AddComponent<Canvas>();
        GameObject icono = Objeto("Icono", desbloqueado);
        icono.AddComponent<Image>();
        icono.AddComponent<CambiaImagen>();
        Resources.Registra("Desbloqueado", Motor.Prefab(desbloqueado));

        Material pixelado = new Material { name = "Pixel-Pixelate" };
        // The pixelate material is registered with _Zoom set to 1.
        pixelado.SetFloat("_Zoom", 1);
        Resources.Registra("Materials/Pixel-Pixelate", pixelado);

        // particulas must exist before ArmaPrefab, Jinetes and PersPostPartida copy it into their
        // fields.
        particulas = Motor.Prefab(Objeto("Particulas"));
        diana = Motor.Prefab(Objeto("Diana"));
        // sol keeps the object built here; it is passed to Motor.Prefab after its sprite,
        // AudioSource and three sounds are in place.
        sol = Objeto("Sol");
        sol.AddComponent<SpriteRenderer>().sprite = Imagen("Sol");
        sol.AddComponent<AudioSource>();
        sol.AddComponent<Suena>().Sonido = new[] { Sonido("Sol1"), Sonido("Sol2"), Sonido("Sol3") };
        Motor.Prefab(sol);
        medioPunto = Objeto("MedioPunto");
        medioPunto.AddComponent<SpriteRenderer>();
        medioPunto.AddComponent<mueveAPosicion>().velocidad = 0.5f;
        Motor.Prefab(medioPunto);

        canvasGB = Objeto("CanvasGB");
        canvasGB.AddComponent<Canvas>();
        for (int n = 1; n <= 2; n++)
        {
            // CamaraGB1 gets horizontal 3 and CamaraGB2 gets -3, mirrored for the two players.
            GameObject camara = Objeto("CamaraGB" + n, canvasGB, 0, 0);
            camara.AddComponent<Camera>();
            CamaraGB gb = camara.AddComponent<CamaraGB>();
            gb.numJugador = n;
            gb.horizontal = n == 1 ? 3 : -3;
        }
        Motor.Prefab(canvasGB);

        // Armas and Jinetes come after particulas and sol, which they read.
        Armas();
        Jinetes();

        personajePostPartida = Objeto("PersPost");
        PersPostPartida pers = personajePostPartida.AddComponent<PersPostPartida>();
        pers.renderer = personajePostPartida.AddComponent<SpriteRenderer>();
        // Eight win and eight lose sprites, named from Personajes. If that enum had no member for
        // some i, the cast would print the number instead, giving for example "Gana3".
        pers.ganan = new Sprite[8];
        pers.pierden = new Sprite[8];
        for (int i = 0; i < 8; i++)
        {
            pers.ganan[i] = Imagen("Gana" + (Personajes)i);
            pers.pierden[i] = Imagen("Pierde" + (Personajes)i);
        }
        // One particle prefab serves both confetti and rain.
        pers.confeti = particulas;
        pers.lluvia = particulas;
        Motor.Prefab(personajePostPartida);

        // One MusicClip per SeleccionMusica value 0 to 3, so an entry's index equals its mode and
        // musica[(int)SeleccionMusica.Partida] finds the matching one. Every entry starts at 0, 30
        // or 60.
        musica = new MusicClip[4];
        for (int i = 0; i < 4; i++)
        {
            musica[i] = ScriptableObject.CreateInstance<MusicClip>();
            musica[i].modo = (SeleccionMusica)i;
            musica[i].clip = Sonido("Musica" + (SeleccionMusica)i);
            musica[i].tiemposInicio = new float[] { 0, 30, 60 };
        }
        // La música de partida empieza de nuevo en cada ronda, y en la primera desde el principio.
        musica[(int)SeleccionMusica.Partida].restartOnReload = true;
        musica[(int)SeleccionMusica.Partida].mantenPrimeraRonda = true;
    }

    /// <summary>
    /// The Escoba is unlocked; each unlock condition has a locked weapon of its own; the Maza is
    /// unlocked but not available.
    /// </summary>
    static void Armas()
    {
        // The list holds Escoba and Maza first, then one weapon per UnlockCondition from Velocidad
        // to AllSinglePlayer inclusive. The loop steps through every integer between those two
        // values. Partidas_1 is named Fregona; each other one is "Arma" plus its enum name, such
        // as ArmaVelocidad.
        armas = ScriptableObject.CreateInstance<WeaponList>();
        armas.weaponList = new List<Weapon> { Arma("Escoba", UnlockCondition.NONE, false, true), Arma("Maza", UnlockCondition.NONE, false, false) };
        for (UnlockCondition c = UnlockCondition.Velocidad; c <= UnlockCondition.AllSinglePlayer; c++)
            armas.weaponList.Add(Arma(c == UnlockCondition.Partidas_1 ? "Fregona" : "Arma" + c, c, true, true));
        // The olympic list is separate: two foils, unlocked and available.
        armas.olympic = new List<Weapon> { Arma("Florete1", UnlockCondition.NONE, false, true), Arma("Florete2", UnlockCondition.NONE, false, true) };
        // The lance prefab is built like a weapon's but is not in any list.
        lanza = ArmaPrefab("Lanza");

        cascos = ScriptableObject.CreateInstance<ListaCascos>();
        corona = Imagen("Corona");
        // corona is the same Sprite object as the third helmet, so GestorArmas's spriteCorona and
        // that helmet are one object.
        cascos.cascos = new List<Sprite> { Imagen("Yelmo"), Imagen("Celada"), corona };
        cascosOlimpicos = ScriptableObject.CreateInstance<ListaCascos>();
        cascosOlimpicos.cascos = new List<Sprite> { Imagen("Careta1"), Imagen("Careta2") };
    }

    /// <summary>
    /// Icon and sprite share one Sprite, bardAvailable copies available, and each weapon gets its
    /// own prefab from ArmaPrefab.
    /// </summary>
    static Weapon Arma(string nombre, UnlockCondition condicion, bool bloqueada, bool disponible)
    {
        Weapon arma = ScriptableObject.CreateInstance<Weapon>();
        arma.name = nombre;
        arma.icon = arma.sprite = Imagen(nombre);
        arma.locked = bloqueada;
        arma.available = disponible;
        arma.bardAvailable = disponible;
        arma.unlockCondition = condicion;
        arma.prefab = ArmaPrefab(nombre);
        return arma;
    }

    /// <summary>
    /// A weapon reaches 4 units ahead of the hand; its trigger, tagged Escoba, is centred halfway.
    /// </summary>
    static GameObject ArmaPrefab(string nombre)
    {
        // Every weapon prefab's root is named "Arma"; only its sprite carries the weapon's name.
        GameObject arma = Objeto("Arma");
        arma.AddComponent<SpriteRenderer>().sprite = Imagen(nombre);
        arma.AddComponent<AudioSource>();
        Collider2D colision = Colisionador(arma, "Escoba", true, 2);
        GameObject punta = Objeto("Punta", arma, 4, 0);
        ParticulasArmas efectos = arma.AddComponent<ParticulasArmas>();
        efectos.polvo = particulas;
        efectos.punta = punta;
        efectos.sonido = Sonido("Choque");
        // Colliders holds just the one trigger made above.
        efectos.Colliders = new[] { colision };
        arma.AddComponent<FlashSprite>().materialBlanco = new Material { name = "Blanco" };
        // Only the weapon named Fregona (the Partidas_1 unlock) gets a Cabezal, placed at the same
        // local spot as Punta, with fregona given that tip.
        if (nombre == "Fregona")
        {
            GameObject cabezal = Objeto("Cabezal", arma, 4, 0);
            cabezal.AddComponent<SpriteRenderer>();
            cabezal.AddComponent<fregona>().punta = punta;
        }
        return Motor.Prefab(arma);
    }

    /// <summary>
    /// A rider: the unicycle carries the torso, and the arm hangs from the torso, through their
    /// joints; the helmet follows the head and the snail waits under the unicycle.
    /// </summary>
    static void Jinetes()
    {
        // Eight riders, each root named from Personajes by index.
        jinetes = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            GameObject raiz = Objeto(((Personajes)i).ToString());

            // The snail starts 1 unit below the root with high drag, 10, against the unicycle's 1.
            GameObject caracol = Objeto("Caracol", raiz, 0, -1);
            Rigidbody2D cuerpoCaracol = caracol.AddComponent<Rigidbody2D>();
            cuerpoCaracol.drag = 10;
            caracol.AddComponent<Animator>();
            caracol.AddComponent<Caracol>().fuerza = 1;

            GameObject monociclo = Objeto("Monociclo", raiz);
            Rigidbody2D rueda = monociclo.AddComponent<Rigidbody2D>();
            rueda.drag = 1;
            // The unicycle's collider is solid and untagged, while the torso's below is a trigger
            // tagged Player.
            Colisionador(monociclo, "Untagged", false);
            monociclo.AddComponent<AudioSource>();
            Pedalear pedalear = monociclo.AddComponent<Pedalear>();
            // Pedalear drives only the wheel's body.
            pedalear.cuerpos = new[] { rueda };
            pedalear.pedaleo = Sonido("Pedaleo");
            ParticulasSuelo suelo = monociclo.AddComponent<ParticulasSuelo>();
            suelo.polvo = particulas;
            suelo.porrazo = particulas;
            Objeto("Rueda", monociclo).AddComponent<Ruedas>();

            GameObject torso = Objeto("Torso", raiz, 0, 2);
            Rigidbody2D cuerpo = torso.AddComponent<Rigidbody2D>();
            cuerpo.angularDrag = 5;
            Colisionador(torso, "Player", true);
            torso.AddComponent<HingeJoint2D>().connectedBody = rueda;
            torso.AddComponent<AudioSource>();
            Animator animTorso = torso.AddComponent<Animator>();
            torso.AddComponent<CapaDelPadre>();
            torso.AddComponent<CentroDeMasa>();
            torso.AddComponent<NumeroJugador>();
            ControlPersonaje2 control = torso.AddComponent<ControlPersonaje2>();
            control.anim = animTorso;
            // The torso's controller holds the snail's Rigidbody2D, and the arm's ControlEscoba2
            // holds the snail object.
            control.caracol = cuerpoCaracol;
            MataAlColisionar golpes = torso.AddComponent<MataAlColisionar>();
            golpes.anim = animTorso;
            golpes.sol = sol;
            // The head chain adds up: Cuello at y 1 under the torso, Nuca 0.5 above it and Cabeza
            // 0.5 above that, so the head is 2 above the torso and 4 above the root, the height
            // Casco is placed at.
            GameObject cabeza = Objeto("Cabeza", Objeto("Nuca", Objeto("Cuello", torso, 0, 1), 0, 0.5f), 0, 0.5f);
            cabeza.AddComponent<Cabeza>();
            cabeza.AddComponent<CapaDelPadre>();
            // The shadow sits 2 below the torso, level with the root.
            Objeto("Sombra", torso, 0, -2).AddComponent<SerNada>();

            GameObject brazo = Objeto("Brazo", raiz, 0.6f, 3);
            // The arm ignores gravity and hangs on the torso's hinge; its hand is 1 unit out along
            // x.
            brazo.AddComponent<Rigidbody2D>().gravityScale = 0;
            brazo.AddComponent<HingeJoint2D>().connectedBody = cuerpo;
            brazo.AddComponent<CapaDelPadre>();
            ControlEscoba2 escoba = brazo.AddComponent<ControlEscoba2>();
            escoba.fuerza = 150;
            escoba.manoArma = Objeto("Mano", brazo, 1, 0);
            escoba.caracol = caracol;

            GameObject casco = Objeto("Casco", raiz, 0, 4);
            casco.AddComponent<SpriteRenderer>();
            casco.AddComponent<Rigidbody2D>().gravityScale = 0;
            Colisionador(casco, "Cascos", true);
            Casco c = casco.AddComponent<Casco>();
            c.Cabeza = cabeza.transform;
            c.Torso = torso;
            c.porrazo = particulas;
            casco.AddComponent<CascoVisible>();

            // What is stored is what Motor.Prefab returns for the built root, not the root itself.
            jinetes[i] = Motor.Prefab(raiz);
        }
    }
}
