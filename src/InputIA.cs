using UnityEngine;

/// <summary>
/// Arcade: the computer's rider. It straightens its body when it leans, otherwise pedals toward player
/// 1 with alternating strokes, and turns its lance toward player 1.
/// </summary>
public class InputIA : InputPersonaje
{
    public float inclinacionMaxima = 10;
    public float anguloPorUnidad = 10;

    ControlPersonaje2 cuerpo;
    ControlEscoba2 brazo;

    void Update()
    {
        GameObject rival = GameObject.Find("Personaje1");
        if (cuerpo == null)
        {
            cuerpo = GetComponentInChildren<ControlPersonaje2>();
            brazo = GetComponentInChildren<ControlEscoba2>();
        }
        if (rival == null || cuerpo == null || brazo == null)
        {
            return;
        }

        float inclinacion = Mathf.DeltaAngle(0, cuerpo.transform.eulerAngles.z);
        if (Mathf.Abs(inclinacion) > inclinacionMaxima)
        {
            horizontal = Mathf.Sign(inclinacion);
        }
        else if (cuerpo.transform.position.x > rival.transform.position.x)
        {
            horizontal = horizontal < 0 ? 1 : -1;
        }
        else
        {
            horizontal = 0;
        }

        // El brazo del jugador 2 está volteado: su lanza apunta a 180 grados de su rotación.
        Vector3 haciaRival = rival.transform.position - brazo.transform.position;
        float objetivo = Mathf.Atan2(haciaRival.y, haciaRival.x) * Mathf.Rad2Deg - 180;
        vertical = Mathf.Clamp(Mathf.DeltaAngle(brazo.transform.eulerAngles.z, objetivo) / anguloPorUnidad, -1, 1);
    }
}
