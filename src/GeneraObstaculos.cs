using UnityEngine;

public class GeneraObstaculos : MonoBehaviour {

    public GameObject diana;
	// Use this for initialization
	void Start () {
        // Spawns a target every three seconds, starting after three.
        InvokeRepeating("Generar", 3f, 3f);
	}

    void Generar()
    {
        // Targets appear 30 units ahead at a random height between 1 and 4.
        Instantiate(diana, new Vector3(transform.position.x + 30f, Random.Range(1f, 4f), 0), Quaternion.identity);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
