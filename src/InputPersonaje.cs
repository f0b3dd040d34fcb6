using UnityEngine;

/// <summary>
/// What moves a rider: horizontal pedals and tilts the body, vertical moves the lance.
/// </summary>
public class InputPersonaje : MonoBehaviour
{
    public float horizontal;
    public float vertical;

    /// <summary>
    /// Reads "Horizontal" and "Vertical" with the suffix, through Pedalear's 0.3 dead zone.
    /// </summary>
    protected void LeeEjes(string sufijo)
    {
        horizontal = Pedalear.GetInput("Horizontal" + sufijo);
        vertical = Pedalear.GetInput("Vertical" + sufijo);
    }
}
