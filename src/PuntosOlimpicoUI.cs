using UnityEngine;
using UnityEngine.UI;

public class PuntosOlimpicoUI : MonoBehaviour
{
    public Slider[] marcador;

    ManagerPartida partida;

    // Use this for initialization
    void Start ()
    {
        marcador = GetComponentsInChildren<Slider>();
        partida = FindObjectOfType<ManagerPartida>();

    }
	
	// Update is called once per frame
	void Update () {

        // The bars are crossed: bar 0 shows index 1's points. This relies on the child slider
        // order.
        marcador[0].value = partida.GetPuntos(1);
        marcador[1].value = partida.GetPuntos(0);
    }
}
