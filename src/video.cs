using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class video : MonoBehaviour {
    public MovieTexture videoTextura;
    public RawImage img;


	// Use this for initialization
	void Start () {
        // Plays the movie on the RawImage in a loop with the cursor hidden.
        img.texture = videoTextura;
        videoTextura.Play();	
		Cursor.visible = false;
		videoTextura.loop = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.anyKeyDown) {
			SceneManager.LoadScene("Menu");
		}
	}
}
