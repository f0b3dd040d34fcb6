/*
 * Each call swaps the Cara sprite. Muerto becomes vivo, and any other sprite becomes muerto.
 */
using UnityEngine;

public class CambiaCara : MonoBehaviour {
    public SpriteRenderer Cara;
    public Sprite muerto;
    public Sprite vivo;
    public void CambiaDeCara()
    {
        if (Cara.sprite == muerto)
        {
            Cara.sprite = vivo;
        }
        else
        {
            Cara.sprite = muerto;
        }
    }
}
