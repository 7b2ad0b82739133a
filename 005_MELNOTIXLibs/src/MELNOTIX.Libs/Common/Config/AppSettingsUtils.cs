/*
 * Builds one process-wide configuration on first use, caches it, and reports whether the
 * environment is production. Sources are layered so that later ones override earlier keys:
 * appsettings.json, the LB_ENVIRONMENT file (default Development), the named launch profile's
 * variables, the implementation file, and then process environment variables.
 * LocalLaunchProfileToRun only takes effect if it is set before the first AppSettings read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using MELNOTIX.Libs.Common.Logging;
using Microsoft.Extensions.Configuration;

namespace MELNOTIX.Libs.Common.Config
{
	/// <summary>
	/// Product configuration utility
	/// </summary>
	public static class AppSettingsUtils
	{
		public const string LB_ENVIRONMENT_VARIABLE_PREFIX = "LB_";

		private static readonly Logger _logger = new Logger(MethodBase.GetCurrentMethod()?.DeclaringType);

		/// <summary>
		/// Built once and reused, so a later change to LocalLaunchProfileToRun has no effect.
		/// </summary>
		private static IConfigurationRoot? _appSettings;

		public static string? LocalLaunchProfileToRun { get; set; }

		/// <summary>
		/// Configured appsettings.json values for the current environment.
		/// </summary>
		public static IConfigurationRoot AppSettings
		{
			get
			{
				if (_appSettings is null)
				{
					_logger.Debug($"AppSettingsUtils loading singleton of AppSettings.");

					var builder = new ConfigurationBuilder();
					BuildAppSettingsConfig(builder);
					_appSettings = builder.Build();
				}
				return _appSettings;
			}
		}

		/// <summary>
		/// Adds the appsetting files and environment variables to the passed builder.
		/// </summary>
		/// <param name="builder">The builder configuration object to add the configurations and variables to.
		/// </param>
		private static void BuildAppSettingsConfig(IConfigurationBuilder builder)
		{
			// The base file is required, so Build throws if it is missing; the
			// environment-specific file is optional.
			var localBuilder = builder
				.AddJsonFile("appsettings.json", optional: false, reloadOnChange: true)
				.AddJsonFile("appsettings." + (Environment.GetEnvironmentVariable("LB_ENVIRONMENT") ?? "Development") + ".json", optional: true, reloadOnChange: true);

			// This must come before the implementation check below, because reading the profile
			// can set _currentEnv.
			if (!string.IsNullOrEmpty(LocalLaunchProfileToRun))
			{
				_logger.Info("BuildAppSettingsConfig: _localLaunchProfileToRun: " + LocalLaunchProfileToRun);

				var launcSettings = GetLaunchProfileConfig();
				if (launcSettings != null)
					localBuilder.AddJsonStream(launcSettings);
			}
			// A real LB_IMPLEMENTATION variable wins over the profile value. A value X loads
			// appsettings.X.json, and that file is required.
			if (Environment.GetEnvironmentVariable("LB_IMPLEMENTATION") != null || _currentEnv != null)
			{
				_logger.Info("BuildAppSettingsConfig Implementation: " + (Environment.GetEnvironmentVariable("LB_IMPLEMENTATION") ?? _currentEnv));

				localBuilder.AddJsonFile("appsettings." + (Environment.GetEnvironmentVariable("LB_IMPLEMENTATION") ?? _currentEnv) + ".json", optional: false, reloadOnChange: true);
			}

			// Added last so that environment variables override every file value.
			localBuilder.AddEnvironmentVariables();
		}

		/// <summary>
		/// Set only from the launch profile's LB_IMPLEMENTATION, and only the first time it is
		/// found.
		/// </summary>
		private static string? _currentEnv = null;
		private static Stream? GetLaunchProfileConfig()
		{
			try
			{
				var launchSettingsFile = new ConfigurationBuilder()
					.AddJsonFile("Properties/launchSettings.json");

				// The Build method instantiates a new configuration object that holds the settings and can be queried
				var profileVariables = launchSettingsFile.Build().GetSection($"profiles:{LocalLaunchProfileToRun}:environmentVariables");

				Dictionary<string, string> dict = new();
				foreach (var childSection in profileVariables.GetChildren())
				{
					dict.Add(childSection.Key, childSection.Value!);
					if (childSection.Key == "LB_IMPLEMENTATION" && _currentEnv == null)
						_currentEnv = childSection.Value;
				}


				var json = System.Text.Json.JsonSerializer.Serialize(dict);

				// An empty dictionary serializes to "{}", which is 2 characters, so a shorter
				// length means the profile had no variables or does not exist.
				if (json.Length < 3)
				{
					var errMsg =
						"AppSettingsUtils.GetLaunchProfileConfig did not found launchSettings.json data for Profile " +
						LocalLaunchProfileToRun + ". Typically, it indicates incorrect profile name. Check service start param or ExtractFullLocalLaunchProfileNameByAlias.";
					Console.WriteLine(errMsg);
					_logger.Error(errMsg);
					return null;
				}

				return new MemoryStream(Encoding.UTF8.GetBytes(json));

			}
			catch (Exception ex)
			{
				_logger.Error(
					"AppSettingsUtils.GetLaunchProfileConfig Profile " + LocalLaunchProfileToRun + " Error: \r\n " +
					ex.Message, ex);
				return null;
			}
		}

		/// <summary>
		/// Once set, the cached answer stays fixed even if the configuration reloads.
		/// </summary>
		private static bool _isProdSet = false;
		private static bool _isProd = false;

		public static bool IsProd
		{
			get
			{
				if (_isProdSet)
					return _isProd;

				// Matches "production" in any casing, read from the merged sources.
				_isProd = String.Equals(AppSettings["LB_ENVIRONMENT"], "PRODUCTION", StringComparison.OrdinalIgnoreCase);
				_isProdSet = true;

				return _isProd;
			}
		}
	}
}
