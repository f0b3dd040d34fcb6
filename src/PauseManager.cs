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
            Time.timeScale = pausado ? 0 : 1;
        }
    }
}
