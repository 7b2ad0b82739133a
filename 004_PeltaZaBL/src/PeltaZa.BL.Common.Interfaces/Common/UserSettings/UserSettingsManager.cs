/*
 * Holds the country, language and theme for the current user; they are initialized when the type
 * is first used, and each setter saves to LocalSettingsExtended immediately. Country and language
 * come from local settings first, then AppConfig, then the system culture.
 */
using System.Globalization;
using MELNOTIX.Libs.Common.Extensions; 
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;

namespace PeltaZa.BL.Common.UserSettings;

public static class UserSettingsManager
{
    public static string CountryCode { get; private set; } = InitCountry();
    public static string LanguageCode { get; private set; } = InitLanguage();
    public static EnumTheme ThemeMode { get; private set; } = InitThemeMode();

    public static void SetCountry(string country)
    {
        CountryCode = country;

        LocalSettingsExtended.LocalCountry = country;
        LocalSettingsExtended.Save();
    }

    public static void SetLanguage(string language)
    {
        LanguageCode = language;

        LocalSettingsExtended.LocalLanguage = language;
        LocalSettingsExtended.Save();
    }

    public static void SetThemeMode(EnumTheme themeMode)
    {
        ThemeMode = themeMode;

        LocalSettingsExtended.LocalTheme = themeMode.Name();
        LocalSettingsExtended.Save();
    }

    private static string InitCountry()
    {
        string? localCountry = LocalSettingsExtended.LocalCountry;

        // The system culture is consulted only when the local value is empty and AppConfig's value
        // is also null.
        return string.IsNullOrEmpty(localCountry)
            ? AppConfig.Instance.CountryCode ?? GetSystemCountry()
            : localCountry;
    }

    private static string InitLanguage()
    {
        string? localLanguage = LocalSettingsExtended.LocalLanguage;

        return string.IsNullOrEmpty(localLanguage)
            ? AppConfig.Instance.LanguageCode ?? GetSystemLanguage()
            : localLanguage;
    }

    private static EnumTheme InitThemeMode()
    {
        string? localThemeMode = LocalSettingsExtended.LocalTheme;

        // Any stored text other than exactly the name Light gives the Dark theme.
        return string.IsNullOrEmpty(localThemeMode)
            ? EnumTheme.Dark
            : localThemeMode == nameof(Enums.EnumTheme.Light) ? EnumTheme.Light : EnumTheme.Dark;
    }

    private static string GetSystemCountry()
    {
        // A UI culture of 'uk-UA' yields 'UA'; a neutral culture such as 'uk' has no region part,
        // so the current region's two-letter code is used.
        string[] parts = CultureInfo.CurrentUICulture.Name.Split('-');
        return parts.Length > 1 ? parts[1] : RegionInfo.CurrentRegion.TwoLetterISORegionName;
    }

    private static string GetSystemLanguage()
    {
        // Takes only the language part, so a UI culture of 'en-US' gives 'en'.
        return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
    }

}
