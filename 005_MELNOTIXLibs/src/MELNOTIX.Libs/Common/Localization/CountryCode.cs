namespace MELNOTIX.Libs.Common.Localization
{
	/// <summary>
	/// Represents a set of commonly used ISO 3166-1 alpha-2 country codes used for localization and regional settings.
	/// </summary>
	public static class CountryCode
	{
		/// <summary>
		/// Country code "UA", unlike LanguageCode.Ua, which is the language code "uk"; the two are
		/// not interchangeable.
		/// </summary>
		public const string Ua = "UA";

		public const string USA = "US";
	}
}
