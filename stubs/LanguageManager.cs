// Small working replacement for SmartLocalization's LanguageManager: the texts of a language come from
// the plain key=value file Idiomas/<code>.txt that ships beside the game (src/Idiomas).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SmartLocalization
{
    public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

    public class LanguageManager
    {
        static LanguageManager instancia;
        Dictionary<string, string> textos = new Dictionary<string, string>();

        public static LanguageManager Instance { get { return instancia ?? (instancia = new LanguageManager()); } }
        public static bool HasInstance { get { return instancia != null; } }
        public event ChangeLanguageEventHandler OnChangeLanguage;

        public void ChangeLanguage(string languageCode)
        {
            textos = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Idiomas", languageCode + ".txt"))
                .Where(l => l.Contains('='))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
            if (OnChangeLanguage != null) OnChangeLanguage(this);
        }

        public string GetTextValue(string key)
        {
            string texto;
            return textos.TryGetValue(key, out texto) ? texto : null;
        }
    }
}
