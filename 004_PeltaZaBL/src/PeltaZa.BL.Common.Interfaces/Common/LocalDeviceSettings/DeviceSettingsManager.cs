/*
 * Keeps per-device settings in static fields loaded from LocalSettingsExtended when the type is
 * first used; the POS terminal, card reader, printer and documents camera are each stored as one
 * JSON string. Setters replace null with a default instance, serialize it and save at once, so the
 * in-memory value and the stored one move together. Loading never throws: a blank or malformed
 * value, or one that deserializes to null, yields defaults. The printer and camera keys also
 * accept an older plain-string form. The device key is reused when it has 32 characters and is
 * otherwise regenerated from the machine UUID and persisted.
 */
using System.Text.Json;
using MELNOTIX.Libs.Common;
using MELNOTIX.Libs.Common.Logging;
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;

namespace PeltaZa.BL.Common.LocalSettings;

public static class DeviceSettingsManager
{
    private static readonly Logger _logger = new Logger(typeof(DeviceSettingsManager));

    /// <summary>
    /// Static initializers run in textual order, so this one runs first; if a key is generated,
    /// GenerateDeviceKey also assigns DeviceKey, and the initializer then assigns the same value
    /// again.
    /// </summary>
    public static string DeviceKey { get; private set; } = InitDeviceKey();

    // POS bank terminal settings (key: POSTerminal holds JSON DeviceSettings)
    private static DeviceSettings _posTerminal = InitPosTerminal();
    public static DeviceSettings PosTerminal
    {
        get { return _posTerminal; }
        set
        {
            // Captured before replacement so the log line can show the old and new port and baud
            // rate.
            DeviceSettings? previous = _posTerminal;
            _posTerminal = value ?? new DeviceSettings();
            _logger.Info($"DeviceSettingsManager: POS terminal settings changed from '{previous?.ComName}'/{previous?.BaudRate} to '{_posTerminal.ComName}'/{_posTerminal.BaudRate}, saving.");

            // No try/catch here, unlike XpsPrinter and DocsCamera, so a serialization or save
            // failure reaches the caller after the field has already been replaced.
            LocalSettingsExtended.POSTerminal = JsonSerializer.Serialize(_posTerminal);
            LocalSettingsExtended.Save();

            _logger.Info("DeviceSettingsManager: POS terminal settings saved.");
        }
    }

    // Card reader settings (legacy key: CardReader holds JSON DeviceSettings)
    private static DeviceSettings _cardReader = InitCardReader();
    public static DeviceSettings CardReader
    {
        get { return _cardReader; }
        set 
        {
            _cardReader = value ?? new DeviceSettings();

            LocalSettingsExtended.CardReader = JsonSerializer.Serialize(_cardReader);
            LocalSettingsExtended.Save();
        }
    }

    // XPS Printer settings (legacy key: Printer holds plain printer path)
    private static ExternalPrinterSettings _xpsPrinterSettings = InitXpsPrinterSettings();
    public static ExternalPrinterSettings XpsPrinter
    {
        get { return _xpsPrinterSettings; }
        set 
        {
            _xpsPrinterSettings = value ?? new ExternalPrinterSettings();
            // Save failures are swallowed; the new value stays in memory for this run but may not
            // be stored for the next start.
            try
            {
                LocalSettingsExtended.Printer = JsonSerializer.Serialize(_xpsPrinterSettings);
                LocalSettingsExtended.Save();
            }
            catch { }
        }
    }


    // --- Documents Camera ---
    private static Common.LocalDeviceSettings.ExternalDocsCameraSettings _docsCameraSettings = InitDocsCameraSettings();
    public static Common.LocalDeviceSettings.ExternalDocsCameraSettings DocsCamera
    {
        get { return _docsCameraSettings; }
        set
        {
            _docsCameraSettings = value ?? new Common.LocalDeviceSettings.ExternalDocsCameraSettings();
            try
            {
                LocalSettingsExtended.DocsCamera = JsonSerializer.Serialize(_docsCameraSettings);
                LocalSettingsExtended.Save();
            }
            catch { }
        }
    }

    // --- Initializers ---

    private static string InitDeviceKey()
    {
        string? key = LocalSettingsExtended.DeviceKey;
        // Any stored value that is blank or not exactly 32 characters long is replaced by a
        // freshly generated key.
        if (string.IsNullOrWhiteSpace(key) || key.Length != 32)
        {
            key = GenerateDeviceKey();
        }
        return key;
    }

    private static DeviceSettings InitPosTerminal()
    {
        try
        {
            string? json = LocalSettingsExtended.POSTerminal;
            if (string.IsNullOrWhiteSpace(json)) return new DeviceSettings();
            return JsonSerializer.Deserialize<DeviceSettings>(json) ?? new DeviceSettings();
        }
        catch
        {
            return new DeviceSettings();
        }
    }

    private static DeviceSettings InitCardReader()
    {
        try
        {
            string? json = LocalSettingsExtended.CardReader;
            if (string.IsNullOrWhiteSpace(json)) return new DeviceSettings();
            return JsonSerializer.Deserialize<DeviceSettings>(json) ?? new DeviceSettings();
        }
        catch
        {
            return new DeviceSettings();
        }
    }

    private static ExternalPrinterSettings InitXpsPrinterSettings()
    {
        try
        {
            // First check if new JSON settings exist
            string? json = LocalSettingsExtended.Printer;
            if (string.IsNullOrWhiteSpace(json)) return new ExternalPrinterSettings();

            // If it's not JSON, it could be the legacy path
            if (!json.TrimStart().StartsWith("{"))
            {
                return new ExternalPrinterSettings { PrinterPath = json, PageSize = PrinterPageSize.Pos58 };
            }
            return JsonSerializer.Deserialize<ExternalPrinterSettings>(json) ?? new ExternalPrinterSettings();
        }
        catch
        {
            return new ExternalPrinterSettings();
        }
    }

    private static Common.LocalDeviceSettings.ExternalDocsCameraSettings InitDocsCameraSettings()
    {
        try
        {
            string? json = LocalSettingsExtended.DocsCamera;
            if (string.IsNullOrWhiteSpace(json)) return new Common.LocalDeviceSettings.ExternalDocsCameraSettings();

            // Same older-form rule as the printer: a non-JSON value becomes the camera Name, with
            // DeviceIndex left at -1.
            if (!json.TrimStart().StartsWith("{"))
            {
                return new Common.LocalDeviceSettings.ExternalDocsCameraSettings { Name = json };
            }
            return JsonSerializer.Deserialize<Common.LocalDeviceSettings.ExternalDocsCameraSettings>(json) ?? new Common.LocalDeviceSettings.ExternalDocsCameraSettings();
        }
        catch
        {
            return new Common.LocalDeviceSettings.ExternalDocsCameraSettings();
        }
    }

    public static string GenerateDeviceKey()
    {
        // The UUID comes from a WMI query run in DeviceInfoManager's constructor, which also runs
        // its other four queries.
        string? key = new DeviceInfoManager().deviceId; // already unique.
        string? hashKey = StringUtils.GetHashAsString32(key);

        // Persisted before DeviceKey is updated, so later starts read the same key back through
        // InitDeviceKey.
        LocalSettingsExtended.DeviceKey = hashKey;
        LocalSettingsExtended.Save();

        DeviceKey = hashKey;

        return hashKey;
    }
}
