/*
 * Shows both players' scores once at start. Each frame it mirrors the shared countdown
 * Manager.cuenta on two texts: 1 to 3 appear as numbers, 0 as Go!, and any other value as a blank.
 */
using UnityEngine;
using UnityEngine.UI;
using Injustas;

public class Puntos : MonoBehaviour {
    public Text J1;
    public Text J2;

    private ControlEstadisticas estadisticas;
    public Text cuenta1;
    public Text cuenta2;
    private int numeroCuenta;

    // Use this for initialization
    void Start () {
        estadisticas = ControlEstadisticas.Instance;
        if (J1 != null) J1.text = estadisticas.GetPuntos(0).ToString();
        if (J2 != null) J2.text = estadisticas.GetPuntos(1).ToString();
	}
	
	// Update is called once per frame
	void Update () {
        cuenta1.text = " ";
        cuenta2.text = " ";

        if (Manager.cuenta > 0 && Manager.cuenta < 4) {
            // The punch plays only when the countdown value differs from the one shown last.
            if (numeroCuenta != Manager.cuenta) {
                cuenta1.GetComponent<PunchEscala>().punch();
                cuenta2.GetComponent<PunchEscala>().punch();
            }
            numeroCuenta = Manager.cuenta;
            cuenta1.text = numeroCuenta.ToString();
            cuenta2.text = numeroCuenta.ToString();
        }
        else if(Manager.cuenta == 0)
        {
            cuenta1.text = "Go!";
            cuenta2.text = "Go!";
        }
	}

    
}
