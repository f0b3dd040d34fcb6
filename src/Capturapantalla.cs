using UnityEngine;

public class Capturapantalla : MonoBehaviour {

  private int numero;
  // Use this for initialization
  [ExecuteInEditMode]
  void Start () {
        // The counter persists between sessions so file names keep rising. A missing key starts at
        // 0.
        numero = PlayerPrefs.GetInt("numero");
	}

	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            // Supersize 2 doubles the resolution. "000" pads names, as in Screenshot007.png.
            Application.CaptureScreenshot("Screenshot" + numero.ToString("000") + ".png", 2);
            numero++;
            PlayerPrefs.SetInt("numero",numero);
        }
    }
}
