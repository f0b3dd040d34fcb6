/*
 * Plays an image sequence by loading sprites named with four-digit frame numbers from Resources,
 * and loads Menu on any key press.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Tutorial : MonoBehaviour {
	public Image activa;
	int i;
	int cnt;
	// Use this for initialization
	void Start () {
		cnt = 0;
		i = 0;
		activa.sprite = Resources.Load<Sprite>(i.ToString("0000"));
		Cursor.visible = false;
	}
	
	// Update is called once per frame
	void Update () {
		// A new frame loads on every fifth Update, looping from 0193 back to 0000.
		if (cnt == 4) {
			i++;
			if (i == 194) i = 0;
			activa.sprite = Resources.Load<Sprite>(i.ToString("0000"));
			cnt = 0;
		}
			else cnt ++;

 		if (Input.anyKeyDown) {
            SceneManager.LoadScene("Menu");
        }
 	}
}
