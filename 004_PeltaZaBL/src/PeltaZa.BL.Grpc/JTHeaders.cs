/*
 * Keeps one process-wide set of gRPC request headers in a singleton that each Initialize call
 * replaces. The parameterless form holds only device details, while the other form adds language,
 * country, client values and a bearer Authorization value. Instance returns the current holder and
 * throws until Initialize has run at least once. SessionInfo stamps a fresh x-request-id on the
 * shared Metadata each time it is read, and GetRequestId reads that id back.
 */
using System.Diagnostics;
using Grpc.Core;
using PeltaZa.BL.Common;

namespace PeltaZa.BL.Grpc;

public sealed class JTHeaders
{
    /// <summary>
    /// Serialises creating, replacing and reading _instance; the header edits made in SessionInfo
    /// are not taken under this lock.
    /// </summary>
    private static readonly Lock _padlock = new();
    private static JTHeaders? _instance;
    /// <summary>
    /// Field initializers run before the constructor body, so both constructors can read the device
    /// values from this manager.
    /// </summary>
    private readonly DeviceInfoManager _deviceInfoManager = new();
    private readonly Metadata _metadata;

    /// <summary>
    /// For a null sessionId the Authorization value becomes "Bearer " with nothing after the space;
    /// for "abc" it becomes "Bearer abc".
    /// </summary>
    private JTHeaders(string? sessionId, string languageCode)
    {
        _metadata = new Metadata
        {
            { "x-language", languageCode },
            { "x-country", Common.UserSettings.UserSettingsManager.CountryCode },
            { "x-client-version", "1,0" },
            { "x-user-agent", "PeltaZa UI" },
            { "Authorization", "Bearer " + (sessionId ?? string.Empty) },
            { "x-device-id", _deviceInfoManager.deviceId },
            { "x-device-model", _deviceInfoManager.deviceModel },
            { "x-device-platform", _deviceInfoManager.devicePlatform },
            { "x-os"," StringUtils.TranslitCyrillic(_deviceInfoManager.osName)" },
            { "x-os-version", _deviceInfoManager.osVersion }
        };
    }

    /// <summary>
    /// Device-only header set, with no Authorization, language or country entries.
    /// </summary>
    private JTHeaders()
    {
        _metadata = new Metadata
        {
            { "x-device-id", _deviceInfoManager.deviceId },
            { "x-device-model", _deviceInfoManager.deviceModel },
            { "x-device-platform", _deviceInfoManager.devicePlatform },
            { "x-os","_deviceInfoManager.osName" },
            { "x-os-version", _deviceInfoManager.osVersion }
        };
    }

    /// <summary>
    /// Replaces any existing instance, so headers from an earlier session (including Authorization)
    /// are dropped.
    /// </summary>
    public static void Initialize()
    {
        lock (_padlock)
        {
            _instance = new JTHeaders();
        }
    }

    public static void Initialize(string sessionId, string languageCode)
    {
        lock (_padlock)
        {
            _instance = new JTHeaders(sessionId, languageCode);
        }
    }

    // Public instance access - will throw if not properly initialized
    public static JTHeaders Instance
    {
        get
        {
            lock (_padlock)
            {
                // Reached whenever neither Initialize overload has been called yet.
                if (_instance == null)
                    throw new InvalidOperationException("SessionInitiator must be initialized first.");
                return _instance;
            }
        }
    }

    /// <summary>
    /// Removes any earlier x-request-id and then appends a new one, so at most one such entry
    /// exists after each read. The object returned is the live _metadata itself, so later reads or
    /// a re-Initialize affect callers that kept it.
    /// </summary>
    public Metadata SessionInfo
    {
        get
        {
            if (_metadata.Any(m => m.Key == "x-request-id"))
            {
                var readOnlyMetadata = _metadata.First(m => m.Key == "x-request-id");
                _metadata.Remove(readOnlyMetadata);
            }
            _metadata.Add("x-request-id", CreateRandomTraceId());
            return _metadata;
        }
    }

    /// <summary>
    /// Returns null until SessionInfo has been read on the current instance, because neither
    /// constructor adds x-request-id.
    /// </summary>
    public string? GetRequestId()
    {
        return _metadata.FirstOrDefault(m => m.Key == "x-request-id")?.Value;
    }

    private static string CreateRandomTraceId()
    {
        // A random 16-byte trace id, rendered by ToHexString as 32 lowercase hex characters.
        var traceId = ActivityTraceId.CreateRandom();
        return traceId.ToHexString();
    }
}
