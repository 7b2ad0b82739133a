/*
 * Adds a NotNull extension that throws ArgumentNullException naming the caller's argument
 * expression when the value is null, and otherwise returns it typed as non-null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace MELNOTIX.Libs.Common.Extensions
{
	public static class AssertExtensions
	{
		[return: NotNull]
		public static T NotNull<T>([NotNull] this T? obj,
								  string? message = null,
								  [CallerArgumentExpression(nameof(obj))] string? parameterName = null)
		{
			if (obj is null)
			{
				throw new ArgumentNullException(parameterName, message);
			}
			return obj;
		}

	}
}
