using UnityEngine;

public class BanderaDificultad : MonoBehaviour
{

    public Vector3 posCerrado;                 //! posición de referencia de la bandera cancelada
    public Vector3 posAbierto;                 //! posición respecto a la entrada de diálogo de la bandera abierta
    public Vector3 posSeleccionado;            //! posición respecto a la salida de diálogo de la bandera seleccionada
    public float tiempo;

    //! Metodo start que guarda la posición dada de la bandera a través del inspector
    void Start()
    {
        // This overwrites any posCerrado set in the inspector with the starting position.
        posCerrado = transform.position;
    }

    void Update()
    {

    }

    //! Metodo cancela que pone en su posición cerrada
    public void cancela()
    {
        transform.position = posCerrado;
    }

    //! Metodo abre que mueve la bandera a su sitio
    public void abre()
    {
        transform.position = posCerrado;
        // posAbierto is a fraction of screen width. For example, (0.25,0,0) at 1920 wide moves 480
        // units. Resetting first stops repeated calls from adding up.
        iTween.MoveBy(gameObject, iTween.Hash("amount", posAbierto * Screen.width, "time", tiempo, "space", Space.World, "easetype", iTween.EaseType.easeInOutExpo));
    }

    //! Metodo selecciona que mueve a la bandera al sitio del diálogo de seleccionado
    public void selecciona()
    {
        // The flag starts from the open position, then moves back by posSeleccionado, also scaled
        // by screen width.
        transform.position = posCerrado + posAbierto * Screen.width;
        iTween.MoveBy(gameObject, iTween.Hash("amount", -posSeleccionado * Screen.width, "time", tiempo, "space", Space.World, "easetype", iTween.EaseType.easeInOutExpo));
    }

}
