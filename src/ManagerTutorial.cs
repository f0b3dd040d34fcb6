/*
 * Tutorial mode built on the normal rules, but hits score nothing. A speech bubble steps through
 * Textos as the player finishes the balance, pedalling and weapon parts, and iTween shrinks the
 * bubble and grows it again. A fall teleports both characters back. It either restarts the balance
 * timer or moves the tutorial to part 3. Inicializa must be called once per character so both
 * slots get filled.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ManagerTutorial : ManagerNormal
{
    public int parteDelTutorial = 0;
    public string[] Textos;
    public Text textoBocadillo;
    Pedalear[] Pedaleos = new Pedalear[2];
    ControlPersonaje2[] Torsos = new ControlPersonaje2[2];

    private List<Sprite> listaCascos;

    public override void Start()
    {
        base.Start();

        Debug.Log("He terminado el START");
    }

    public override void Inicializa(GameObject personaje)
    {
        // The first character registered goes into slot 0 and the next into slot 1.
        if (Pedaleos[0] == null)
        {
            Pedaleos[0] = personaje.GetComponentInChildren<Pedalear>();
        }
        else
        {
            Pedaleos[1] = personaje.GetComponentInChildren<Pedalear>();
        }
        if (Torsos[0] == null)
        {
            Torsos[0] = personaje.GetComponentInChildren<ControlPersonaje2>();
        }
        else
        {
            Torsos[1] = personaje.GetComponentInChildren<ControlPersonaje2>();
        }
    }

    public void EncuentraTexto()
    {
        textoBocadillo = GameObject.Find("CanvasTuto").GetComponentInChildren<Text>();
    }

    void TweenAparece()
    {
        iTween.ScaleTo(textoBocadillo.transform.parent.gameObject, Vector3.one, 0.5f);
    }

    public void OnLevelWasLoaded(int level)
    {
        if (SceneManager.GetActiveScene().name == "Controles")
        {
            EncuentraTexto();
			
			// Equilibrio y demás a mano
            Invoke("TweenAparece", 3f);
            // Balance counts as done after ten seconds without a fall, and CaeAlSuelo restarts
            // this timer.
            Invoke("EquilibrioHecho", 10f);

            // Que no salga el mensage hasta que cargue la escena
            iTween.ScaleTo(textoBocadillo.transform.parent.gameObject, Vector3.zero, 0f);
        }
    }

    void QuitaTexto()
    {
        iTween.ScaleTo(textoBocadillo.transform.parent.gameObject, Vector3.zero, 0.5f);
    }

    void CambiaTexto()
    {
        QuitaTexto();
        // Textos needs an entry for each part used, from 0 up to 4.
        textoBocadillo.text = Textos[parteDelTutorial];
        // The bubble grows again once the 0.5 s shrink has had time to finish.
        Invoke("TweenAparece", 0.5f);
    }

    public void EquilibrioHecho()
    {
        parteDelTutorial = 1;
        CambiaTexto();
    }

    public void PedaleoHecho()
    {
        parteDelTutorial = 2;
        CambiaTexto();
    }

    public void ArmaHecho()
    {
        parteDelTutorial = 4;
        // The match-ending invokes are scheduled only if they are not pending yet, so repeated
        // weapon hits do not stack them.
        if (!IsInvoking("Fin"))
        {
            Invoke("BajaBandera", 2f);
            Invoke("Fin", 3);

            CambiaTexto();
        }
    }

    void Fin()
    {
        SceneManager.LoadScene(1);
    }

    public void teletransporta()
    {
        Pedaleos[0].Teletransporta();
        Torsos[0].Teletransportado();
        Pedaleos[1].Teletransporta();
        Torsos[1].Teletransportado();
    }

    public override void RecibeGolpeEnPecho(int numJugador)
    {
    }

    public override void CaeAlSuelo(int numJugador)
    {
        if (parteDelTutorial < 1)
        {
            // CancelInvoke drops every pending invoke on this object before the balance timer is
            // restarted.
            CancelInvoke();
            Invoke("EquilibrioHecho", 10f);
            parteDelTutorial = 0;
        } else if (parteDelTutorial < 2)
        {
            // A fall after balance but before pedalling moves the tutorial to part 3. Falls in
            // later parts keep the current part.
            parteDelTutorial = 3;
        }
        CambiaTexto();
        teletransporta();
    }

    public override void Salta(int numJugador)
    {
    }

    public override void RecibeGolpeConGallina(int numJugador)
    {
        base.RecibeGolpeConGallina(numJugador);
    }

    public override void RecibeGolpeEnCabeza(int numJugador)
    {
    }
}
