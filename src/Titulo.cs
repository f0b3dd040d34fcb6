using UnityEngine;

//Manda el evento de que se ha acabado el título por animación
public class Titulo : MonoBehaviour {

    public ActivaMenu menu;

    /// <summary>
    /// Called from an animation event when the title animation ends, so the menu buttons are only
    /// enabled after it finishes.
    /// </summary>
    public void ActivaBotonesMenu()
    {
        menu.ActivaBotonesMenu();
        menu.EntraTablon();
    }
    
}
