/*
 * Holds the pack URI of the application icon image.
 */
namespace PeltaZa.Handlers.Resources;

internal static class ResourcesManager
{
    public static Uri IconImageUri = new Uri("pack://application:,,,/Resources/Images/icon.png");
}
