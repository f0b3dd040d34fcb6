/// <summary>
/// Arcade: the single player reads the plain "Horizontal" and "Vertical" axes.
/// </summary>
public class InputArcade : InputPersonaje
{
    void Update()
    {
        LeeEjes("");
    }
}
