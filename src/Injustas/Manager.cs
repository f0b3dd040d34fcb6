using UnityEngine;

namespace Injustas
{
    /// <summary>
    /// Shared settings and match state. The options start from what Opciones saved in PlayerPrefs.
    /// </summary>
    public static class Manager
    {
        public static float soundVolume = PlayerPrefs.GetFloat("SoundVolume", 1);
        public static float musicVolume = PlayerPrefs.GetFloat("MusicVolume", 1);
        public static float shakePower = PlayerPrefs.GetFloat("Screenshake", 1);
        public static string Language = "es";

        // Temblor de cámara que queda, en segundos.
        public static float shake;
        // Verdadero durante la cuenta atrás.
        public static bool principio;
        // Segundos que quedan de la cuenta atrás; -1 al terminar.
        public static int cuenta;
        public static float TiempoMusica;
    }
}
