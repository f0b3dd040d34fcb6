using UnityEngine;

public class PerspectivaEscala : MonoBehaviour {

    public AnimationCurve curva;

    private float proporcion;

    /// <summary>
    /// Sets the uniform scale once from the curve at |x|/40; for example, x = -20 samples 0.5.
    /// </summary>
    void Awake()
    {
        proporcion = curva.Evaluate(Mathf.Abs(transform.position.x) / 40);
        transform.localScale = Vector3.one * proporcion;
    }

}
