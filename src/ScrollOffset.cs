using UnityEngine;

public class ScrollOffset : MonoBehaviour {
	Material mat;
	public Vector2 scrollspeed;

	// Use this for initialization
	void Start () {
		mat = GetComponent<MeshRenderer>().material;
	}
	
	// Update is called once per frame
	void Update () {
		Vector2 moment = mat.GetTextureOffset("_MainTex");
		moment += scrollspeed * Time.deltaTime;
		
		// Wrapping keeps the offset below 1 so it never grows without bound; negative speeds wrap
		// into (-1, 0].
		moment.x = moment.x%1;
		moment.y = moment.y%1;
		
		mat.SetTextureOffset("_MainTex", moment);
	}
}
