/*
 * Drives a unicycle rider through alternating horizontal input: each accepted push is a pedal
 * stroke that sets horizontal velocity and flips the direction expected next. Start destroys the
 * object when the match is not in unicycle mode, enables backward pedalling only for Original
 * difficulty, and mirrors the starting direction for player 1. Update recomputes force from the
 * current speed every frame. It accepts input only while the match has control, the rider is on
 * the ground, and any tutorial has reached part 1.
 */
using UnityEngine;
using Rodaja;
using UnityEngine.UI;
using Injustas;

public class Pedalear : Controlador {
    public float fuerza = 25;
    public Rigidbody2D[] cuerpos;
    private float velocidad;
    public int numJugador;
    private ControlEstadisticas estadisticas;
    public bool suelo = true;
    private float fuerzainicial;

    private bool sueltaInput;
    private Vector3 posicionInicial;

    public AudioClip pedaleo;
    private AudioSource son;
    private ManagerTutorial tutorial;

    private float Mando = 1;

    void SetNumJugador(int Numero) {
        numJugador = Numero;
    }

    public override void Start () {
        base.Start();
        tutorial = FindObjectOfType<ManagerTutorial>();
        estadisticas = ControlEstadisticas.Instance;
        posicionInicial = transform.position;
        fuerza = 25;
        fuerzainicial = fuerza;
        suelo = true;
        son = GetComponent<AudioSource>();
        son.volume = Manager.soundVolume;

        if (!partida.Monociclo()) {
            Destroy(gameObject);
        }

        // numJugador starts at 1 while Dificultades is indexed from zero; difficulties not listed
        // leave backward pedalling off.
        switch (GameManager.Instance.Dificultades[numJugador - 1]) {
        case Dificultad.Facil:
        case Dificultad.Medio:
        case Dificultad.Dificil:
            ModoNormal();
            break;
        case Dificultad.Original:
            ModoOriginal();
            break;
        }
                
        if (numJugador == 1) {
            Mando = -Mando;
        }

        InicializaInput(numJugador);
    }

    bool puedeRetroceder = false;

    void ModoNormal() {
        puedeRetroceder = false;
    }

    void ModoOriginal() {
        puedeRetroceder = true;
    }

    public void Teletransporta() {
        transform.position = posicionInicial;
        GetComponent<Rigidbody2D>().velocity = Vector2.zero;
    }

    void Update() {
        // Force shrinks as speed grows but keeps its sign: with fuerzainicial 25 and velocidad 50,
        // the magnitude is 25 - 5 = 20.
        fuerza = Mathf.Sign(fuerza) * (fuerzainicial - Mathf.Abs(velocidad) / 10);

        if (partida.control && suelo) {
            if (tutorial == null || tutorial.parteDelTutorial >= 1) {
                float dir = input.horizontal;
                if (dir == 0) {
                    sueltaInput = true;
                } else if (Mathf.Sign(dir) == -Mando) {
                    DarUnaPedalada();
                } else if (Mathf.Sign(dir) == Mando && sueltaInput && puedeRetroceder) {
                    fuerza = -fuerza;
                    DarUnaPedalada();
                }
            }
        }
    }

    void DarUnaPedalada() {
        if (numJugador == 1) {
            velocidad = GetComponent<Rigidbody2D>().velocity.x + fuerza;
        } else {
            velocidad = GetComponent<Rigidbody2D>().velocity.x - fuerza;
        }
        
        Mando = -Mando;
        sueltaInput = false;

        estadisticas.SumaPedalada(numJugador-1);

        // The stroke only decides the sign; the magnitude is the larger of the current horizontal
        // speed and 25, so a current speed of 10 and a result of -30 give -25. Vertical velocity
        // is then set to zero.
        velocidad = Mathf.Sign(velocidad) * Mathf.Max(Mathf.Abs(GetComponent<Rigidbody2D>().velocity.x), 25);

        GetComponent<Rigidbody2D>().velocity = new Vector2(velocidad, 0);
        
        if (!son.isPlaying) {
            son.clip = pedaleo;
            son.Play();
        }

    }

    internal static float GetInput(string inputName) {
        float input = Input.GetAxisRaw(inputName);
        // Axis values under 0.3 in magnitude are treated as zero.
        if (Mathf.Abs(input) < 0.3f) {
            input = 0;
        }

        return input;
    }

    /// <summary>
    /// Any trigger other than Suelo clears suelo, so when several triggers overlap, the callback
    /// that runs last decides.
    /// </summary>
    void OnTriggerStay2D(Collider2D other) {
        if (other.CompareTag("Suelo")) {
            suelo = true;
        } else {
            suelo = false;
        }
    }
}
