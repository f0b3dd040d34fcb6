using UnityEngine;

public class SalirAlMenu : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Either button returns to the menu at once, on the first frame it is pressed.
        if (Input.GetButtonDown("Submit") || Input.GetButtonDown("Cancel"))
        {
            GameManager.Instance.SalirAlMenu();
        }
    }
}
