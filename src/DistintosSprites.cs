using UnityEngine;

public class DistintosSprites : MonoBehaviour
{

    public Sprite[] sprites;

    SpriteRenderer rend;
    // Use this for initialization
    void Start()
    {
        rend = GetComponent<SpriteRenderer>();

        // The int overload of Random.Range leaves out the maximum, so the index is below the length.
        int id = Random.Range(0, sprites.Length);

        rend.sprite = sprites[id];
    }

    // Update is called once per frame
    void Update()
    {

    }
}
