/*
 * Gives any enum value its ToString() text as its Name.
 */
using System;

namespace MELNOTIX.Libs.Common.Extensions
{
	public static class EnumExtension
	{
		public static string Name<T>(this T enumValue)
			where T : Enum
			=> enumValue.ToString();
	}
}
