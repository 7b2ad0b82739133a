using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.Repository;
namespace PeltaZa.BL.Repository
{
	/// <summary>
	/// Repository for initializing UI-related global data such as groups and branches.
	/// </summary>
	public static class InitUxRepositories
	{
		/// <summary>
		/// Initializes the UI repositories with the provided data.
		/// </summary>
		/// <param name="dataToinItialize">The data used to initialize UI repositories.</param>
		public static void Init(UxInitializeUxResponse dataToinItialize)
		{
			// A null response changes nothing, and the checkbox values keep their earlier values.
			if (dataToinItialize == null)
			{
				return;
			}

			// Initialize group and branch repositories
			if (dataToinItialize.UserGroups != null)
			{
				// A missing section leaves that repository's earlier contents in place; each
				// section is handled on its own.
				GroupsRepository.Instance.Initialize(dataToinItialize.UserGroups);
			}

			if (dataToinItialize.Branches != null)
			{
				BranchesRepository.Instance.Initialize(dataToinItialize.Branches);
			}

			// Initialize global settings repository
			if (dataToinItialize.GlobalSettings != null)
			{
				GlobalSettingsRepository.Instance.Initialize(dataToinItialize.GlobalSettings);
			}


			// Unlike the sections above, these two are always overwritten whenever a response is
			// given.
			IsChekBoxEnabled = dataToinItialize.IsCheckboxEnabled;
			CheckBoxNumberOfAttempts = dataToinItialize.CheckboxNumberOfAttempts;
		}

		public static bool IsChekBoxEnabled { get; private set; }

		public static int CheckBoxNumberOfAttempts { get; private set; }
	}
}
