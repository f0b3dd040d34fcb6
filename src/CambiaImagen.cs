using UnityEngine;
using UnityEngine.UI;

public class CambiaImagen : MonoBehaviour {
    Image img;
    // Use this for initialization
    void Start () {
        img = GetComponent<Image>();
    }
	// Update is called once per frame
	void Update () {
	}

/// <summary>
/// Fetches the Image again, since this can be called before Start has run.
/// </summary>
public void Cambia (Sprite sprite)
{
    img = GetComponent<Image>();
    img.sprite = sprite;
}

}
