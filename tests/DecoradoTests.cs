/*
 * Checks the scenery and camera during a match. The camera follows the riders and zooms and
 * shakes, the crowd is shuffled and reacts, background props move, and each rider part sits on its
 * expected layer. Most tests reach a running match through Juego.Versus; the last one goes through
 * the menu itself so it can lock weapons first. Tolerances are given as decimal places to
 * Assert.Equal, or as ranges, where values come from physics or shaking.
 */
using System.Linq;
using Injustas;
using UnityEngine;
using Xunit;

public class DecoradoTests
{
    [Fact]
    public void CamaraSigueAcercaYTiembla()
    {
        Juego.Versus();
        Transform camara = Juego.Busca<Transform>("Camara"), uno = Juego.Busca<Transform>("Personaje1"), dos = Juego.Busca<Transform>("Personaje2");
        // The camera centres between the riders. Its size is the larger of 9 and their distance
        // divided by 1.5: riders 30 apart give 20, and riders 12 apart give 8, which the floor
        // raises to 9.
        Assert.Equal((uno.position.x + dos.position.x) / 2, camara.position.x, 1);
        Assert.Equal(Mathf.Max(9, Mathf.Abs(uno.position.x - dos.position.x) / 1.5f), Camera.main.orthographicSize, 3);
        Assert.Equal(camara.position, Juego.Busca<Transform>("Listener").position);
        Assert.Equal(uno.position.x, Juego.Busca<Transform>("Sombra1").position.x, 3);
        Animator panoramica = Juego.Busca<Animator>("Panoramica");
        // The panorama animation stays still until player 1 has pedalled 40 strokes.
        Assert.Equal(0, panoramica.speed);
        Juego.Pedalea(1, 40);
        Assert.Equal(1, panoramica.speed);

        float fondo = Juego.Busca<Transform>("Fondo").position.x;
        // The background scrolls as camera x times 3, divided by the camera size, divided by 15; a
        // camera at x 6 with size 9 puts it at 0.133.
        Assert.Equal(camara.position.x * 3 / Camera.main.orthographicSize / 15, fondo, 2);
        Assert.False(Juego.Busca<Animator>("PrimerPlano").GetBool("Cerca"));
        Juego.Ejecuta("touch Personaje2 Personaje1/Arma");
        // Right after a lance hit, the shake value lies between 0.5 and 0.7.
        Assert.InRange(Manager.shake, 0.5f, 0.7f);
        Juego.Ejecuta("frames 60");
        // Sixty frames after the hit, the camera is zoomed to the size-9 floor and centred on the
        // rider who was hit, and the foreground switches to its close-up state.
        Assert.Equal(9, Camera.main.orthographicSize);
        Assert.Equal(dos.position.x, camara.position.x, 1);
        Assert.True(Juego.Busca<Animator>("PrimerPlano").GetBool("Cerca"));
        Suena sol = Juego.Busca<Suena>("Sol");
        Assert.Contains(sol.GetComponent<AudioSource>().ultimoSonido, sol.Sonido);
    }

    [Fact]
    public void PublicoSeBarajaBebeYCelebra()
    {
        Juego.Versus();
        Transform publico = Juego.Busca<Transform>("Publico");
        string[] orden = publico.Cast<Transform>().Select(t => t.name).ToArray();
        // Under the fixed seed, the crowd's child order must differ from alphabetical order, which
        // shows it was shuffled.
        Assert.NotEqual(orden.OrderBy(n => n), orden);
        // The spectators take the slots 3i - 8 (-8, -5, -2, 1, ...) in some order, so only the
        // sorted sets of positions are compared.
        Assert.Equal(orden.Select((n, i) => 3 * i - 8f).OrderBy(x => x), publico.Cast<Transform>().Select(t => t.localPosition.x).OrderBy(x => x));
        Assert.True(Juego.Busca<Animator>("Fan").GetBool("Amor"));
        Juego.Ejecuta("frames 360");
        Assert.All(Enumerable.Range(0, 3), i => Assert.True(Juego.Busca<Animator>("Espectador" + i).GetBool("Bebe")));
        Assert.All(Enumerable.Range(0, 6), i =>
        {
            GameObject espectador = Consola.Busca("Espectador" + i);
            Assert.Contains(espectador.GetComponent<SpriteRenderer>().sprite.name, new[] { "Aldeano", "Aldeana", "Monje" });
            Assert.NotEqual(Color.white, espectador.GetComponent<SpriteRenderer>().color);
            // A spectator may be mirrored, but its x scale must always have magnitude 1.
            Assert.Equal(1, Mathf.Abs(espectador.transform.localScale.x));
        });
        // A contact between the riders turns on Espectador0's Amor without ending anything. Only
        // the later fall sets Fin.
        Juego.Ejecuta("touch Personaje1 Personaje2");
        Assert.True(Juego.Busca<Animator>("Espectador0").GetBool("Amor"));
        Assert.False(Juego.Busca<Animator>("Espectador0").GetBool("Fin"));
        Juego.Ejecuta("frames 30", "touch Personaje1 Suelo");
        Assert.True(Juego.Busca<Animator>("Espectador0").GetBool("Fin"));
    }

    [Fact]
    public void DecoradoSeMueveYReacciona()
    {
        Juego.Versus();
        Assert.Equal(0.75f, Juego.Busca<Transform>("Arbusto").localScale.x, 3);
        Assert.InRange(Object.FindObjectsOfType<DestruyeAleatorio>().Length, 0, 3);
        Assert.Contains(Object.FindObjectsOfType<Transform>(), t => t.name == "Diana(Clone)");
        Material cielo = Juego.Busca<MeshRenderer>("Cielo").material;
        float desplazamiento = cielo.GetTextureOffset("_MainTex").x;
        Juego.Ejecuta("frames 60");
        // The sky texture scrolls 0.1 in 60 frames and wraps at 1, so an offset of 0.95 becomes
        // 0.05.
        Assert.Equal((desplazamiento + 0.1f) % 1, cielo.GetTextureOffset("_MainTex").x, 3);
        Assert.InRange(Juego.Busca<Transform>("Molino").eulerAngles.z, 10, 360);
        Assert.InRange(Juego.Busca<Animator>("Estandarte").speed, 0.1f, 1);
        Assert.InRange(Juego.Busca<Animator>("Arbol").speed, 0.7f, 1.3f);
        // The tree's animation speed is randomised within 0.7 to 1.3 and must not have stayed at
        // the default of 1.
        Assert.NotEqual(1, Juego.Busca<Animator>("Arbol").speed);
        Assert.True(Juego.Busca<Rigidbody2D>("Cartel").angularVelocity != 0);
        Assert.True(Juego.Busca<Rigidbody2D>("Balanza").velocity.x < 0);
        Assert.True(Juego.Busca<Rigidbody2D>("Contrapeso").velocity.x > 0);
        Assert.Equal(0.1f, Juego.Busca<tinte>("Tinte").plancha.GetColor("_TintColor").a);

        SpriteRenderer farola = Juego.Busca<SpriteRenderer>("Farola");
        bool encendida = farola.enabled, cambia = false;
        // The lamp must switch on or off at least once within 400 frames. The loop stops at the
        // first change.
        for (int i = 0; i < 400 && !cambia; i++)
        {
            Juego.Ejecuta("frames 1");
            cambia = farola.enabled != encendida;
        }
        Assert.True(cambia);

        Juego.Ejecuta("touch Poste Personaje1/Arma");
        // A lance hit on the post sets its spin to between 16 and 17.
        Assert.InRange(Juego.Busca<Rigidbody2D>("Poste").angularVelocity, 16, 17);
        Juego.Ejecuta("touch Cuerdas Personaje1", "frames 5");
        Assert.NotEqual(Vector3.one, Juego.Busca<Transform>("Cuerdas").localScale);
        Juego.Ejecuta("call Cara CambiaDeCara");
        Assert.Equal("CaraMuerta", Juego.Busca<SpriteRenderer>("Cara").sprite.name);
        Juego.Ejecuta("call Cara CambiaDeCara");
        Assert.Equal("CaraViva", Juego.Busca<SpriteRenderer>("Cara").sprite.name);
        Time.timeScale = 0.5f;
        Juego.Ejecuta("frames 1");
        // One frame moves a timeScale of 0.5 up to 0.501, checked to four decimals.
        Assert.Equal(0.501f, Time.timeScale, 4);
    }

    [Fact]
    public void PartesDelJineteTomanSuCapaYReaccionan()
    {
        Juego.Inicia("Menu");
        // Every weapon except Fregona is locked, so both riders are dealt the Fregona and its head
        // can be found for player 1.
        foreach (Weapon arma in GestorArmas.Instance.listaArmas.weaponList) arma.locked = arma.name != "Fregona";
        Juego.Ejecuta("call Menu Versus", "call Seleccion Jugar", "frames 240");
        Assert.Equal(LayerMask.NameToLayer("Personaje2"), Consola.Busca("Personaje2").layer);
        Assert.Equal(2, Juego.Busca<NumeroJugador>("Personaje2").numJugador);
        Assert.Equal(LayerMask.NameToLayer("Personaje2"), Consola.Busca("Lado2/Banderin").layer);
        Assert.Equal(LayerMask.NameToLayer("Ruedas"), Consola.Busca("Personaje1/Rueda").layer);
        Assert.Equal(LayerMask.NameToLayer("Nada"), Consola.Busca("Personaje1/Sombra").layer);
        Assert.Equal(new Vector2(0, 1), Juego.Busca<Rigidbody2D>("Personaje1").centerOfMass);
        Assert.Equal(LayerMask.NameToLayer("Personaje1"), Consola.Busca("Personaje1/Arma").layer);

        // The mop head is picked by the root of its tip. The head itself has no parent, yet after
        // ten frames of Vertical1 input it must sit exactly on that tip.
        fregona cabezal = Object.FindObjectsOfType<fregona>().Single(f => f.punta.transform.root == Consola.Busca("Personaje1").transform.root);
        Assert.Null(cabezal.transform.parent);
        Juego.Ejecuta("axis Vertical1 1", "frames 10", "axis Vertical1 0");
        Assert.Equal(cabezal.punta.transform.position, cabezal.transform.position);

        // Crossing lances disables player 1's weapon collider and gives it the Blanco material,
        // with particles spawned within 0.5 of the tip. After 31 frames the collider is back and
        // the material is cleared.
        Juego.Ejecuta("touch Personaje1/Arma Personaje2/Arma");
        Collider2D lanza = Juego.Busca<Collider2D>("Personaje1/Arma");
        Assert.False(lanza.enabled);
        Assert.Equal("Blanco", Juego.Busca<SpriteRenderer>("Personaje1/Arma").material.name);
        Assert.InRange(Vector3.Distance(Consola.Busca("Personaje1/Punta").transform.position, Consola.Busca("Particulas").transform.position), 0, 0.5f);
        Juego.Ejecuta("frames 31");
        Assert.True(lanza.enabled);
        Assert.Null(Juego.Busca<SpriteRenderer>("Personaje1/Arma").material);

        Juego.Pedalea(1, 2);
        Juego.Ejecuta("touch Personaje1/Monociclo Suelo");
        // Once the unicycle touches the ground, the particles become a child of Monociclo.
        Assert.Same(Consola.Busca("Personaje1/Monociclo").transform, Consola.Busca("Personaje1/Particulas").transform.parent);
        Juego.Ejecuta("touch Personaje1/Casco Personaje2");
        // A contact between player 1's helmet and player 2 must leave player 1's body moving.
        Assert.NotEqual(Vector2.zero, Juego.Busca<Rigidbody2D>("Personaje1").velocity);
    }
}
