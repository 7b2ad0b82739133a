/*
 * Drives a form that creates a user account. The form binds to a UxUser whose edits an
 * ObjectsChangeTracker watches. VerifyPhone sends a registration OTP by SMS to the first phone and
 * keeps the returned request id. CreateUser validates the inputs, reads the group from
 * GroupCombobox, sends the request with the typed OTP and that id, and on a non-zero returned id
 * clears the form and tracks a fresh user. HasChanges is re-announced on every relevant edit so
 * the UI can enable or disable the create action; GroupCombobox must be assigned before CreateUser
 * runs.
 */
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Notifications;
using PeltaZa.BL.DTO.Persons;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.DTO.Users;
using PeltaZa.BL.Grpc.Notifications;
using PeltaZa.BL.Grpc.Users;
using PeltaZa.BL.Repository;
using PeltaZa.Handlers.Alerts.InfoMessages;
using BRIRAREN.Libs.BRIRAREN.Libs.Notifications;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PeltaZa.Pages.CreateUserPage
{
	class CreateUserPageModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Re-announces HasChanges through its PropertyChanged subscription, wired in the
		/// constructor, whenever a tracked field of the current user changes.
		/// </summary>
		private ObjectsChangeTracker<UxUser> _objectsChangeTracker = new ObjectsChangeTracker<UxUser>();
		public event PropertyChangedEventHandler PropertyChanged = (a, b) =>
		{
		};

		/// <summary>
		/// True only when all of these hold: tracked edits exist, a password is typed and matches
		/// its confirmation, the password is 7 to 15 characters, the first phone is not blank and
		/// an OTP is entered. For example, a 6-character password keeps it false.
		/// </summary>
		public bool HasChanges
		{
			get
			{
				var phoneNumber = string.Empty;
				try
				{
					// Indexing an empty Phones list throws; the catch turns that into an empty
					// phone so the getter returns false instead of failing.
					phoneNumber = user?.Person?.Phones?[0]?.PhoneNumber ?? string.Empty;
				}
				catch
				{
					phoneNumber = string.Empty;
				}

				return _objectsChangeTracker.HasChanges && IsPasswordChanging
					&& IsPasswordAndConfirmationSame && (_password.Length >= 7 && _password.Length <= 15)
					&& !string.IsNullOrWhiteSpace(phoneNumber)
					&& !string.IsNullOrWhiteSpace(Otp);
			}

			set { }
		}

		/// <summary>
		/// Any Person on the assigned user is discarded and replaced with a blank person holding
		/// one empty phone, so Phones[0] exists for FirstPhone. Date of birth defaults to today.
		/// </summary>
		public UxUser user { get => _user; set { _user = value; _user.Person = new UxPerson(); _user.Person.Email = new UxEmail(); _user.Person.Phones.Add(new UxPhone()); _user.Person.DateOfBirth = System.DateOnly.FromDateTime(System.DateTime.Now); PropertyChanged(this, new PropertyChangedEventArgs(nameof(user))); } }

		/// <summary>
		/// Loaded once, as the object is built, for the current session's user type.
		/// </summary>
		public IList<UxUserGroupLite> UxUserGroupList = GroupsRepository.Instance.Get(
			UserSessionInfoRepository.Instance.CurrentSessionInfo.UserType);

		public CreateUserPageModel()
		{
			_objectsChangeTracker.PropertyChanged += _objectsChangeTracker_PropertyChanged;
			// The user is assigned, and so gets its default person, before tracking starts on it.
			user = new UxUser();
			_objectsChangeTracker.StartTrack(user);
		}

		private void _objectsChangeTracker_PropertyChanged(object? sender, PropertyChangedEventArgs e)
		{
			PropertyChanged(this, new PropertyChangedEventArgs(nameof(HasChanges)));
		}

		public System.Windows.Controls.ComboBox GroupCombobox;

		/// <summary>
		/// First Phone. Used to fill UI.
		/// </summary>
		public UxPhone? FirstPhone
		{
			get
			{
				// Reads straight from the user's first phone, so bindings always see the phone
				// that validation and the request use.
				return _user?.Person?.Phones[0];
			}
			set
			{
				// The value is not stored; setting it only asks bindings to re-read the first
				// phone.
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(FirstPhone)));
			}
		}

		public string Otp
		{
			get => _otp;
			set
			{
				// Null is stored as empty so the blank checks in HasChanges and validation can
				// read it.
				_otp = value ?? string.Empty;
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(Otp)));
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(HasChanges)));
			}
		}

		private int _otpRequestInfoId;

		public int OtpRequestInfoId
		{
			get => _otpRequestInfoId;
			set
			{
				// Holds the id returned by the last successful OTP send; it is sent with the
				// create request so the code can be matched to that send.
				_otpRequestInfoId = value;
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(OtpRequestInfoId)));
			}
		}

		private string _diiaDocumentId;

		public string DiiaDocumentId
		{
			get => _diiaDocumentId;
			set
			{
				// Null becomes empty, but the field starts null until first set, which is why
				// CreateUser still coalesces it.
				_diiaDocumentId = value ?? string.Empty;
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(DiiaDocumentId)));
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(HasChanges)));
			}
		}


		private string _otp = string.Empty;



		/// <summary>
		/// Password confirmation for creating user
		/// </summary>
		public string PasswordConfirmation
		{
			get => _passwordConfirmation; set
			{
				_passwordConfirmation = value;
				// Both derived password flags and HasChanges depend on this value, so all three
				// are re-announced.
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsPasswordChanging)));
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsPasswordAndConfirmationSame)));
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(HasChanges)));
			}
		}

		/// <summary>
		/// Password for creating user
		/// </summary>
		public string Password
		{
			get => _password; set
			{
				_password = value;
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsPasswordChanging)));
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsPasswordAndConfirmationSame)));
				PropertyChanged(this, new PropertyChangedEventArgs(nameof(HasChanges)));
			}
		}

		/// <summary>
		/// Is password and confirmation same.
		/// </summary>
		public bool IsPasswordAndConfirmationSame
		{
			get
			{
				return _password == _passwordConfirmation;
			}
		}

		/// <summary>
		/// Is password changing
		/// </summary>
		public bool IsPasswordChanging
		{
			get
			{
				return _password.Length > 0;
			}
		}

		public void InvokeIsPasswordChanging(string passwordChanged)
		{
			// Same effect as setting Password, except that no notification is raised for Password
			// itself.
			_password = passwordChanged;
			PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsPasswordChanging)));
			PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsPasswordAndConfirmationSame)));
			PropertyChanged(this, new PropertyChangedEventArgs(nameof(HasChanges)));
		}

		public void InvokeConfirmationPasswordChanging(string passwordChanged)
		{
			_passwordConfirmation = passwordChanged;
			PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsPasswordChanging)));
			PropertyChanged(this, new PropertyChangedEventArgs(nameof(IsPasswordAndConfirmationSame)));
			PropertyChanged(this, new PropertyChangedEventArgs(nameof(HasChanges)));
		}

		/// <summary>
		/// Validate create user inputs and show user friendly messages.
		/// </summary>
		private bool ValidateCreateUserInputs()
		{
			// Checks run in order and stop at the first failure, so only one error message is
			// shown per attempt; any exception is reported as a generic validation error.
			try
			{
				var userName = user?.UserName ?? string.Empty;
				// Username must be 4 to 20 characters: "abc" fails, "abcd" passes.
				if (string.IsNullOrWhiteSpace(userName) || userName.Length < 4 || userName.Length > 20)
				{
					InfoMessagesManager.AddError("CreateUserPage_UsernameLengthInvalid.Title", "CreateUserPage_UsernameLengthInvalid.Text");
					return false;
				}

				var firstName = user?.Person?.FirstName ?? string.Empty;
				if (string.IsNullOrWhiteSpace(firstName) || firstName.Length < 3 || firstName.Length > 20)
				{
					InfoMessagesManager.AddError("CreateUserPage_FirstNameInvalid.Title", "CreateUserPage_FirstNameInvalid.Text");
					return false;
				}

				var lastName = user?.Person?.LastName ?? string.Empty;
				if (string.IsNullOrWhiteSpace(lastName) || lastName.Length < 3 || lastName.Length > 20)
				{
					InfoMessagesManager.AddError("CreateUserPage_LastNameInvalid.Title", "CreateUserPage_LastNameInvalid.Text");
					return false;
				}

				var phone = string.Empty;
				try
				{
					phone = user?.Person?.Phones?.FirstOrDefault()?.PhoneNumber ?? string.Empty;
				}
				catch
				{
					phone = string.Empty;
				}

				if (string.IsNullOrWhiteSpace(phone))
				{
					InfoMessagesManager.AddError("CreateUserPage_PhoneRequired.Title", "CreateUserPage_PhoneRequired.Text");
					return false;
				}

				// A 16-character phone is rejected; there is no minimum beyond being non-blank.
				if (phone.Length > 15)
				{
					InfoMessagesManager.AddError("CreateUserPage_PhoneLengthInvalid.Title", "CreateUserPage_PhoneLengthInvalid.Text");
					return false;
				}

				if (string.IsNullOrWhiteSpace(Otp))
				{
					InfoMessagesManager.AddError("CreateUserPage_OtpRequired.Title", "CreateUserPage_OtpRequired.Text");
					return false;
				}

				// Same 7 to 15 range that HasChanges uses.
				if (string.IsNullOrEmpty(_password) || _password.Length < 7 || _password.Length > 15)
				{
					InfoMessagesManager.AddError("CreateUserPage_PasswordLengthInvalid.Title", "CreateUserPage_PasswordLengthInvalid.Text");
					return false;
				}

				return true;
			}
			catch
			{
				InfoMessagesManager.AddError("CreateUserPage_ValidationFailed.Title", "CreateUserPage_ValidationFailed.Text");
				return false;
			}
		}

		public async void CreateUser()
		{
			if (!ValidateCreateUserInputs())
			{
				return;
			}

			var createUserRequestService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<CreateUserRequestService>();
			// Convert.ToInt32 gives 0 when nothing is selected, since the selected value is then
			// null.
			var usergroupId = Convert.ToInt32(GroupCombobox.SelectedValue);

			var createUserRequest = new UxCreateUserRequest
			{
				FirstName = user.Person.FirstName,
				LastName = user.Person.LastName,
				Email = user.Person.Email.EmailAddress,
				PhoneNumber = user.Person.Phones.First().PhoneNumber,
				LanguageCode = user.LanguageCode,
				DateOfBirth = user.Person.DateOfBirth,
				Username = user.UserName,
				Password = StringUtils.NewGuid(_password, false),
				UserGroupId = usergroupId,
				OtpCode = Otp,
				OtpRequestInfoId = OtpRequestInfoId,
				DiiaDocumentId = DiiaDocumentId ?? string.Empty
			};
			var result = await createUserRequestService.CallApiHubAsync<UxCommonManageResponse, UxCreateUserRequest>(createUserRequest);

			// A null response, no ids or a first id of 0 all count as failure and leave the form
			// as it is.
			if ((result?.Ids?.FirstOrDefault()).GetValueOrDefault() != 0)
			{
				// Tracking stops before the fields are reset so the clearing is not recorded
				// against the old user, and it restarts on the new one afterwards.
				_objectsChangeTracker.StopTrack();
				user = new UxUser();
				Password = "";
				PasswordConfirmation = "";
				Otp = string.Empty;
				OtpRequestInfoId = 0;
				DiiaDocumentId = string.Empty;
				FirstPhone = null;
				GroupCombobox.SelectedItem = null;
				GroupCombobox.SelectedValue = null;
				_objectsChangeTracker.StartTrack(user);
			}
		}

		public async void VerifyPhone()
		{
			var phone = string.Empty;
			try
			{
				phone = user?.Person?.Phones?.FirstOrDefault()?.PhoneNumber ?? string.Empty;
			}
			catch
			{
				phone = string.Empty;
			}

			// A leading '+' is dropped before sending: "+12345" becomes "12345". A lone "+"
			// becomes empty and is rejected below.
			if (phone.StartsWith('+'))
			{
				phone = phone.Substring(1);
			}

			if (string.IsNullOrWhiteSpace(phone))
			{
				InfoMessagesManager.AddError("CreateUserPage_PhoneRequired.Title", "CreateUserPage_PhoneRequired.Text");
				return;
			}

			try
			{
				var sendOtpService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SendOtpService>();
				var otpRequest = new UxOtpRequest
				{
					Recipient = phone,
					NotificationChanelType = EnumNotificationChanelType.Sms,
					OtpActionType = EnumOtpActionType.Registration,
				};

				var otpResult = await sendOtpService.CallApiHubAsync<UxCommonManageResponse, UxOtpRequest>(otpRequest);
				var otpRequestInfoId = otpResult?.Ids?.FirstOrDefault();
				// Only a positive id replaces the stored one, so a failed send keeps any earlier
				// id.
				if (otpRequestInfoId.GetValueOrDefault() > 0)
				{
					OtpRequestInfoId = otpRequestInfoId!.Value;
				}
			}
			catch
			{
				InfoMessagesManager.AddError("CreateUserPage_OtpSendFailed.Title", "CreateUserPage_OtpSendFailed.Text");
			}
		}

		/// <summary>
		/// Both start empty so the Length checks in HasChanges and the password flags can read them
		/// before any input.
		/// </summary>
		private string _passwordConfirmation = "";
		private string _password = "";

		private UxUser _user;
	}
}
