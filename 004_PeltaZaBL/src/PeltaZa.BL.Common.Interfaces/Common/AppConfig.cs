/*
 * Lazily created singleton that reads its settings once, on first access to Instance, and exposes
 * them read-only; each property is filled from a named app setting.
 */
using MELNOTIX.Libs.Common.Logging;

namespace PeltaZa.BL.Common;

public sealed class AppConfig
{
    /// <summary>
    /// Lazy&lt;T&gt; in its default mode is thread-safe, so the private constructor runs at most
    /// once even under concurrent first access.
    /// </summary>
    private static readonly Lazy<AppConfig> Lazy = new(() => new AppConfig());

    public static AppConfig Instance => Lazy.Value;

    public string LanguageCode { get; private set; }
    public string CountryCode { get; private set; }
    public string ApiGrpcServer { get; private set; }
    public bool UseSsl { get; private set; }
    public int ApiGrpcTimeoutSeconds { get; private set; }
    public string SyncfusionLicenseKey { get; private set; }

    private AppConfig()
    {
        LanguageCode = ConfigUtils.GetAppSetting("Language", "en");
        CountryCode = ConfigUtils.GetAppSetting("Counry", "US");
        ApiGrpcServer = ConfigUtils.GetAppSetting("ApiGrpcServer", string.Empty, true);        
        UseSsl = ConfigUtils.GetAppSetting("UseSsl", true, false, true);        
        ApiGrpcTimeoutSeconds = ConfigUtils.GetAppSetting("ApiGrpcTimeoutSeconds", 300);
        SyncfusionLicenseKey = ConfigUtils.GetAppSetting("SyncfusionLicenseKey", string.Empty, true, true);
    }
}
