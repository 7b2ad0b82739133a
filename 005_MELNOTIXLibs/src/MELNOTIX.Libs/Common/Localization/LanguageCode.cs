using System.Linq;
using System.Reflection;

namespace MELNOTIX.Libs.Common.Localization
{
	public static class LanguageCode
	{
		/// <summary>
		/// Russian:
		///		ISO 639-1 language code: ru
		///		Locale code example: ru-RU
		/// </summary>
		public const string Ru = "ru";

		/// <summary>
		/// Ukrainian:
		///		ISO 639-1 language code: uk
		///		Locale code example: uk-UA
		/// </summary>
		public const string Ua = "uk";

		/// <summary>
		/// English:
		///		ISO 639-1 language code: en
		///		Locale code example: en-US
		/// </summary>
		public const string En = "en";

		/// <summary>
		/// Exact, case-sensitive match against every public static string field, so "EN" or "en-US"
		/// fail and any new such field becomes valid. Null returns false.
		/// </summary>
		public static bool IsUserLangCodeValid(string languageCode)
		{
			// this way of enumerating over all code constant names
			// ensures a new language code constant addition doesn't require changes to this code
			var codes = typeof(LanguageCode).GetFields(BindingFlags.Public | BindingFlags.Static)
										   .Where(f => f.FieldType == typeof(string))
										   .Select(f => (string?)f.GetValue(null));
			return codes.Any(code => code == languageCode);
		}
	}
}
