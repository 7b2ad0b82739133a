/*
 * Keeps one process-wide copy of the global settings; until Initialize runs, the values stay at
 * their defaults: zeros, a null language, an empty language list and renting allowed.
 */
using MELNOTIX.Libs.Common.Extensions;
using PeltaZa.BL.DTO.Settings;
using System.Collections.Generic;

namespace PeltaZa.BL.Repository
{
	public sealed class GlobalSettingsRepository
	{
		public static GlobalSettingsRepository Instance { get; } = new GlobalSettingsRepository();

		public int BranchId { get; private set; }
		public int SettingsVersion { get; private set; }
		public string DefaultLanguage { get; private set; }
		public IList<string> SupportedLanguages { get; private set; } = new List<string>();
		public bool AllowRentForUnverifiedAccount { get; private set; } = true;
		public int EmployeeGroupId { get; private set; }

		public void Initialize(UxGlobalSettings settings)
		{
			settings.NotNull();

			// Each call copies every value from settings and replaces the earlier ones;
			// SupportedLanguages keeps a reference to the settings' own list rather than a copy.
			BranchId = settings.BranchId;
			SettingsVersion = settings.SettingsVersion;
			DefaultLanguage = settings.DefaultLanguage;
			SupportedLanguages = settings.SupportedLanguages;
			AllowRentForUnverifiedAccount = settings.AllowRentForUnverifiedAccount;
			EmployeeGroupId = settings.EmployeeGroupId;
		}
	}


}
