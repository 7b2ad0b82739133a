/*
 * Serial device settings that DeviceSettingsManager stores as JSON for the POS terminal and card
 * reader; BaudRate defaults to 115200 and CardReaderTarget to CashDesk.
 */
using System.Text.Json;
using MELNOTIX.Libs.Common;
using MELNOTIX.Libs.Common.Logging;
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;

namespace PeltaZa.BL.Common.LocalSettings;

public class DeviceSettings
{
    public string DeviceKey { get; set; } = string.Empty;
    public string ComName { get; set; } = string.Empty;
    public int BaudRate { get; set; } = 115200;
    public EnumCardReaderTarget CardReaderTarget { get; set; }
}
