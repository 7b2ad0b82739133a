/*
 * Logs at debug level how AutoMapper resolves protobuf Timestamp conversions in a built service
 * provider. PrintTimestampMaps fetches IMapper, runs configuration validation and logs its outcome
 * instead of propagating it, then reaches the registered type maps through a reflected
 * GetAllTypeMaps call on the configuration provider. For four target types it reports whether a
 * Timestamp map exists and which profile supplied it, then lists every map with Timestamp on
 * either side. GetMemberValue and GetProfileFromTypeMap read type-map properties by name through
 * reflection, yielding null when a property is absent.
 */
using System.Collections;
using System.Reflection;
using MELNOTIX.Libs.Common.Logging;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.BL.Diagnostics;

public static class AutoMapperDiagnostics
{
    /// <summary>
    /// In a static field initializer GetCurrentMethod returns the type initializer, so
    /// DeclaringType resolves to this class.
    /// </summary>
    private static readonly Logger _logger = new(MethodBase.GetCurrentMethod()?.DeclaringType);

    public static void PrintTimestampMaps(IServiceProvider provider)
    {
        if (provider == null)
        {
            _logger.Debug("ServiceProvider is null.");
            return;
        }

        var mapper = provider.GetService<AutoMapper.IMapper>();
        if (mapper == null)
        {
            _logger.Debug("IMapper not registered in DI.");
            return;
        }

        var cfg = mapper.ConfigurationProvider;
        try
        {
            // A validation failure is caught and only its message logged, so the map listing below
            // still runs.
            cfg.AssertConfigurationIsValid();
            _logger.Debug("AutoMapper configuration is valid.");
        }
        catch (Exception ex)
        {
            _logger.Debug("AutoMapper config validation error: " + ex.Message);
        }

        Type timestampType = typeof(Google.Protobuf.WellKnownTypes.Timestamp);
        
        (Type src, Type dst)[] lookups = new[]
        {
            (timestampType, typeof(DateTime)),
            (timestampType, typeof(DateTime?)),
            (timestampType, typeof(TimeOnly)),
            (timestampType, typeof(DateOnly)),
        };

        // ---- Get all registered type maps via reflection ----
        IEnumerable<object> allTypeMaps = null;
        try
        {
            // Searched on the concrete provider type with public and non-public flags; if no such
            // method exists, mi is null and allTypeMaps stays null.
            MethodInfo mi = cfg.GetType().GetMethod("GetAllTypeMaps", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (mi != null)
            {
                object raw = mi.Invoke(cfg, null);
                // A reference-type array such as TypeMap[] already matches IEnumerable<object>
                // through covariance; otherwise the non-generic IEnumerable is cast, and any other
                // result gives null.
                allTypeMaps = raw as IEnumerable<object> ?? (raw as IEnumerable)?.Cast<object>();
            }
        }
        catch (Exception ex)
        {
            _logger.Debug("Failed to invoke GetAllTypeMaps by reflection: " + ex.Message);
        }

        // Reached when the method is missing, invocation threw, or the result was not enumerable.
        if (allTypeMaps == null)
        {
            _logger.Debug("Unable to enumerate AutoMapper type maps via reflection.");
            return;
        }

        // ---- Check your 4 Timestamp lookups ----
        foreach (var lookup in lookups)
        {
            // Matching uses exact Type equality, so DateTime and DateTime? are checked separately;
            // if several maps match, the first is reported.
            object tm = allTypeMaps.FirstOrDefault(tmObj =>
            {
                var ps = GetMemberValue(tmObj, "SourceType") as Type;
                var pd = GetMemberValue(tmObj, "DestinationType") as Type;
                return ps == lookup.src && pd == lookup.dst;
            });
            if (tm == null)
            {
                _logger.Debug("No map: " + lookup.src.Name + " -> " + lookup.dst.Name);
                continue;
            }

            // Falls back to "unknown" when the TypeMapConfig or Profile property cannot be read.
            string profileTypeName = GetProfileFromTypeMap(tm)?.GetType().FullName ?? "unknown";

            _logger.Debug("Map found: " + lookup.src.Name + " -> " + lookup.dst.Name + "  (Profile: " + profileTypeName + ")");
        }

        // ---- List every registered map involving Timestamp ----
        var tsMaps = allTypeMaps.Where(tmObj =>
        {
            // Testing either side catches both directions, for example DateTime to Timestamp as
            // well as Timestamp to DateTime.
            var ps = GetMemberValue(tmObj, "SourceType") as Type;
            var pd = GetMemberValue(tmObj, "DestinationType") as Type;
            return ps == timestampType || pd == timestampType;
        }).ToList();

        _logger.Debug("Total type maps involving " + timestampType.FullName + ": " + tsMaps.Count);
        foreach (var tm in tsMaps)
        {
            string ps = GetMemberValue(tm, "SourceType")?.FullName ?? "unknown";
            string pd = GetMemberValue(tm, "DestinationType")?.FullName ?? "unknown";

            string profileTypeName = GetProfileFromTypeMap(tm)?.GetType().FullName ?? "unknown";

            _logger.Debug(ps + " -> " + pd + " (Profile: " + profileTypeName + ")");
        }
    }

    /// <summary>
    /// Returns the named instance property only when its value is a Type; a null object, missing
    /// property or non-Type value all give null.
    /// </summary>
    internal static Type GetMemberValue(object obj, string propName)
    {
        var pi = obj?.GetType().GetProperty(propName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        return pi?.GetValue(obj) as Type;
    }
    
    private static object GetProfileFromTypeMap(object typeMap)
    {
        // Follows TypeMapConfig and then its Profile property; a null at either step ends the
        // lookup with null.
        var typeMapConfig = typeMap?.GetType()
            .GetProperty("TypeMapConfig", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            ?.GetValue(typeMap);

        if (typeMapConfig == null) return null;

        return typeMapConfig.GetType()
                   .GetProperty("Profile", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                   ?.GetValue(typeMapConfig);
    }
}
