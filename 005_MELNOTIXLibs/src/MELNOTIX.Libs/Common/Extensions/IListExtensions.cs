using System;
using System.Collections.Generic;

namespace MELNOTIX.Libs.Common.Extensions
{
	public static class IListExtensions
	{
		public static void AddRange<T>(this IList<T> source, IEnumerable<T> newList)
		{
			ArgumentNullException.ThrowIfNull(source);
			ArgumentNullException.ThrowIfNull(newList);
			// Use the actual AddRange implementation if possible, otherwise add them one-by-one.
			if (source is List<T> list)
			{
				list.AddRange(newList);
			}
			else
			{
				// Fallback for other IList types; fixed-size lists such as arrays throw on Add.
				foreach (T item in newList)
				{
					source.Add(item);
				}
			}
		}

		/// <summary>
		/// A null newList is a no-op, but a null source still throws.
		/// </summary>
		public static void AddRangeIfNotNull<T>(this IList<T> source, IEnumerable<T> newList)
		{
			ArgumentNullException.ThrowIfNull(source);
			if (newList is null)
			{
				return;
			}
			AddRange(source, newList);
		}

		/// <summary>
		/// Uses default equality via Contains. Duplicates inside newList are added once, because
		/// each added item is seen by later checks.
		/// </summary>
		public static void AddRangeIfUnique<T>(this IList<T> source, IEnumerable<T> newList)
		{
			ArgumentNullException.ThrowIfNull(source);
			ArgumentNullException.ThrowIfNull(newList);
			foreach (var item in newList)
			{
				if (!source.Contains(item))
				{
					source.Add(item);
				}
			}
		}

		/// <summary>
		/// Add an item to a list, if it isn't already in the list, as determined by List.Contains().
		/// </summary>
		/// <typeparam name="T">The type contained by the list.</typeparam>
		/// <param name="source">The list to add the value to.</param>
		/// <param name="newValue">The value to add to the list.</param>
		/// <exception cref="ArgumentNullException"></exception>
		public static void AddIfUnique<T>(this IList<T> source, T newValue)
		{
			ArgumentNullException.ThrowIfNull(source);
			// Null values throw here, whereas AddIfNotNull skips them.
			if (newValue is null)
			{
				throw new ArgumentNullException(nameof(newValue));
			}
			// if we do NOT already contain this value...
			if (!source.Contains(newValue))
			{
				// then add the value (no conditionals)
				source.Add(newValue);
			}
		}

		public static void AddIfNotNull<T>(this IList<T> source, T? newValue)
		{
			ArgumentNullException.ThrowIfNull(source);
			if (newValue is null)
			{
				return;
			}
			source.Add(newValue);
		}

		/// <summary>
		/// A null list counts as empty.
		/// </summary>
		public static bool IsNullOrEmpty<T>(this IList<T>? source)
		{
			return source is null || source.Count == 0;
		}
	}
}
