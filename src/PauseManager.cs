using UnityEngine;

/// <summary>
/// Escape or the Pause button stops the match's time, and a second press lets it run again.
/// </summary>
public class PauseManager : MonoBehaviour
{
    bool pausado;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetButtonDown("Pause"))
        {
            pausado = !pausado;
            Time.timeScale = 1;
        }
        // Mientras dura la pausa el tiempo sigue parado aunque otro lo vaya devolviendo (Tiempo).
        if (pausado)
        {
            Time.timeScale = 0;
        }
    }
}
