/*
 * Keeps the main window's navigation menu as a list of NavigationItemProto entries plus the
 * current user name, and raises PropertyChanged when either property is replaced. The constructor
 * seeds the list with one placeholder entry for LoadingPageView and subscribes to the global
 * unauthenticated-error event. After sign-in, SetUpGlobalNavigationPages opens the user info page
 * and appends the module entries, most of them tagged with the permission that gates them,
 * followed by an avatar-based user entry. Whenever that error event fires, the sign-in card
 * registered through InitSignInCard is shown again.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using PeltaZa.BL.Common.UserSettings;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.Exceptions.Errors;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.SignInCard.View;
using PeltaZa.ControlsProtos;
using PeltaZa.Handlers.Themes;
using PeltaZa.Navigation.NavigationControllerPages;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.LoadingPage;

using BRIRAREN.Libs.Sessions;

using Wpf.Ui.Appearance;
using Wpf.Ui.Controls;


namespace PeltaZa.Windows.MainWindow
{
	/// <remarks>
	/// Модель додатку.
	/// </remarks>
	internal class MainWindowModel
	{
		#region Приватні змінні
		private ObservableCollection<NavigationItemProto> _navigationViewPagesList;
		private string _currentUserName;
		private SignInCardView _signInCard;
		/// <summary>
		/// Avatar icon built from the first two characters of the session's user label, reassigned
		/// on each SetUpGlobalNavigationPages call.
		/// </summary>
		private SfAvatarViewIcon sfAvatarViewIcon;
		private NavigationItemProto loaderProtoNavigationItem;

		#endregion /Приватні змінні


		#region Властивості

		/// <value>
		/// Список меню навігації основного вікна.
		/// </value>
		public ObservableCollection<NavigationItemProto> NavigationViewPagesList
		{
			get
			{
				return _navigationViewPagesList;
			}
			set
			{
				_navigationViewPagesList = value;
				// CallerMemberName supplies the property's name. This fires only when the whole
				// collection is replaced, while item additions are reported by the collection's
				// own CollectionChanged event.
				OnPropertyChanged();
			}
		}

		/// <value>
		/// Поточне ім'я користувача.
		/// </value>
		public string CurrentUserName
		{
			get
			{
				return _currentUserName;
			}
			set
			{
				_currentUserName = value;
				OnPropertyChanged();
			}

		}
		#endregion /Властивості


		#region Конструктор
		public MainWindowModel()
		{
			NavigationViewPagesList = new ObservableCollection<NavigationItemProto>();
			CurrentUserName = string.Empty;
			GlobalErrorsHandler.UnauthenticatedException += GlobalErrorsHandler_UnauthenticatedException;

			// Placeholder entry with a single-space title and a plain circle icon, pointing at
			// LoadingPageView.
			loaderProtoNavigationItem = new NavigationItemProto(" ", typeof(LoadingPageView), false, new SymbolIcon(SymbolRegular.Circle24, 24));
			// Після запуску необхідно додати службову сторінку, щоб затримати запуск програми до
			// ініціалізації меню.
			NavigationViewPagesList.Add(loaderProtoNavigationItem);
		}
		#endregion /Конструктор


		#region Методи

		/// <summary>
		/// Expects CurrentSessionInfo to hold the signed-in user's session. Nothing clears the list
		/// first, so a second call appends a second full set of entries after the existing ones.
		/// </summary>
		public void SetUpGlobalNavigationPages()
		{
			UxSessionInfo session = UserSessionInfoRepository.Instance.CurrentSessionInfo;

			// Opens the user info page in the main navigation view before any module entry is
			// added.
			GlobalNavigationManager.MainNavigationView.Navigate(typeof(RootNavigationControllerUserInfoPage), null);

			// Functional modules
			var protoBookKeeping = new NavigationItemProto(
				MessagesRepository.Instance.Get("GlobalNavigation_BookKeeping"),
				typeof(RootNavigationControllerBookKeepingPage), false, new SymbolIcon(SymbolRegular.Book20, 24))
			{ Tag = new PeltaZa.Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.BookKeepingSectionAccess } };
			// Each Add raises CollectionChanged on its own, so listeners receive the entries one
			// by one in the order they are added here. The Tag carries the permission that decides
			// whether the entry may be shown.
			NavigationViewPagesList.Add(protoBookKeeping);

			var protoAdmission = new NavigationItemProto(
				MessagesRepository.Instance.Get("GlobalNavigation_Admission"),
				typeof(RootNavigationControllerAdmissionPage), false, new SymbolIcon(SymbolRegular.DocumentTableArrowRight20, 24))
			{ Tag = new PeltaZa.Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.AdmissionSectionAccess } };
			NavigationViewPagesList.Add(protoAdmission);

			var protoCashDesk = new NavigationItemProto(
				MessagesRepository.Instance.Get("GlobalNavigation_CashDesk"),
				typeof(RootNavigationControllerCashDeskPage), false, new SymbolIcon(SymbolRegular.History20, 24))
			{ Tag = new PeltaZa.Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.CashDesksAccess } };
			NavigationViewPagesList.Add(protoCashDesk);

			var protoRentDesk = new NavigationItemProto(
				MessagesRepository.Instance.Get("GlobalNavigation_RentDesk"),
				typeof(RootNavigationControllerRentDeskPage), false, new SymbolIcon(SymbolRegular.TableBalloon20, 24))
			{ Tag = new PeltaZa.Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.RentalKitActionPerform } };
			NavigationViewPagesList.Add(protoRentDesk);

			var protoAccountStatistics = new NavigationItemProto(
				MessagesRepository.Instance.Get("GlobalNavigation_AccountStatistics"),
				typeof(RootNavigationControllerAccountStatisticsPage), false, new SymbolIcon(SymbolRegular.PeopleList20, 24))
			{ Tag = new PeltaZa.Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.AccountsAccess } };
			NavigationViewPagesList.Add(protoAccountStatistics);

			var protoReports = new NavigationItemProto(
				MessagesRepository.Instance.Get("GlobalNavigation_Reports"),
				typeof(RootNavigationControllerReportsPage), false, new SymbolIcon(SymbolRegular.TextAsterisk20, 24))
			{ Tag = new PeltaZa.Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.ReportsSectionAccess } };
			NavigationViewPagesList.Add(protoReports);

			// Unlike the entries above, Information gets no Tag, so no permission is attached to
			// it.
			var protoInformation = new NavigationItemProto(
				MessagesRepository.Instance.Get("GlobalNavigation_Information"),
				typeof(RootNavigationControllerInformationPage), true, new SymbolIcon(SymbolRegular.TableAdd20, 24));
			NavigationViewPagesList.Add(protoInformation);

			// Admin modules
			var protoManagement = new NavigationItemProto(
				MessagesRepository.Instance.Get("GlobalNavigation_Management"),
				typeof(RootNavigationControllerManagementPage), true, new SymbolIcon(SymbolRegular.PersonSettings20, 24))
			{ Tag = new PeltaZa.Controls.Common.ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.SettingsSectionAccess } };
			NavigationViewPagesList.Add(protoManagement);

			// User modules
			sfAvatarViewIcon = new SfAvatarViewIcon(session.UserLabel[0].ToString(), session.UserLabel[1].ToString());
			// Marked IsButton and given the avatar as its icon; it targets the same user info page
			// that was opened at the start of this method.
			var protoUserPage = new NavigationItemProto(
				MessagesRepository.Instance.Get("GlobalNavigation_UserPage"),
				typeof(RootNavigationControllerUserInfoPage), true, sfAvatarViewIcon) { IsButton = true };
			NavigationViewPagesList.Add(protoUserPage);
		}

		public void InitSignInCard(SignInCardView signInCardView)
		{
			_signInCard = signInCardView;
		}

		private void GlobalErrorsHandler_UnauthenticatedException(object sender, EventArgs e)
		{
			// Shows the sign-in card again with an empty completion callback, so signing in again
			// rebuilds nothing here. Throws NullReferenceException if InitSignInCard has not been
			// called yet.
			_signInCard.Show(() => { });
		}

		public bool CheckApiConnectionErrors()
		{
			// Only reads the connection-failure flag kept by MessagesRepository; nothing is
			// retried here.
			return MessagesRepository.Instance.IsApiConnectionFailed;
		}
		#endregion /Методи


		#region NotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion /NotifyPropertyChanged
	}
}
