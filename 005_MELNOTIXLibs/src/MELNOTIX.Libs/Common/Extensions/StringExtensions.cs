namespace MELNOTIX.Libs.Common.Extensions
{
	public static class StringExtensions
	{
		public static bool IsNullOrEmpty(this string? source)
		{
			return string.IsNullOrEmpty(source);
		}

	}
}
