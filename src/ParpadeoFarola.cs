/*
 * Flickers a sprite by toggling its renderer whenever a countdown expires; hidden spells last a
 * tenth as long as visible ones.
 */
using UnityEngine;
using UnityEngine.UI;



public class ParpadeoFarola : MonoBehaviour
{
    public float minimo;
    public float maximo;
    SpriteRenderer rend;
    float timer;

	// Use this for initialization
	void Start ()
    {
        rend = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        timer -= Time.deltaTime;

        // The timer starts at zero, so the first frame hides the sprite.
        if(timer <= 0)
        {
            Dale();
        }
	}

    void Dale()
    {
        if (rend.enabled)
        {
            rend.enabled = false;

            // With minimo 2 and maximo 5, the sprite stays off 0.2 to 0.5 seconds.
            timer = Random.Range(minimo, maximo) / 10;
        }
        else
        {
            rend.enabled = true;

            timer = Random.Range(minimo, maximo);
        }
    }
}
