/*
 * Generic helpers that parse enum values from strings and list an enum's members as values or
 * strings, optionally dropping the zero member or chosen values and prefixing each string with the
 * type name minus its leading Enum.
 */
using System.Globalization;

namespace MELNOTIX.Libs.Common.Utils;

public static class EnumUtils
{
    public static int GetEnumLength<T>() where T : Enum
    {
        return Enum.GetValues(typeof(T)).Length;
    }

    public static T ParseEnum<T>(string value) where T : Enum
    {
        if (string.IsNullOrWhiteSpace(value))
        {
            throw new ArgumentException("Value cannot be null or whitespace.", nameof(value));
        }

        // TryParse is case-insensitive and also accepts numeric strings, so "42" parses even when
        // no member has that value.
        if (Enum.TryParse(typeof(T), value, ignoreCase: true, out var result))
        {
            return (T)result;
        }

        throw new ArgumentException($"'{value}' is not a valid value for enum type {typeof(T).Name}.");
    }

    public static bool TryParseEnum<T>(string value, out T enumValue) where T : Enum
    {
        enumValue = default;
        // Swallows the exceptions from ParseEnum, returning false with enumValue left at default
        // for null, blank or unknown input.
        try
        {
            enumValue = ParseEnum<T>(value);
            return true;
        }
        catch
        {
            return false;
        }
    }

    public static IList<T> ToList<T>() where T : Enum
    {
        return Enum.GetValues(typeof(T)).Cast<T>().ToList();
    }

    public static IList<T> ToList<T>(bool removeUndefined, IList<T>? propertyToRemove = null) where T : Enum
    {
        var valueList = Enum.GetValues(typeof(T))
            .Cast<T>()
            .ToList();
        if (removeUndefined)
            valueList = valueList.Where(e => !EqualityComparer<T>.Default.Equals(e, default!)).ToList();
        if (propertyToRemove is { Count: > 0 })
            foreach (var propertyValue in propertyToRemove)
                valueList.Remove(propertyValue);

        return valueList;
    }

    public static IList<string> ToStringList<T>(bool removeUndefined, bool addKey = false,
        IList<T>? propertyToRemove = null) where T : Enum
    {
        return ToList<T>(removeUndefined, propertyToRemove).Select(e =>
            addKey
                ? $"{FormatEnumName(typeof(T).Name)}_{e}"
                : e.ToString()
        ).ToList();
    }

    public static string ToString<T>(T enumValue, bool returnKey = false) where T : Enum
    {
        var trimmedName = FormatEnumName(typeof(T).Name);
        // With returnKey, EnumColor.Red becomes "Color_Red"; otherwise just "Red".
        return returnKey ? $"{trimmedName}_{enumValue}" : enumValue.ToString();
    }

    // 将第一个字母转换为大写
    private static string FormatEnumName(string enumName)
    {
        // TrimStart with a character array strips any leading run of the characters E, n, u and m,
        // not the literal prefix.
        var trimmedName = enumName.TrimStart("Enum".ToCharArray());
        return $"{char.ToUpper(trimmedName[0], CultureInfo.InvariantCulture)}{trimmedName[1..]}";
    }
}
