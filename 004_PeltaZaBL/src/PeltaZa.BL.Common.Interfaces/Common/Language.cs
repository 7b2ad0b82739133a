/*
 * String constants for the language codes uk, en and ru.
 */
namespace PeltaZa.BL.Common;

public class LanguageCode
{
    public const string Uk = "uk";
    public const string En = "en";
    public const string Ru = "ru";
}
