using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

using PeltaZa.BL.Common;
using PeltaZa.BL.Common.UserSettings;
using PeltaZa.BL.Grpc.Messages;
using PeltaZa.BL.Repository;
using PeltaZa.BL.Utils;
using PeltaZa.Controls.ApiConnectionErrorView;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.SignInCard.View;
using PeltaZa.ControlsProtos;
using PeltaZa.Handlers.Themes;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.LoadingPage;

using Microsoft.Extensions.DependencyInjection;

using Wpf.Ui.Controls;



namespace PeltaZa.Windows.MainWindow
{
	/// <remarks>
	/// Модель представлення головного вікна.
	/// </remarks>
	internal class MainWindowViewModel
	{
		#region Приватні змінні
		private MainWindowModel _model;
		private NavigationView _navigationView;
		private Flyout _flyout;
		private SignInCardView _signInCardView;
		private ApiConnectionErrorView _apiConnectionErrorView;

		#endregion /Приватні змінні


		#region Конструктор
		public MainWindowViewModel()
		{
			_model = new MainWindowModel();
			NavigationViewMenuItems = new ObservableCollection<NavigationViewItem>();
			NavigationViewFooterMenuItems = new ObservableCollection<NavigationViewItem>();

			// Первинні елементи для навігації потрібні для запуску програми.
			foreach( NavigationItemProto proto in _model.NavigationViewPagesList )
			{
				// The loader entry was added inside the model constructor before this subscription
				// exists, so it has to be converted by hand here.
				ConvertNavigationProto( proto );
			}

			// Використана колекція є обсервабельною (ObservableCollection), що дозволяє автоматично
			// оновлювати елементи навігації.
			_model.NavigationViewPagesList.CollectionChanged += ( s, e ) =>
			{
				// Only additions are mirrored. Removing or resetting items in the model leaves the
				// menu entries in place.
				if( e.NewItems != null )
				{
					foreach( NavigationItemProto proto in e.NewItems )
					{
						ConvertNavigationProto( proto );
					}
				}
			};

			XpsPrinterController.GetAvailablePrinterPaths();
		}
		#endregion /Конструктор


		#region Методи Ui

		/// <summary>
		/// Handles the event that occurs when the main window is loaded.
		/// </summary>
		/// <param name="sender">The source of the event, typically the main window.</param>
		/// <param name="e">The event data associated with the window's Loaded event.</param>
		public void MainWindow_Loaded( object sender, RoutedEventArgs e )
		{
			ThemeModeController.SetThemeMode( UserSettingsManager.ThemeMode );

			_apiConnectionErrorView = new ApiConnectionErrorView();
			_apiConnectionErrorView.RetryClicked += ApiConnectionErrorView_RetryClicked;

			// CreateSignInCardView must have run before Loaded, or _signInCardView is null on the
			// success path.
			CheckApiErrors();
		}

		/// <summary>
		/// Shows the API connection error view, or the sign-in card when the API connection is established.
		/// </summary>
		private void CheckApiErrors()
		{
			if( _model.CheckApiConnectionErrors() )
			{
				_apiConnectionErrorView.Show();
			} else
			{
				_signInCardView.Show(() =>
				{
					// The order matters. The pages are added first, which fills
					// NavigationViewMenuItems through CollectionChanged. The permission pass can
					// only hide entries that already exist, and First() is the loader only because
					// it was added before these.
					_model.SetUpGlobalNavigationPages();

					StartTarifficationPauseMonitor();

					UpdateNavigationPermissions();

					NavigationViewMenuItems.First( ).Visibility = Visibility.Collapsed;
				} );
			}
		}

		private static void StartTarifficationPauseMonitor()
		{
			try
			{
				// GetRequiredService throws if the monitor is not registered. That throw and any
				// failure from Start are swallowed.
				ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<BL.Global.TarifficationPauseMonitor>( ).Start( );
			}
			catch
			{
				// Монітор необов'язковий, недоступність сервісу не повинна блокувати UI.
			}
		}

		/// <summary>
		/// Updates visibility of navigation items based on user permissions.
		/// </summary>
		private void UpdateNavigationPermissions()
		{
			// This pass only collapses entries and never makes them visible again. Entries whose
			// Tag is not an ElementTagDataModel stay visible.
			foreach( var item in NavigationViewMenuItems )
			{
				if( item.Tag != null )
				{
					var tag = item.Tag as ElementTagDataModel;

					if( tag != null && !UserPermissionsManager.HasAdminLevelPermission(UserSessionInfoRepository.Instance.CurrentSessionInfo, tag.AccessEnumUserPermission) )
					{
						item.Visibility = Visibility.Collapsed;
					}
				}
			}

			foreach( var item in NavigationViewFooterMenuItems )
			{
				if( item.Tag != null )
				{
					var tag = item.Tag as ElementTagDataModel;

					if( tag != null && !UserPermissionsManager.HasAdminLevelPermission(UserSessionInfoRepository.Instance.CurrentSessionInfo, tag.AccessEnumUserPermission) )
					{
						item.Visibility = Visibility.Collapsed;
					}
				}
			}
		}

		/// <summary>
		/// Handles event of retrying api connection.
		/// </summary>
		private async void ApiConnectionErrorView_RetryClicked( object sender, EventArgs e )
		{
			// Each click starts another hub call. On success CheckApiErrors shows the sign-in card
			// instead of the error view. Exceptions from this async void handler are not caught
			// here.
			await GetUxMessagesService.CallApiHubAsync();

			CheckApiErrors();
		}

		/// <summary>
		/// Методи модальної форми входу.
		/// </summary>
		public SignInCardView CreateSignInCardView()
		{
			_signInCardView = new SignInCardView();

			// The same card instance is handed to the model so it can show it again on an
			// unauthenticated error.
			_model.InitSignInCard( _signInCardView );

			return _signInCardView;
		}
		#endregion /Методи Ui


		#region Методи
		public void InitNavigation( NavigationView navigationView )
		{
			_navigationView = navigationView;
		}

		public void InitFlyout( Flyout flyout )
		{
			_flyout = flyout;
		}

		private void ConvertNavigationProto( NavigationItemProto proto )
		{
			NavigationViewItem menuItem;

			// Позначаємо кнопки в елементах меню як "IsButton".
			if( proto.IsButton )
			{
				// Footer-converted items get no TargetPageType, so NavViewItem_Click ignores them
				// and only their own click handler navigates.
				menuItem = ConvertNavigationProtoToFooter( proto );
			} else
			{
				menuItem = ConvertNavigationProtoToMain( proto );
			}

			// The Tag is copied so UpdateNavigationPermissions can read the required permission
			// from the menu entry.
			menuItem.Tag = proto.Tag;
			menuItem.Click += NavViewItem_Click;

			// Додаємо меню навігації в відповідний список.
			if( !proto.IsFooter )
			{
				NavigationViewMenuItems.Add( menuItem );
			} else
			{
				NavigationViewFooterMenuItems.Add( menuItem );
			}
		}

		private void NavViewItem_Click( object sender, RoutedEventArgs e )
		{
			// Переходимо тільки на сторінки, не на кнопки з дією.
			if( ( sender as NavigationViewItem ).TargetPageType != null )
			{
				// Затримуємо навігацію, якщо черга сторінок порожня.
				if( HistoryManager.TimedStorage.Count == 0 )
					return;

				_navigationView.Navigate( typeof( LoadingPageView ), null );
				// The flag is false only while the target page is navigated to. If Navigate
				// throws, it is not set back to true.
				GlobalNavigationManager.IsAksAcceptNavigation = false;
				_navigationView.Navigate( ( sender as NavigationViewItem ).TargetPageType, null );
				GlobalNavigationManager.IsAksAcceptNavigation = true;
			}
		}

		private NavigationViewItem ConvertNavigationProtoToMain( NavigationItemProto proto )
		{
			NavigationViewItem result = new NavigationViewItem();

			result.Content = proto.Title;
			result.Icon = proto.Icon;
			result.TargetPageType = proto.PageTypeToNavigate;

			return result;
		}

		private NavigationViewItem ConvertNavigationProtoToFooter( NavigationItemProto proto )
		{
			NavigationViewItem result = new NavigationViewItem();
			result.Content = proto.Title;
			result.Icon = proto.Icon;
			result.Click += ( s, e ) =>
			{
				// Unlike NavViewItem_Click, this path checks neither TimedStorage nor
				// IsAksAcceptNavigation.
				_navigationView.Navigate( typeof( LoadingPageView ), null );
				_navigationView.Navigate( proto.PageTypeToNavigate, null );
			};

			return result;
		}
		#endregion /Методи


		#region Властивості
		public ObservableCollection<NavigationViewItem> NavigationViewMenuItems { get; }
		public ObservableCollection<NavigationViewItem> NavigationViewFooterMenuItems { get; }

		/// <value>
		/// Поточне ім'я користувача.
		/// </value>
		public string CurrentUserName
		{
			get
			{
				return _model.CurrentUserName;
			}
			set
			{
				_model.CurrentUserName = value;
				OnPropertyChanged( );
			}

		}
		#endregion /Властивості


		#region NotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged( [CallerMemberName] string propertyName = null )
		{
			PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( propertyName ) );
		}
		#endregion /NotifyPropertyChanged
	}
}
