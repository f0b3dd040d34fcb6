/*
 * On start, switches the localization manager to the language stored in Manager.Language.
 */
using UnityEngine;
using SmartLocalization;

public class LoadLanguage : MonoBehaviour {
    void Start() {
        LanguageManager.Instance.ChangeLanguage(Injustas.Manager.Language);
    }
}
