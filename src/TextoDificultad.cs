using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The difficulty shown under a player's character on the selection screen.
/// </summary>
public class TextoDificultad : MonoBehaviour
{
    public void ActualizaTexto(string texto)
    {
        GetComponent<Text>().text = texto;
    }

    public void VaciarTexto()
    {
        GetComponent<Text>().text = "";
    }
}
