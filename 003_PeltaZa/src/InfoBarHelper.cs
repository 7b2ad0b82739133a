/*
 * Chooses the snackbar visuals for a message severity: a 28-unit outline symbol icon and a
 * matching control appearance, with Warning shown as Caution and Error as Danger. Severities
 * without their own arm get the Info icon and the Info appearance. Each call builds a new
 * SymbolIcon, so separate calls never share an icon instance.
 */
using PeltaZa.BL;
using PeltaZa.BL.Enums;
using Wpf.Ui.Controls;

namespace PeltaZa.Handlers.Alerts.InfoMessages;

internal static class InfoBarHelper
{
    public static SymbolIcon GetIconForSeverity(EnumInfoMessageType severity)
    {
        return severity switch
        {
            EnumInfoMessageType.Error => new SymbolIcon(SymbolRegular.ErrorCircle24, 28, filled: false),
            EnumInfoMessageType.Success => new SymbolIcon(SymbolRegular.CheckmarkCircle24, 28, filled: false),
            EnumInfoMessageType.Warning => new SymbolIcon(SymbolRegular.Warning24, 28, filled: false),
            EnumInfoMessageType.Info => new SymbolIcon(SymbolRegular.Info24, 28, filled: false),
            _ => new SymbolIcon(SymbolRegular.Info24, 28, filled: false)
        };
    }

    public static ControlAppearance GetAppearanceForSeverity(EnumInfoMessageType severity)
    {
        return severity switch
        {
            EnumInfoMessageType.Error => ControlAppearance.Danger,
            EnumInfoMessageType.Success => ControlAppearance.Success,
            EnumInfoMessageType.Warning => ControlAppearance.Caution,
            EnumInfoMessageType.Info => ControlAppearance.Info,
            _ => ControlAppearance.Info
        };
    }
}
