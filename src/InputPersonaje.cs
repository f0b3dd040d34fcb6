using UnityEngine;

/// <summary>
/// What moves a rider: horizontal pedals and tilts the body, vertical moves the lance.
/// </summary>
public class InputPersonaje : MonoBehaviour
{
    public float horizontal;
    public float vertical;

    /// <summary>
    /// Reads "Horizontal" and "Vertical" with the suffix, with a 0.3 dead zone.
    /// </summary>
    protected void LeeEjes(string sufijo)
    {
        horizontal = LeeEje("Horizontal" + sufijo);
        vertical = LeeEje("Vertical" + sufijo);
    }

    private float LeeEje(string eje)
    {
        float valor = Input.GetAxisRaw(eje);
        if (Mathf.Abs(valor) < 0.3f)
        {
            valor = 0;
        }
        return valor;
    }
}
