/*
 * Fills two sliders with the rounds left, which is numeroDeRondas minus points. The sliders are
 * crossed: slider 0 uses the points at index 1. Each bar eases toward its value every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PuntosStreetUI : MonoBehaviour {

    public Slider[] marcador;
    public float barSpeed;

    GameManager manager;
    ControlEstadisticas estadisticas;

    float target0;
    float target1;

    // Use this for initialization
    void Start () {
        marcador = GetComponentsInChildren<Slider>();
        manager = FindObjectOfType<GameManager>();
        estadisticas = FindObjectOfType<ControlEstadisticas>();

        marcador[0].maxValue = manager.numeroDeRondas;
        marcador[1].maxValue = manager.numeroDeRondas;

    }
	
	// Update is called once per frame
	void Update () {

        target0 = manager.numeroDeRondas - estadisticas.GetPuntosFloat(1);
        target1 = manager.numeroDeRondas - estadisticas.GetPuntosFloat(0);

        // Closes a fixed fraction of the gap per frame. With barSpeed 0.1, going from 5 toward 3
        // gives 4.8, so the rate depends on frame rate.
        marcador[0].value = Mathf.Lerp(marcador[0].value, target0, barSpeed);
        marcador[1].value = Mathf.Lerp(marcador[1].value, target1, barSpeed);

        
	}
}
