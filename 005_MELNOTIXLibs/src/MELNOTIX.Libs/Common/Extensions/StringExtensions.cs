/*
 * Adds string helpers that split delimited text into string arrays, integer arrays or key/value
 * pairs; the integer and pair forms build on the string splitter.
 */
namespace MELNOTIX.Libs.Common.Extensions
{
	public static class StringExtensions
	{
		public static bool IsNullOrEmpty(this string? source)
		{
			return string.IsNullOrEmpty(source);
		}

		public static int[] CommaSeparatedValuesToIntArray(this string? source, char separator = ',')
		{
			// Pieces are trimmed before parsing with the invariant culture, and a non-numeric
			// piece throws FormatException.
			return source.CommaSeparatedValuesToStringArray(separator, true)
				.Select(r => int.Parse(r, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
		}

		public static string[] CommaSeparatedValuesToStringArray(this string? source, char separator = ',', bool trim = false)
		{
			if (string.IsNullOrEmpty(source))
			{
				return Array.Empty<string>();
			}

			var values = source.Split(separator, StringSplitOptions.RemoveEmptyEntries);
			// Empty pieces are always dropped; with trim, whitespace-only pieces are dropped too,
			// so " a, ,b" gives ["a","b"].
			return trim ? values.Select(r => r.Trim()).Where(r => r.Length > 0).ToArray() : values;
		}

		public static IList<KeyValuePair<string, string?>> CommaSeparatedKeyAndValuePairsToStringList(this string? source, char separator = ',', char keyValueSeparator = ':', bool trim = true)
		{
			var result = new List<KeyValuePair<string, string?>>();
			foreach (var item in source.CommaSeparatedValuesToStringArray(separator, trim))
			{
				// Splits only at the first key separator, so "k:a:b" gives key k and value "a:b",
				// and "k" alone gives a null value.
				var keyValue = item.Split(keyValueSeparator, 2);
				var value = keyValue.Length > 1 ? keyValue[1] : null;
				result.Add(new KeyValuePair<string, string?>(trim ? keyValue[0].Trim() : keyValue[0], trim ? value?.Trim() : value));
			}

			return result;
		}

	}
}
