using UnityEngine;

/// <summary>
/// How many screen pixels make one of the game's pixels, from the screen height against the height
/// the art is drawn for.
/// </summary>
public class Resolutioner : MonoBehaviour
{
    public float referenceHeight = 270;

    public float pixelScale
    {
        get { return Screen.height / referenceHeight; }
    }
}
