/*
 * Shows user alerts through WPF-UI controls. An instance owns one snackbar placed inside a host
 * grid, and the static methods open modal message boxes whose button captions come from
 * MessagesRepository. The two-button box labels its secondary button OK and its close button
 * Cancel. The unsaved-data and removal prompts wait for that box and turn the answer into a bool,
 * true only for OK.
 */
using PeltaZa.BL;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Repository;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace PeltaZa.Handlers.Alerts
{
    /// <summary>
    /// Manages a custom Snackbar integration in code-behind and MVVM contexts.
    /// </summary>
    /// <remarks>This class provides methods to add a Snackbar to a specified container and display content
    /// message with customizable titles and descriptions. It handles snackbar lifecycle and interactions with the user
    /// interface.</remarks>
    internal class AlertsManager
    {
        #region Ctors

        /// <summary>
        /// Creates the snackbar and places its presenter in the last row of the given grid, spanning all its columns.
        /// </summary>
        public AlertsManager(Grid ownerGridContainer)
        {
            // The presenter goes into the last row and spans every column, so the grid needs at
            // least one row and one column definition. For example, a grid with 3 rows and 2
            // columns gets the presenter at row 2 with a span of 2.
            _basicSnackbar = CreateSnackbar();
            ownerGridContainer.Children.Add(_basicSnackbar.Presenter);
            Grid.SetColumnSpan(_basicSnackbar.Presenter, ownerGridContainer.ColumnDefinitions.Count);
            Grid.SetRow(_basicSnackbar.Presenter, ownerGridContainer.RowDefinitions.Count - 1);
        }
        #endregion Ctors

        #region Public Methods

        /// <summary>
        /// Returns without waiting for the dialog to close, because the task from ShowDialogAsync
        /// is not awaited.
        /// </summary>
        public static void ShowInfoMessageBox(string Title, string Body = "")
        {
            var dialog = new Wpf.Ui.Controls.MessageBox();
            dialog.Title = Title;
            dialog.Content = Body;
            dialog.CloseButtonText = MessagesRepository.Instance.Get("CommonOkButton");
            dialog.ShowDialogAsync();
        }

        public static async Task<Wpf.Ui.Controls.MessageBoxResult> ShowMessageBox(string Title, string Body = "")
        {
            var messageBox = new Wpf.Ui.Controls.MessageBox();
            messageBox.Title = Title;
            messageBox.Content = Body;
            messageBox.IsSecondaryButtonEnabled = true;
            messageBox.SecondaryButtonText = MessagesRepository.Instance.Get("CommonOkButton");
            messageBox.CloseButtonText = MessagesRepository.Instance.Get("CommonCancelButton");

            return await messageBox.ShowDialogAsync();
        }

        /// <summary>
        /// Blocks the calling thread until the dialog closes. Secondary (the OK button) gives true;
        /// Close (Cancel) and any other result give false, so dismissing the dialog counts as
        /// declining.
        /// </summary>
        public static bool ShowUnsavedDataMessageBox()
        {
            var result = ShowMessageBox(MessagesRepository.Instance.Get("AlertsManager_UnsavedData.Title"), MessagesRepository.Instance.Get("AlertsManager_UnsavedData.Text")).GetAwaiter().GetResult();
            if (result == Wpf.Ui.Controls.MessageBoxResult.Primary)
            {
                return false;
            }
            else if (result == Wpf.Ui.Controls.MessageBoxResult.Secondary)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Uses the same mapping as ShowUnsavedDataMessageBox, with the removal title and text:
        /// true only when the user presses OK.
        /// </summary>
        public static bool ShowRemoveDataMessageBox()
        {
            var result = ShowMessageBox(MessagesRepository.Instance.Get("AlertsManager_RemovingData.Title"), MessagesRepository.Instance.Get("AlertsManager_RemovingData.Text")).GetAwaiter().GetResult();
            if (result == Wpf.Ui.Controls.MessageBoxResult.Primary)
            {
                return false;
            }
            else if (result == Wpf.Ui.Controls.MessageBoxResult.Secondary)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Every call reuses the one snackbar and overwrites its title, body, icon and appearance
        /// before showing it. ShowAsync is started without awaiting, so the method returns at once.
        /// </summary>
        public void ShowSnackbar(string Title, string Body = "", IconElement? iconElement = null, ControlAppearance controlAppearance = ControlAppearance.Secondary)
        {
            _basicSnackbar.Title = Title;
            _basicSnackbar.Content = Body;
            _basicSnackbar.Icon = iconElement;
            _basicSnackbar.Appearance = controlAppearance;
            _ = _basicSnackbar.ShowAsync();
        }
        #endregion Public Methods

        #region Private Methods

        private Snackbar CreateSnackbar()
        {
            // The snackbar hides itself after two seconds. Secondary is also the default
            // appearance that ShowSnackbar applies when none is passed.
            var snackbar = new Snackbar(new SnackbarPresenter())
            {
                Timeout = TimeSpan.FromSeconds(2),
                Appearance = ControlAppearance.Secondary
            };
            return snackbar;
        }
        #endregion Private Methods

        #region Private Fields

        private readonly Snackbar _basicSnackbar;
        #endregion Private Fields
    }
}
