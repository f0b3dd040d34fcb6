using UnityEngine;
using UnityEngine.UI;

namespace SmartLocalization.Editor
{
	/// <summary>
	/// Component that automatically updates the string on the Text component during run-time when the language is changed.
	/// </summary>
	[RequireComponent(typeof(Text))]
	public class LocalizedText : MonoBehaviour
	{
		/// <summary>
		/// Key in the resource file that will be used for this object.
		/// </summary>
		public string localizedKey = "INSERT_KEY_HERE";
		
		// Local reference to text component.
		private Text textObject;

		void Start()
		{
			// Get reference to the text component.
			textObject = GetComponent<Text>();

			// Subscribe the OnChangeLanguage event (using a function to be called) to the LanguageManager instance.
			LanguageManager languageManager = LanguageManager.Instance;
			// Paired with the removal in OnDestroy, so the manager stops calling into this
			// component once it is destroyed.
			languageManager.OnChangeLanguage += OnChangeLanguage;
			
			// Update text on component with the value of the currently set language.
			OnChangeLanguage(languageManager);
		}

		void OnDestroy()
		{
			// Unsubcribe from the the OnChangeLanguage event.
			if(LanguageManager.HasInstance)
			{
				LanguageManager.Instance.OnChangeLanguage -= OnChangeLanguage;
			}
		}
		
		/// <summary>
		/// Ignores its argument and reads through the singleton. textObject is set in Start before
		/// the first call.
		/// </summary>
		private void OnChangeLanguage(LanguageManager languageManager)
		{
			// Update text on the text object with the value of the currently set language.
			textObject.text = LanguageManager.Instance.GetTextValue(localizedKey);
		}
	}
}
