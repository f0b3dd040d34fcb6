using UnityEngine;

public class Paralaje : MonoBehaviour {
	
	private float horig;
	private float hpos;
	public float paralax;
	public Renderer renderer;

	public Camera vista;

	// Use this for initialization
	void Start () {
		paralax = -renderer.sortingOrder;
		vista = Camera.main;
		horig = transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
		// Offset is camera x * paralax / orthographicSize / 15; paralax 3, size 5, camera x 10
		// gives 0.4.
		hpos = horig-(-vista.transform.position.x)*(paralax/vista.orthographicSize)/15;
		transform.position = new Vector3(hpos, transform.position.y, transform.position.z);
	}
}
