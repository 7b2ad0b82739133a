/*
 * A small modal window that waits for a card scan delivered from outside through ApplyScanned,
 * possibly from another thread. ApplyScanned shows the scanned text, records it with a success
 * flag, and closes the dialog with DialogResult true. Cancel, the title-bar close and the Cancel
 * button all go through Cancel, which sets the flag false and closes with DialogResult false. All
 * visible texts come from MessagesRepository keys. The Closed handler detaches the handlers hooked
 * up in the constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;
using PeltaZa.BL.Repository;

namespace PeltaZa.Controls.CardReader
{
    internal class CardReaderScanWindow : FluentWindow
    {
        private readonly System.Windows.Controls.Grid _mainGrid;
        private readonly Wpf.Ui.Controls.TextBox _displayBox;
        private readonly ExtendedTitleBar _titleBar;
        private readonly Wpf.Ui.Controls.Button _btnCancel;

        /// <summary>
        /// This becomes true only inside ApplyScanned, and Cancel sets it back to false.
        /// </summary>
        public bool WasScannedSuccessfully { get; private set; } = false;

        /// <summary>
        /// Stays empty unless ApplyScanned ran, so callers should check WasScannedSuccessfully
        /// first.
        /// </summary>
        public string ScannedText { get; private set; } = string.Empty;

        public CardReaderScanWindow()
        {
            Title = MessagesRepository.Instance.Get("CardReaderScanWindow_Title");
            Width = 420;
            Height = 160;
            MinHeight = 160;
            ResizeMode = ResizeMode.NoResize;
            BorderThickness = new Thickness(0);
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Topmost = true;

            _mainGrid = new System.Windows.Controls.Grid();
            // The rows are a 30 px title bar, the prompt and display area taking the remaining
            // height, and a 42 px button strip.
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            _mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(42) });

            _titleBar = new ExtendedTitleBar();
            _titleBar.CloseClicked += OnTitleBarCloseClicked;
            _mainGrid.Children.Add(_titleBar);
            System.Windows.Controls.Grid.SetRow(_titleBar, 0);

            var middlePanel = new StackPanel
            {
                Margin = new Thickness(10, 8, 10, 0),
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                Orientation = Orientation.Vertical,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
            };

            var middleText = new Wpf.Ui.Controls.TextBlock
            {
                Text = MessagesRepository.Instance.Get("CardReaderScanWindow_WaitingForScan"),
                Margin = new Thickness(0, 0, 0, 15),
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
            };
            middlePanel.Children.Add(middleText);

            // The box is read-only, so its text comes only from ApplyScanned and not from typing.
            _displayBox = new Wpf.Ui.Controls.TextBox
            {
                Margin = new Thickness(0),
                Height = 80,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                IsReadOnly = true,
                Text = string.Empty,
                PlaceholderText = MessagesRepository.Instance.Get("CardReaderScanWindow_Placeholder"),
            };
            middlePanel.Children.Add(_displayBox);

            _mainGrid.Children.Add(middlePanel);
            System.Windows.Controls.Grid.SetRow(middlePanel, 1);

            var buttonsPanel = new StackPanel
            {
                Margin = new Thickness(10, 0, 10, 8),
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right
            };

            _btnCancel = new Wpf.Ui.Controls.Button
            {
                Content = MessagesRepository.Instance.Get("CommonCancelButton"),
                MinWidth = 72,
                Height = 30,
                IsCancel = true,
            };
            _btnCancel.Click += OnCancelClick;
            buttonsPanel.Children.Add(_btnCancel);

            _mainGrid.Children.Add(buttonsPanel);
            System.Windows.Controls.Grid.SetRow(buttonsPanel, 2);

            Closed += OnWindowClosed;

            Content = _mainGrid;
        }

        private void OnTitleBarCloseClicked(object sender, RoutedEventArgs e) => Cancel();

        private void OnCancelClick(object sender, RoutedEventArgs e) => Cancel();

        /// <summary>
        /// Detaches the constructor's handlers, including this one, each guarded so that one
        /// failure does not stop the rest.
        /// </summary>
        private void OnWindowClosed(object? sender, EventArgs e)
        {
            try { if (_titleBar != null) _titleBar.CloseClicked -= OnTitleBarCloseClicked; } catch { }
            try { if (_btnCancel != null) _btnCancel.Click -= OnCancelClick; } catch { }
            try { this.Closed -= OnWindowClosed; } catch { }
        }

        /// <summary>
        /// May be called from any thread. Dispatcher.Invoke runs the update on the window's thread
        /// and blocks the caller until the window has closed. Setting DialogResult requires the
        /// window to have been shown with ShowDialog.
        /// </summary>
        public void ApplyScanned(string data)
        {
            // Once the dispatcher is shutting down, the scan is dropped and no result or text is
            // stored.
            if (Dispatcher.HasShutdownStarted)
            {
                return;
            }

            Dispatcher.Invoke(() =>
            {
                ScannedText = data;
                _displayBox.Text = data;
                WasScannedSuccessfully = true;
                DialogResult = true;
                this.Close();
            });
        }

        /// <summary>
        /// DialogResult false makes the caller's ShowDialog return false, and ScannedText is left
        /// unchanged.
        /// </summary>
        private void Cancel()
        {
            WasScannedSuccessfully = false;
            DialogResult = false;
            this.Close();
        }
    }
}
