using PeltaZa.BL.Repository;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;

namespace PeltaZa.Controls {
    /// <summary>
    /// A simple panel with two buttons: BACK and NEXT.
    /// </summary>
    internal class BackNextButtonsPanel : UserControl {
        /// <summary>
        /// Creation of new instances of BackNextButtonsPanel class using default values for each
        /// property.
        /// </summary>
        public BackNextButtonsPanel() {
            Grid containingGrid = new();
            Content = containingGrid;
            StackPanel stPnl = new() {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                Margin = new Thickness(8),
            };

            // This right margin is the only spacing between the two buttons.
            _backButton = new Button() {
                Content = MessagesRepository.Instance.Get("CommonBackButton"),
                Margin = new Thickness(0, 0, 8, 0),
                MinWidth = 75,
            };

            _nextButton = new Button() {
                Content = MessagesRepository.Instance.Get("CommonNextButton"),
                MinWidth = 75,
            };

            // Source is this panel, so the buttons follow IsBackEnabled and IsNextEnabled whatever
            // DataContext they inherit; without it the path would be looked up on the DataContext.
            _backButton.SetBinding(IsEnabledProperty, new System.Windows.Data.Binding(nameof(IsBackEnabled)) { Source = this });
            _nextButton.SetBinding(IsEnabledProperty, new System.Windows.Data.Binding(nameof(IsNextEnabled)) { Source = this });

            // Both events pass the panel, not the button, as sender, along with EventArgs.Empty.
            // With no subscriber, a click does nothing.
            _backButton.Click += (s, e) => BackButtonClicked?.Invoke(this, EventArgs.Empty);
            _nextButton.Click += (s, e) => NextButtonClicked?.Invoke(this, EventArgs.Empty);

            // The adding order sets the left-to-right order, and the stack panel is right-aligned,
            // so NEXT sits at the right edge.
            stPnl.Children.Add(_backButton);
            stPnl.Children.Add(_nextButton);
            containingGrid.Children.Add(stPnl);
        }

        // Dependency properties
        public static readonly DependencyProperty IsBackEnabledProperty =
            DependencyProperty.Register(nameof(IsBackEnabled), typeof(bool),
                typeof(BackNextButtonsPanel), new PropertyMetadata(true, OnIsBackEnabledChanged));

        /// <summary>
        /// Both properties default to true, so both buttons start enabled until a caller sets them
        /// otherwise.
        /// </summary>
        public static readonly DependencyProperty IsNextEnabledProperty =
            DependencyProperty.Register(nameof(IsNextEnabled), typeof(bool),
                typeof(BackNextButtonsPanel), new PropertyMetadata(true, OnIsNextEnabledChanged));

        /// <summary>
        /// Public button control for BACK button. Made available in case user does not want to use
        /// default delegation/events and needs some custom support.
        /// </summary>
        public readonly Button _backButton;

        /// <summary>
        /// Public button control for NEXT button. Made available in case user does not want to use
        /// default delegation/events and needs some custom support.
        /// </summary>
        public readonly Button _nextButton;

        /// <summary>
        /// Gets or sets whether to enabled or disable BACK button.
        /// </summary>
        public bool IsBackEnabled {
            get => (bool)GetValue(IsBackEnabledProperty);
            set => SetValue(IsBackEnabledProperty, value);
        }

        /// <summary>
        /// Gets or sets whether to enabled or disable NEXT button.
        /// </summary>
        public bool IsNextEnabled {
            get => (bool)GetValue(IsNextEnabledProperty);
            set => SetValue(IsNextEnabledProperty, value);
        }

        /// <summary>
        /// Raised when BACK button is clicked.
        /// </summary>
        public event EventHandler? BackButtonClicked;

        /// <summary>
        /// Raised when NEXT button is clicked.
        /// </summary>
        public event EventHandler? NextButtonClicked;

        private static void OnIsBackEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }

        private static void OnIsNextEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { }
    }
}
