using UnityEngine;

/// <summary>
/// Flashes a weapon white: its sprites take the white material and later get their own back.
/// </summary>
public class FlashSprite : MonoBehaviour
{
    public Material materialBlanco;

    SpriteRenderer[] sprites;
    Material[] originales;

    void Start()
    {
        sprites = GetComponentsInChildren<SpriteRenderer>();
        originales = new Material[sprites.Length];
        for (int i = 0; i < sprites.Length; i++)
        {
            originales[i] = sprites[i].material;
        }
    }

    public void whiteSprite()
    {
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i].material = materialBlanco;
        }
    }

    public void normalSprite()
    {
        for (int i = 0; i < sprites.Length; i++)
        {
            sprites[i].material = originales[i];
        }
    }
}
