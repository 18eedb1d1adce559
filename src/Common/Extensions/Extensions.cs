/*
 * Small helpers: a null sequence read as empty, null-or-empty string tests, and string.Format
 * called on the format string.
 */
using System.Collections.Generic;
using System.Linq;

namespace QUADATO.Harness.Common.Extensions
{
	public static class Extensions
	{
		public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> source)
		{
			return source ?? Enumerable.Empty<T>();
		}

		public static bool IsNullOrEmpty(this string text)
		{
			return string.IsNullOrEmpty(text);
		}

		public static bool IsNotNullOrEmpty(this string text)
		{
			return !string.IsNullOrEmpty(text);
		}

		public static string FormatMe(this string format, params object[] args)
		{
			// Throws FormatException when the format names more arguments than given, e.g. "{1}"
			// with one argument.
			return string.Format(format, args);
		}
	}
}
