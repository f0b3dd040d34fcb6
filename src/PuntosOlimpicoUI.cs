using UnityEngine;
using UnityEngine.UI;

public class PuntosOlimpicoUI : MonoBehaviour
{
    public Slider[] marcador;

    ControlEstadisticas estadisticas;

    // Use this for initialization
    void Start ()
    {
        marcador = GetComponentsInChildren<Slider>();
        estadisticas = FindObjectOfType<ControlEstadisticas>();

    }
	
	// Update is called once per frame
	void Update () {

        // The bars are crossed: bar 0 shows index 1's points. This relies on the child slider
        // order.
        marcador[0].value = (float)estadisticas.GetPuntos(1);
        marcador[1].value = (float)estadisticas.GetPuntos(0);
    }
}
