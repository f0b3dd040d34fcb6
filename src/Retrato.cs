using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Only holds two Image fields and a sprite array; no behaviour.
/// </summary>
public class Retrato : MonoBehaviour {
	public Image imagen1;
	public Image imagen2;
	
	public Sprite[] dibujos;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
