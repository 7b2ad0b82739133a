/*
 * Exposes the Inter family from the embedded Resources/Fonts folder as the main app font, and
 * lists every font family packed in that same folder.
 */
using System.Windows.Media;

namespace PeltaZa.Handlers.Fonts;

internal static class FontsController
{
    #region Fields

    public static FontFamily MainAppFont = new(new Uri("pack://application:,,,/Resources/Fonts/"), "./#Inter");
    #endregion Fields

    #region Public Methods

    public static ICollection<FontFamily> GetAllFonts()
    {
        return System.Windows.Media.Fonts.GetFontFamilies(new Uri("pack://application:,,,/"), "./Resources/Fonts/");
    }
    #endregion Public Methods

}
