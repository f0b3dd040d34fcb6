/// <summary>
/// Versus: each player reads their own axes, "Horizontal1" and "Vertical1" for player 1.
/// </summary>
public class InputControl : InputPersonaje
{
    public int numPersonaje;

    void Update()
    {
        LeeEjes(numPersonaje.ToString());
    }
}
