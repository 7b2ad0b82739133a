/*
 * Builds a 30-unit-tall title bar whose wide left column is a drag area and whose two right
 * columns hold the maximize/restore and close buttons. A left press on the drag area followed by a
 * move of more than 2 units calls DragMove on the containing window. On Loaded it finds that
 * window and follows its Deactivated and StateChanged events to clear hover highlights and keep
 * the maximize icon in sync; the close button only raises CloseClicked. A 250 ms DispatcherTimer,
 * started by the first hover and left running until Dispose, clears highlights whose MouseLeave
 * was missed. Unloaded calls Dispose, which stops the timer and detaches the handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Wpf.Ui.Controls;

namespace PeltaZa.Controls
{
    internal class ExtendedTitleBar : UserControl, IDisposable
    {
        private Grid _root;
        private Border _closeButtonBorder;
        private IconElement _closeIcon;
        private Border _maximizeButtonBorder;
        private IconElement _maximizeIcon;
        /// <summary>
        /// In title-bar coordinates; recorded on a press in the drag area and compared with later
        /// positions.
        /// </summary>
        private Point _mouseDownPoint;
        /// <summary>
        /// True only between a press on the drag area and either the move that starts DragMove or
        /// the release.
        /// </summary>
        private bool _isDraggingAttempt;
        private DispatcherTimer _hoverMonitorTimer;
        /// <summary>
        /// Null until Loaded runs, and stays null when the bar is not inside a Window.
        /// </summary>
        private Window _ownerWindow;
        private bool _disposed;

        /// <summary>
        /// Starts with a no-op handler; the bar never closes the window itself.
        /// </summary>
        public event RoutedEventHandler CloseClicked = (a, b) => { };

        public ExtendedTitleBar()
        {
            this.Height = 30;
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            this.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            // Transparent rather than null backgrounds make the empty area hit-testable, so
            // presses there reach the drag handlers.
            this.Background = Brushes.Transparent;

            _root = new Grid
            {
                Background = Brushes.Transparent,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch
            };

            // The star column takes the leftover width and stays empty as the drag area; the two
            // auto columns size to the 46-unit buttons.
            _root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            _root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            _root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // Preview events on the root also fire for presses on the buttons, which is why the
            // down handler checks the event source.
            _root.PreviewMouseLeftButtonDown += RootOnPreviewMouseLeftButtonDown;
            _root.PreviewMouseMove += RootOnPreviewMouseMove;
            _root.PreviewMouseLeftButtonUp += RootOnPreviewMouseLeftButtonUp;

            _closeIcon = new SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Dismiss24, 20, false)
            {
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center
            };

            _closeButtonBorder = new Border
            {
                Width = 46,
                Height = 30,
                Background = Brushes.Transparent,
                Child = _closeIcon,
                Cursor = System.Windows.Input.Cursors.Hand
            };

            _closeButtonBorder.MouseEnter += CloseButtonBorder_MouseEnter;
            _closeButtonBorder.MouseLeave += CloseButtonBorder_MouseLeave;
            _closeButtonBorder.MouseLeftButtonUp += CloseButtonBorder_MouseLeftButtonUp;
            _closeButtonBorder.PreviewMouseLeftButtonDown += CloseButtonBorder_PreviewMouseLeftButtonDown;

            _maximizeIcon = CreateMaximizeIcon(isMaximized: false);

            _maximizeButtonBorder = new Border
            {
                Width = 46,
                Height = 30,
                Background = Brushes.Transparent,
                Child = _maximizeIcon,
                Cursor = System.Windows.Input.Cursors.Hand
            };

            _maximizeButtonBorder.MouseEnter += MaximizeButtonBorder_MouseEnter;
            _maximizeButtonBorder.MouseLeave += MaximizeButtonBorder_MouseLeave;
            _maximizeButtonBorder.MouseLeftButtonUp += MaximizeButtonBorder_MouseLeftButtonUp;
            _maximizeButtonBorder.PreviewMouseLeftButtonDown += MaximizeButtonBorder_PreviewMouseLeftButtonDown;

            // Polls hover state every 250 ms as a backstop for MouseLeave events that do not
            // arrive.
            _hoverMonitorTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(250) };
            _hoverMonitorTimer.Tick += HoverMonitorTimer_Tick;

            this.IsVisibleChanged += OnIsVisibleChanged;
            this.Unloaded += OnUnloaded;
            this.Loaded += ExtendedTitleBar_Loaded;

            _root.Children.Add(_maximizeButtonBorder);
            Grid.SetColumn(_maximizeButtonBorder, 1);

            _root.Children.Add(_closeButtonBorder);
            Grid.SetColumn(_closeButtonBorder, 2);

            this.Content = _root;
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A hidden bar gets no MouseLeave, so highlights are cleared here to keep them from
            // showing when it reappears.
            if (!this.IsVisible)
            {
                ResetHoverClose();
                ResetHoverMaximize();
            }
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            Dispose();
        }

        private IconElement CreateMaximizeIcon(bool isMaximized = false)
        {
            if (!isMaximized)
            {
                // Maximize glyph while the window is not maximized, restore glyph while it is.
                return new SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Maximize20, 17, false);
            }
            else
            {
                return new SymbolIcon(Wpf.Ui.Controls.SymbolRegular.MaximizeOff20, 17, false);
            }
        }

        private void ExtendedTitleBar_Loaded(object sender, RoutedEventArgs e)
        {
            _ownerWindow = Window.GetWindow(this);

            if (_ownerWindow != null)
            {
                // Loaded can be raised more than once, so each handler is removed before being
                // added to keep it attached once.
                _ownerWindow.Deactivated -= OwnerWindow_Deactivated;
                _ownerWindow.Deactivated += OwnerWindow_Deactivated;

                _ownerWindow.StateChanged -= OwnerWindow_StateChanged;
                _ownerWindow.StateChanged += OwnerWindow_StateChanged;

                UpdateMaximizeIcon();
            }
        }

        private void OwnerWindow_Deactivated(object sender, EventArgs e)
        {
            ResetHoverClose();
            ResetHoverMaximize();
        }

        private void OwnerWindow_StateChanged(object sender, EventArgs e)
        {
            ResetHoverClose();
            ResetHoverMaximize();
            // The window state can change without this button, so the icon is resynced on every
            // state change.
            UpdateMaximizeIcon();
        }

        private void HoverMonitorTimer_Tick(object sender, EventArgs e)
        {
            if (!IsMouseActuallyOverClose())
            {
                // Comparing with Brushes.Transparent skips resets for buttons already at rest;
                // hover brushes are new instances and never equal it.
                if (!Equals(_closeButtonBorder.Background, Brushes.Transparent))
                {
                    ResetHoverClose();
                }
            }

            if (!IsMouseActuallyOverMaximize())
            {
                if (!Equals(_maximizeButtonBorder.Background, Brushes.Transparent))
                {
                    ResetHoverMaximize();
                }
            }
        }

        private void UpdateMaximizeIcon()
        {
            try
            {
                // A null owner compares as not maximized, so the maximize glyph is shown. Building
                // a new icon and storing it in _maximizeIcon keeps the hover and press-source
                // checks pointing at the visible one; any exception leaves the previous icon in
                // place.
                bool isMaximized = _ownerWindow?.WindowState == WindowState.Maximized;

                _maximizeIcon = CreateMaximizeIcon(isMaximized);

                _maximizeButtonBorder.Child = _maximizeIcon;
            }
            catch
            {
            }
        }

        private void DetachOwnerWindowHandlers()
        {
            // Nothing to detach when Loaded never found a window.
            if (_ownerWindow == null)
            {
                return;
            }

            _ownerWindow.Deactivated -= OwnerWindow_Deactivated;
            _ownerWindow.StateChanged -= OwnerWindow_StateChanged;
        }

        public void Dispose()
        {
            // The flag makes a second call return at once.
            if (_disposed)
            {
                return;
            }

            _disposed = true;

            // Each detach step sits in its own try so that a failure in one does not skip the
            // rest.
            try
            {
                if (_hoverMonitorTimer != null)
                {
                    _hoverMonitorTimer.Stop();
                    _hoverMonitorTimer.Tick -= HoverMonitorTimer_Tick;
                }
            }
            catch { }

            try
            {
                if (_root != null)
                {
                    _root.PreviewMouseLeftButtonDown -= RootOnPreviewMouseLeftButtonDown;
                    _root.PreviewMouseMove -= RootOnPreviewMouseMove;
                    _root.PreviewMouseLeftButtonUp -= RootOnPreviewMouseLeftButtonUp;
                }
            }
            catch { }

            try
            {
                if (_closeButtonBorder != null)
                {
                    _closeButtonBorder.MouseEnter -= CloseButtonBorder_MouseEnter;
                    _closeButtonBorder.MouseLeave -= CloseButtonBorder_MouseLeave;
                    _closeButtonBorder.MouseLeftButtonUp -= CloseButtonBorder_MouseLeftButtonUp;
                    _closeButtonBorder.PreviewMouseLeftButtonDown -= CloseButtonBorder_PreviewMouseLeftButtonDown;
                }
            }
            catch { }

            try
            {
                if (_maximizeButtonBorder != null)
                {
                    _maximizeButtonBorder.MouseEnter -= MaximizeButtonBorder_MouseEnter;
                    _maximizeButtonBorder.MouseLeave -= MaximizeButtonBorder_MouseLeave;
                    _maximizeButtonBorder.MouseLeftButtonUp -= MaximizeButtonBorder_MouseLeftButtonUp;
                    _maximizeButtonBorder.PreviewMouseLeftButtonDown -= MaximizeButtonBorder_PreviewMouseLeftButtonDown;
                }
            }
            catch { }

            DetachOwnerWindowHandlers();

            try
            {
                this.IsVisibleChanged -= OnIsVisibleChanged;
                this.Unloaded -= OnUnloaded;
                this.Loaded -= ExtendedTitleBar_Loaded;
            }
            catch { }

            ResetHoverClose();
            ResetHoverMaximize();
        }

        private void CloseButtonBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            _closeButtonBorder.Background = new SolidColorBrush(Color.FromArgb(255, 200, 40, 40));

            // Starts the shared timer on the first hover of either button; it keeps running until
            // Dispose.
            if (!_hoverMonitorTimer.IsEnabled)
            {
                _hoverMonitorTimer.Start();
            }
        }

        private void CloseButtonBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            // Clears only when neither the border nor its icon reports the pointer; whatever this
            // check misses is caught by the timer.
            if (!IsMouseActuallyOverClose())
            {
                ResetHoverClose();
            }
        }

        private void CloseButtonBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ResetHoverClose();
            CloseClicked?.Invoke(this, new RoutedEventArgs());
        }

        private void CloseButtonBorder_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Tunneling runs the root's preview handler first; resetting here ensures a press on
            // the button never leaves a drag armed.
            _isDraggingAttempt = false;
        }

        private bool IsMouseActuallyOverClose()
        {
            return _closeButtonBorder.IsMouseOver || _closeIcon.IsMouseOver;
        }

        private void ResetHoverClose()
        {
            _closeButtonBorder.Background = Brushes.Transparent;
        }

        private void MaximizeButtonBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            _maximizeButtonBorder.Background = new SolidColorBrush(Color.FromArgb(60, 110, 110, 110));

            if (!_hoverMonitorTimer.IsEnabled)
            {
                _hoverMonitorTimer.Start();
            }
        }

        private void MaximizeButtonBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!IsMouseActuallyOverMaximize())
            {
                ResetHoverMaximize();
            }
        }

        private void MaximizeButtonBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (_ownerWindow != null)
                {
                    // Toggles between Maximized and Normal; a Minimized window becomes Maximized
                    // because only Maximized maps to Normal.
                    _ownerWindow.WindowState = _ownerWindow.WindowState == WindowState.Maximized
                        ? WindowState.Normal
                        : WindowState.Maximized;

                    UpdateMaximizeIcon();
                }
            }
            catch
            {
            }

            // Clears the highlight after every click, whether or not the toggle succeeded.
            ResetHoverMaximize();
        }

        private void MaximizeButtonBorder_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _isDraggingAttempt = false;
        }

        private bool IsMouseActuallyOverMaximize()
        {
            return _maximizeButtonBorder.IsMouseOver || _maximizeIcon.IsMouseOver;
        }

        private void ResetHoverMaximize()
        {
            _maximizeButtonBorder.Background = Brushes.Transparent;
        }

        private void RootOnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Presses on either button or its icon do not arm a drag, so button clicks never move
            // the window.
            if (e.Source == _closeButtonBorder || e.Source == _closeIcon || e.Source == _maximizeButtonBorder || e.Source == _maximizeIcon)
            {
                return;
            }

            _mouseDownPoint = e.GetPosition(this);
            _isDraggingAttempt = true;
        }

        private void RootOnPreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Requires the left button to still be held, so a missed release cannot start a drag
            // later.
            if (!_isDraggingAttempt || e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            var pos = e.GetPosition(this);

            // Example: a press at (10, 10) and a move to (13, 10) differ by 3 on X, which exceeds
            // 2 and starts DragMove; a move to (12, 11) does not.
            if (Math.Abs(pos.X - _mouseDownPoint.X) > 2 || Math.Abs(pos.Y - _mouseDownPoint.Y) > 2)
            {
                var window = Window.GetWindow(this);

                try
                {
                    // DragMove lets the window follow the pointer until the button is released;
                    // its exceptions are ignored, and the drag is disarmed either way.
                    window?.DragMove();
                }
                catch
                {
                }

                _isDraggingAttempt = false;
            }
        }

        private void RootOnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A release without enough movement disarms the drag, so a plain click on the empty
            // area does not move the window.
            _isDraggingAttempt = false;
        }
    }
}
