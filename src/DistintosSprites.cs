using UnityEngine;

public class DistintosSprites : MonoBehaviour
{

    public Sprite[] sprites;

    SpriteRenderer rend;
    // Use this for initialization
    void Start()
    {
        rend = GetComponent<SpriteRenderer>();

        float size = sprites.Length;

        // The float overload of Random.Range includes the maximum, so the cast index can equal the
        // length in the rare case the value is exactly that.
        int id = (int)Random.Range(0, size);

        rend.sprite = sprites[id];
    }

    // Update is called once per frame
    void Update()
    {

    }
}
