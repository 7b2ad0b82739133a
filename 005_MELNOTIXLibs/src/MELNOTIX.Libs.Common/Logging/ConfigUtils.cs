/*
 * Reads typed configuration values through a fixed lookup order, and parses delimited values into
 * arrays and pair lists. GetAppSetting first tries the prefixed key, section-qualified and then
 * plain. Next it tries the unprefixed key or section entry in AppSettingsUtils.AppSettings. Only
 * when all of these are empty does it fall back to GetAppConfigSetting, which reads appSettings
 * through AppSettingsReader. A found value starting with "file:" is replaced by that file's text
 * before conversion. The array and list helpers build on GetAppSetting<string>, and they log
 * exceptions instead of throwing them; AssemblyInit sets the working directory and then configures
 * log4net.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using MELNOTIX.Libs.Common.Config;
using MELNOTIX.Libs.Common.Extensions;
using MELNOTIX.Libs.Common.Utils;
using log4net.Config;

namespace MELNOTIX.Libs.Common.Logging
{
	public static class ConfigUtils
	{
		private static readonly Logger _logger = new Logger(MethodBase.GetCurrentMethod()?.DeclaringType);

		/// <summary>
		/// Example: with configSection "Db" and configKey "Port", it tries prefix+"Db_Port", then
		/// prefix+"Port", then key "Port" inside section "Db", and finally the appSettings entry
		/// "Port". An empty string counts as missing at every step. defaultVal is returned only
		/// when a found value fails conversion, or by the appSettings fallback.
		/// </summary>
		public static T GetAppSetting<T>(string configKey, T defaultVal = default, bool throwOnException = false, bool warnOnMissingFromConfig = true, string? configSection = null)
		{
			ArgumentNullException.ThrowIfNull(configKey);
			configKey = configKey.Trim();


			// Holds the value from whichever source answers first, not only the prefixed lookups.
			string envVariableValue = null;
			

			try
			{
				if(!string.IsNullOrEmpty(configSection))
				{
					envVariableValue = AppSettingsUtils.AppSettings[AppSettingsUtils.LB_ENVIRONMENT_VARIABLE_PREFIX + configSection + "_" +  configKey];
				}

				if (string.IsNullOrEmpty(envVariableValue))
				{
					envVariableValue = AppSettingsUtils.AppSettings[AppSettingsUtils.LB_ENVIRONMENT_VARIABLE_PREFIX + configKey];
				}
			}
			catch (Exception e)
			{
				_logger.Error($"Exception in GetAppSetting on attempt to read value from System Environment Variables, configKey:'{configKey}', configSection:'{configSection}. Can be due to missing appsettings file.'. Exception:{e.Message}. {e.InnerException}.");
				
				// Without throwOnException, a read failure is only logged and lookup continues
				// with the next source.
				if (throwOnException)
				{
					throw;
				}
			}

			if (string.IsNullOrEmpty(envVariableValue))
			{
				try
				{
					if (string.IsNullOrEmpty(configSection))
					{
						envVariableValue = AppSettingsUtils.AppSettings[configKey];
					}
					else
					{
						// When a section is given, only that section is read at this step; the
						// plain key is tried again by the appSettings fallback.
						var appConfigSection = AppSettingsUtils.AppSettings.GetSection(configSection);
						if (appConfigSection != null)
						{
							envVariableValue = appConfigSection[configKey];
						}
					}
				}
				catch (Exception e)
				{
					_logger.Error($"Exception in GetAppSetting on attempt to attempt reading from appsettings.json, configKey:'{configKey}', configSection:'{configSection}'. Exception:{e.Message}. {e.InnerException}.");
					if (throwOnException)
					{
						throw;
					}
				}
			}

			if (!string.IsNullOrEmpty(envVariableValue))
			{
				try
				{
					envVariableValue = ProcessFile(envVariableValue);
					// Invariant culture keeps conversion independent of machine locale, so "1.5"
					// becomes double 1.5 everywhere. With throwOnException, a conversion error
					// propagates because the filter below does not match.
					return (T) Convert.ChangeType(envVariableValue, typeof (T), CultureInfo.InvariantCulture);
				}
				catch (Exception e) when (!throwOnException)
				{
					_logger.Error(string.Format(CultureInfo.InvariantCulture, "Exception in GetAppSetting envVariableValue:'{0}'. Exception:{1}. {2}.",envVariableValue, e.Message,e.InnerException));
					return defaultVal;
				}
			}
			
			// Reached only when every earlier source gave null or empty.
			return GetAppConfigSetting(configKey, defaultVal, throwOnException,warnOnMissingFromConfig);
		}

		public static int[] CommaSeparatedConfigValueToIntArray(string configKey, char separator = ',',
			string defaultVal = null, bool warnOnMissingFromConfig = true, string? configSection = null)
		{
			try
			{
				// Any exception from lookup or parsing is logged and yields an empty array.
				return GetAppSetting<string>(configKey, defaultVal,warnOnMissingFromConfig: warnOnMissingFromConfig, configSection: configSection).CommaSeparatedValuesToIntArray(separator);
			}
			catch (Exception e)
			{
				_logger.Error(e.Message, e);
			}

			return Array.Empty<int>();
		}


		public static T[] CommaSeparatedConfigValueToEnumArray<T>(string configKey, char separator = ',',
			string? defaultConfigVal = null, bool throwOnException = false, bool warnOnMissingFromConfig = true, string? configSection = null)
		{
			string? configVal = "";
			try
			{
				configVal = GetAppSetting<string>(configKey, defaultConfigVal, throwOnException: throwOnException, warnOnMissingFromConfig: warnOnMissingFromConfig, configSection: configSection);
				if (configVal == null)
				{
					return Array.Empty<T>();
				}

				// Trimming whitespace and then trailing separators makes "A,B," parse as two
				// items, and makes a value of only separators empty.
				configVal = configVal.Trim();
				configVal = configVal.TrimEnd(separator);

				if (configVal.Length == 0)
				{
					return Array.Empty<T>();
				}

				// If Enum.Parse rejects a single item, it throws, and the catch below turns the
				// whole result into an empty array.
				return configVal.Split(separator).Select(r => (T)Enum.Parse(typeof(T), r)).ToArray();
			}
			catch (Exception e)
			{
				_logger.ErrorFormat(CultureInfo.InvariantCulture, "ConfigUtils.CommaSeparatedConfigValueToEnumArray exception for configKey:{0}, configVal:{1}. {2}. {3}.", configKey, configVal, e.Message, e);
			}

			return Array.Empty<T>();
		}

		public static T[] CommaSeparatedConfigKeyValueToEnumArray<T, TEnum>(string? configKey = null, string? configVal = null, char separator = ',',
			char keyValueSeparator = ':', string? defaultConfigVal = null, bool throwOnException = false, bool warnOnMissingFromConfig = true, string? configSection = null, bool isUnitTest = false) where TEnum : Enum
		{
			// The array gets one slot more than GetEnumLength reports, so keys 0 through that
			// length fit.
			var enumLength = EnumUtils.GetEnumLength<TEnum>() + 1;
			return CommaSeparatedConfigKeyValueToEnumArray<T>(enumLength, configKey, configVal, separator, keyValueSeparator, defaultConfigVal, throwOnException, warnOnMissingFromConfig, configSection, isUnitTest);
		}

		/// <summary>
		/// Fills an array indexed by the integer key of each "key:value" item; unnamed slots keep
		/// default(T). Example: arrayLength 4 and text "1:10,3:30,x:5,7:1" with T int give
		/// [0,10,0,30], while "x:5" and "7:1" are logged and skipped. A non-null configVal is
		/// parsed directly, with no lookup.
		/// </summary>
		public static T[] CommaSeparatedConfigKeyValueToEnumArray<T>(int arrayLength, string? configKey = null, string? configVal = null, char separator = ',',
			char keyValueSeparator = ':', string? defaultConfigVal = null, bool throwOnException = false, bool warnOnMissingFromConfig = true, string? configSection = null, bool isUnitTest = false)
		{
			// isUnitTest only suppresses error logging; the returned values are the same.
			if (arrayLength <= 0)
			{
				if (!isUnitTest)
				{
					_logger.Error($"{nameof(CommaSeparatedConfigKeyValueToEnumArray)}: passed {nameof(arrayLength)}:{arrayLength}, for configKey: {configKey}.");
				}

				return Array.Empty<T>();
			}

			var result = new T[arrayLength];

			// An exception partway through, such as a negative key or an unconvertible value, ends
			// the loop, but the array filled so far is still returned.
			try
			{
				if (configVal == null)
				{
					configVal = ConfigUtils.GetAppSetting<string>(configKey, defaultConfigVal, throwOnException: throwOnException, warnOnMissingFromConfig: warnOnMissingFromConfig, configSection: configSection);
				}

				// Missing or blank text returns an empty array, not an arrayLength array of
				// defaults.
				if (configVal == null)
				{
					return Array.Empty<T>();
				}

				configVal = configVal.Trim();
				configVal = configVal.TrimEnd(separator);

				if (configVal.Length == 0)
				{
					return Array.Empty<T>();
				}

				var csvSplit = configVal.Split(separator);

				foreach (string item in csvSplit)
				{
					var keyValue = item.Split(keyValueSeparator);
					// Items with no key separator, or with more than one (such as "1:2:3"), are
					// skipped.
					if (keyValue.Length != 2)
					{
						if (!isUnitTest)
						{
							_logger.Error($"{nameof(CommaSeparatedConfigKeyValueToEnumArray)}: {nameof(keyValue)}.Length:{keyValue.Length}, for configKey: {configKey}, item: {item}.");
						}

						continue;
					}

					if (int.TryParse(keyValue[0], out var key))
					{
						if (key < arrayLength)
						{
							result[key] = (T)Convert.ChangeType(keyValue[1], typeof(T), CultureInfo.InvariantCulture);
						}
						else
						{
							if (!isUnitTest)
							{
								_logger.Error($"{nameof(CommaSeparatedConfigKeyValueToEnumArray)}: {nameof(key)}:{key}, is greater than result array length:{arrayLength}, for configKey: {configKey}, item: {item}.");
							}
						}
						
					}
					else
					{
						if (!isUnitTest)
						{
							_logger.Error($"{nameof(CommaSeparatedConfigKeyValueToEnumArray)}: {nameof(keyValue)}[0]:{keyValue[0]}, {nameof(keyValue)}[1]:{keyValue[1]}, for configKey: {configKey}, item: {item}.");
						}
					}
				}
			}

			catch (Exception e)
			{
				_logger.ErrorFormat(CultureInfo.InvariantCulture, "ConfigUtils.CommaSeparatedConfigValueToEnumArray exception for configKey:{0}, configVal:{1}. {2}. {3}.", configKey, configVal, e.Message, e);
			}

			return result;
		}

		public static T[] CommaSeparatedConfigValueToEnumArrayWithDefault<T>(string configKey, char separator = ',',
			T[]? defaultConfigVal = null, bool throwOnException = false, bool warnOnMissingFromConfig = true, string? configSection = null)
		{
			// Passes null as the text default, so an absent setting yields an empty array and the
			// typed default below applies.
			var result = CommaSeparatedConfigValueToEnumArray<T>(configKey, separator,null, throwOnException, warnOnMissingFromConfig, configSection);

			if (result == null ||  result.Length == 0)
			{
				if (defaultConfigVal != null)
				{
					// The caller's array is returned as the same instance.
					return defaultConfigVal;
				}
			}

			return result;
		}
		
		public static string[] CommaSeparatedConfigValueToStringArray(string configKey, char separator = ',', string? defaultVal = null, bool warnOnMissingFromConfig = true, string? configSection = null)
		{
			try
			{
				return GetAppSetting<string>(configKey, defaultVal,warnOnMissingFromConfig: warnOnMissingFromConfig, configSection: configSection).CommaSeparatedValuesToStringArray(separator, true);
			}
			catch (Exception e)
			{
				_logger.Error(e.Message, e);
			}

			// Unlike the sibling helpers, this one returns null on failure.
			return null;
		}

	

		public static void SetAppSettingConfigValue(string configKey, string configValue)
		{
			// Null or empty values are ignored, so this cannot clear a setting.
			if (string.IsNullOrEmpty(configValue))
			{
				return;
			}

			// Both stores are written; a later GetAppSetting for this key without a section finds
			// it in AppSettingsUtils.AppSettings, unless a prefixed key is also set.
			ConfigurationManager.AppSettings[configKey] = configValue;
			AppSettingsUtils.AppSettings[configKey] = configValue;
		}


		public static IList<KeyValuePair<string, string?>> CommaSeparatedKeyAndValuePairsToStringListConfig(string configKey, char separator = ',', string? configDefaultVal = null, bool warnOnMissingFromConfig = true, string? configSection = null, bool trim = true)
		{
			try
			{
				// Never returns null: a null parse result and any exception both give an empty
				// list.
				return GetAppSetting<string>(configKey, configDefaultVal ,warnOnMissingFromConfig: warnOnMissingFromConfig, configSection: configSection).CommaSeparatedKeyAndValuePairsToStringList(separator: separator, trim: trim)
				             ?? new List<KeyValuePair<string, string?>>();
			}
			catch (Exception e)
			{
				_logger.Error(e.Message, e);
			}

			return new List<KeyValuePair<string, string?>>();
		}
		
		[SuppressMessage("Major Code Smell", "S3776:Cognitive Complexity of methods should not be too high", Justification = "Temp till we finish changes")]
		public static void AssemblyInit(string contextName)
		{
			// Must run first, because the log4net config path below is relative to the current
			// directory.
			FileUtils.SetCurrentDirectory();

			XmlConfigurator.Configure(new FileInfo($"Config{Path.DirectorySeparatorChar}log4net.config"));
			_logger.Debug("GlobalInit.AssemblyInit " + contextName);
		}
		
		/// <summary>
		/// Last lookup step. Without throwOnException, only ArgumentNullException and
		/// InvalidOperationException become defaultVal; other exceptions propagate.
		/// </summary>
		static T GetAppConfigSetting<T>(string configKey, T defaultVal = default, bool throwOnException = false, bool warnOnMissingFromConfig = true)
		{
			ArgumentNullException.ThrowIfNull(configKey);

			try
			{
				configKey = configKey.Trim();
				return (T) (new AppSettingsReader()).GetValue(configKey, typeof (T));
			}
			catch (ArgumentNullException) when (!throwOnException)
			{
				if (warnOnMissingFromConfig && _logger.IsWarnEnabled)
				{
					_logger.Warn(string.Format(CultureInfo.InvariantCulture,
						"App setting '{0}' is null; using default: {1}", configKey, defaultVal));
				}
				return defaultVal;
			}
			catch (InvalidOperationException e) when (!throwOnException)
			{
				// The message text separates a missing key, which is warned about only if
				// warnOnMissingFromConfig is set, from other failures, which are logged as errors.
				if (e.Message.Contains("does not exist in the appSettings configuration section",
					    StringComparison.InvariantCultureIgnoreCase))
				{
					if (warnOnMissingFromConfig && _logger.IsWarnEnabled)
					{
						_logger.Warn(string.Format(CultureInfo.InvariantCulture, "App setting '{0}' does not exist in the appSettings configuration section; using default: {1}", configKey, defaultVal));
					}
				}
				else
				{
					if (_logger.IsErrorEnabled)
					{
						_logger.Error(string.Format(CultureInfo.InvariantCulture, "Using default for AppSetting '{0}': {1}; {2}", configKey, defaultVal, e.Message));
					}
				}

				return defaultVal;
			}
		}

		/// <summary>
		/// A value such as "file:secret.txt", with the prefix matched case-insensitively, is
		/// replaced by the file's full text. A relative path resolves against the current
		/// directory. If the file is missing, the original string, prefix included, is returned and
		/// converted as is.
		/// </summary>
		static string ProcessFile(string envVariableValue)
		{
			if (envVariableValue.StartsWith("file:", StringComparison.InvariantCultureIgnoreCase))
			{
				var name = envVariableValue.Substring("file:".Length);

				if (File.Exists(name))
				{
					return File.ReadAllText(name);
				}

				_logger.Warn("File not found for: " + name);
			}

			return envVariableValue;
		}
	}
}
