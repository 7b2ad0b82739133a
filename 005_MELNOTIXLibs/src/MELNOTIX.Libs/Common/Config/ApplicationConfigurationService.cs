/*
 * Looks up configuration values, trying the LB_-prefixed key first and then the plain key. For key
 * Db, LB_Db wins if it exists; otherwise connection strings fall back to the ConnectionStrings
 * section.
 */
using Microsoft.Extensions.Configuration;

namespace MELNOTIX.Libs.Common.Config
{
	public class ApplicationConfigurationService
	{
		private readonly IConfiguration _configuration;

		public ApplicationConfigurationService(IConfiguration configuration)
		{
			_configuration = configuration;
		}

		public string? GetConfigurationValue(string key)
		{
			return _configuration[AppSettingsUtils.LB_ENVIRONMENT_VARIABLE_PREFIX + key] ?? _configuration[key];
		}

		public string? GetConnectionString(string key)
		{
			return _configuration[AppSettingsUtils.LB_ENVIRONMENT_VARIABLE_PREFIX + key] ?? _configuration.GetConnectionString(key);
		}
	}
}
