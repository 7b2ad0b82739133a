/*
 * A modal window that lists the users of the employee group from global settings and lets the user
 * pick one. The rows are loaded asynchronously once the window is Loaded. A choice is confirmed by
 * OK, Enter or a double click, and it is cancelled by Escape, Cancel or the title-bar close.
 * Confirming stores ResultUserId and sets DialogResult true. Cancelling clears the id and sets
 * DialogResult false. AssignUserModalController reads ResultUserId after ShowDialog returns, and
 * the Closed handler unhooks every event and disposes the search grid.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.DTO.UserGroups;
using PeltaZa.BL.Grpc.UserGroups;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.SearchGridControl.View;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.UI.Xaml.Grid;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Wpf.Ui.Controls;
namespace PeltaZa.Controls.AssignUserModal
{
    internal class AssignUserModalWindow : FluentWindow
    {
        private readonly System.Windows.Controls.Grid _mainGrid;
        private readonly Wpf.Ui.Controls.Button _okButton;
        private readonly Wpf.Ui.Controls.Button _cancelButton;

        /// <summary>
        /// The grid is built without auto search and with its menu and search box hidden. It is put
        /// into single selection, so the first selected item is the only one.
        /// </summary>
        private readonly SearchGridControl<UxUserByUsername> _searchGrid;
        private readonly ExtendedTitleBar _titleBar;

        /// <summary>
        /// Holds the picked UserId after a confirm and null after a cancel. The controller reads it
        /// only when ShowDialog returned true.
        /// </summary>
        public int? ResultUserId { get; private set; }

        public AssignUserModalWindow()
        {
            Title = "Assign User";
            Width = 640;
            Height = 480;
            MinWidth = 520;
            MinHeight = 360;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;
            Topmost = true;

            // PreviewKeyDown tunnels from the window down, so Enter and Escape are caught before
            // the grid sees them. Marking them Handled keeps the grid from acting on them too.
            PreviewKeyDown += OnPreviewKeyDown;

            _mainGrid = new System.Windows.Controls.Grid();
            // The rows are a 30 px title bar, the grid taking the remaining height, and a 42 px
            // button strip.
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(42) });

            _titleBar = new ExtendedTitleBar();
            _titleBar.CloseClicked += OnTitleBarCloseClicked;
            _mainGrid.Children.Add(_titleBar);
            System.Windows.Controls.Grid.SetRow(_titleBar, 0);

            // CENTER: grid control
            _searchGrid = new SearchGridControl<UxUserByUsername>(isAutoSearch: false, EnumPages.None);

            _searchGrid.HideMenu();
            _searchGrid.HideSearch();
            _searchGrid.SetSelectionMode(GridSelectionMode.Single);
            _searchGrid.SelectedItemsArrayChanged += OnSelectedItemsChanged;
            _searchGrid.SelectedItemDoubleClicked += OnSelectedItemDoubleClicked;

            _mainGrid.Children.Add(_searchGrid);
            System.Windows.Controls.Grid.SetRow(_searchGrid, 1);

            // BOTTOM: buttons
            var buttonsPanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                Margin = new Thickness(10, 0, 10, 8)
            };

            // OK starts disabled and is enabled by UpdateOkEnabled only while a user row is
            // selected.
            _okButton = new Wpf.Ui.Controls.Button
            {
                Content = "OK",
                Margin = new Thickness(0, 0, 8, 0),
                MinWidth = 72,
                Height = 30,
                IsEnabled = false
            };
            _okButton.Click += OnOkClick;

            _cancelButton = new Wpf.Ui.Controls.Button
            {
                Content = "Cancel",
                MinWidth = 72,
                Height = 30,
                IsCancel = true
            };
            _cancelButton.Click += OnCancelClick;

            buttonsPanel.Children.Add(_okButton);
            buttonsPanel.Children.Add(_cancelButton);

            _mainGrid.Children.Add(buttonsPanel);
            System.Windows.Controls.Grid.SetRow(buttonsPanel, 2);

            Content = _mainGrid;
            Loaded += OnWindowLoaded;
            Closed += OnWindowClosed;
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms only when a user is selected, because TryConfirm returns without
            // closing otherwise.
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                TryConfirm();
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Cancel();
            }
        }

        private void OnTitleBarCloseClicked(object sender, RoutedEventArgs e) => Cancel();

        private void OnSelectedItemsChanged(object? sender, ObservableCollection<object> e)
        {
            // Single selection: enable OK when an item is selected.
            UpdateOkEnabled();
        }

        private void OnSelectedItemDoubleClicked(object? sender, object obj)
        {
            // Double click confirm for faster usage.
            try
            {
                // The double-clicked row is used directly when its UserId is positive. Otherwise,
                // or if anything throws, the code falls back to TryConfirm with the current
                // selection.
                if (obj is UxUserByUsername user && user.UserId > 0)
                {
                    ResultUserId = user.UserId;
                    DialogResult = true;
                    Close();
                    return;
                }
            }
            catch
            {
            }

            TryConfirm();
        }

        private void OnOkClick(object sender, RoutedEventArgs e) => TryConfirm();

        private void OnCancelClick(object sender, RoutedEventArgs e) => Cancel();

        /// <summary>
        /// This is an async void handler, so its own try/catch is what keeps load failures from
        /// escaping.
        /// </summary>
        private async void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var groupId = GlobalSettingsRepository.Instance.EmployeeGroupId;
                // A group id of zero or less shows an empty grid and makes no service call.
                if (groupId <= 0)
                {
                    _searchGrid.Update(new List<UxUserByUsername>());
                    UpdateOkEnabled();
                    return;
                }

                var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetUsersInGroupRequestService>();
                // Only page 1 with a page size of 1000 is requested, so at most the first 1000
                // users of the group are listed.
                var req = new UxUsersInGroupRequest
                {
                    UserGroupId = groupId,
                    PageRequest = new UxPageRequest { Page = 1, PageSize = 1000 }
                };


                // ConfigureAwait(true) resumes on the UI thread, which the grid update below
                // needs.
                var response = await svc.CallApiHubAsync<UxUsersInGroupResponse, UxUsersInGroupRequest>(req).ConfigureAwait(true);
                // A null response or a null Users collection both result in an empty list.
                var users = response?.Users?.ToList() ?? new List<UxUserByUsername>();
                _searchGrid.Update(users);
            }
            catch
            {
                // Any failure leaves the grid empty instead of showing an error.
                _searchGrid.Update(new List<UxUserByUsername>());
            }

            // The rows have just been replaced, so the OK state is recomputed.
            UpdateOkEnabled();
        }

        /// <summary>
        /// Each handler and the grid disposal sit in their own try, so one failure does not skip
        /// the rest of the cleanup.
        /// </summary>
        private void OnWindowClosed(object? sender, EventArgs e)
        {
            try { PreviewKeyDown -= OnPreviewKeyDown; } catch { }

            try { if (_titleBar != null) _titleBar.CloseClicked -= OnTitleBarCloseClicked; } catch { }

            try
            {
                if (_searchGrid != null)
                {
                    _searchGrid.SelectedItemsArrayChanged -= OnSelectedItemsChanged;
                    _searchGrid.SelectedItemDoubleClicked -= OnSelectedItemDoubleClicked;
                    try { _searchGrid.Dispose(); } catch { }
                }
            }
            catch { }

            try { if (_okButton != null) _okButton.Click -= OnOkClick; } catch { }
            try { if (_cancelButton != null) _cancelButton.Click -= OnCancelClick; } catch { }
            try { Loaded -= OnWindowLoaded; Closed -= OnWindowClosed; } catch { }
        }

        private void UpdateOkEnabled()
        {
            try
            {
                // OK is enabled when the first selected item is a UxUserByUsername. A null list, a
                // non-user item or an exception leaves it disabled.
                var selected = _searchGrid.SelectedItemsList?.OfType<UxUserByUsername>().FirstOrDefault();
                _okButton.IsEnabled = selected != null;
            }
            catch
            {
                _okButton.IsEnabled = false;
            }
        }

        private void TryConfirm()
        {
            // The first selected user's UserId is taken as is. Unlike the double-click path, there
            // is no positive-id check here.
            var selected = _searchGrid.SelectedItemsList?.OfType<UxUserByUsername>().FirstOrDefault();
            if (selected == null)
            {
                return;
            }

            ResultUserId = selected.UserId;
            DialogResult = true;
            Close();
        }

        private void Cancel()
        {
            // Clearing the id makes the controller return null. Setting DialogResult assumes the
            // window was opened with ShowDialog, which the controller does.
            ResultUserId = null;
            DialogResult = false;
            Close();
        }
    }
}
