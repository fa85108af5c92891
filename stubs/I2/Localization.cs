// Stand-in for I2 Localization: languages switch; with no translation data a term shows as itself.
using System;
using UnityEngine;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		// The languages that the game offers.
		static readonly string[] languages = {
			"English (United States)", "Danish", "German (Standard)", "French (Standard)", "Spanish (Spain)", "Italian (Standard)",
			"Greek", "Portuguese (Brazil)", "Chinese (Chinese)", "Hebrew", "Russian (Russia)"
		};
		static string current;

		public static string CurrentLanguage {
			get {
				if (current == null) {
					current = PlayerPrefs.GetString("I2 Language", languages[0]);
					if (!HasLanguage(current)) current = languages[0];
				}
				return current;
			}
			set {
				if (!HasLanguage(value) || value == CurrentLanguage) return;
				current = value;
				PlayerPrefs.SetString("I2 Language", value);
				foreach (GameObject go in Engine.Objects)
					foreach (Localize loc in go.GetComponents<Localize>())
						loc.OnLocalize();
			}
		}

		/// <summary>
		/// Both flags are ignored here, so only an exact name from the fixed list counts; I2 with
		/// AllowDiscartingRegion also accepts a name that differs only in its region.
		/// </summary>
		public static bool HasLanguage(string Language, bool AllowDiscartingRegion = true, bool Initialize = true)
		{
			return Array.IndexOf(languages, Language) >= 0;
		}
	}

	public class Localize : MonoBehaviour
	{
		public string mTerm = "";
		public string mTermSecondary = "";

		void OnEnable() { OnLocalize(); }

		public void SetTerm(string primary, string secondary = null)
		{
			if (!string.IsNullOrEmpty(primary)) mTerm = primary;
			if (!string.IsNullOrEmpty(secondary)) mTermSecondary = secondary;
			OnLocalize();
		}

		public void OnLocalize()
		{
			UILabel label = GetComponent<UILabel>();
			if (label != null && !string.IsNullOrEmpty(mTerm)) label.text = mTerm;
		}
	}
}
