/*
 * Shows a modal window with one text box and OK/Cancel buttons, and hands back the typed text or
 * an empty string. PinInputController.ShowPinInputDialog builds the window, blocks in ShowDialog,
 * and reads ResultText only when the dialog result is true. The window builds its grid in code,
 * with the text box in a star row above a 50-pixel button row. OK stays disabled until the text
 * holds a non-whitespace character. OK stores the text and sets DialogResult to true, while Cancel
 * clears it and sets false. On close, the handlers attached during construction are detached.
 */
using Wpf.Ui.Controls;

namespace PeltaZa.Controls.PinInput;

static class PinInputController
{
  /// <summary>
  /// Because OK can only be pressed when the text is not blank, an empty return here means the
  /// dialog was cancelled or closed from the title bar, where ShowDialog does not yield true.
  /// </summary>
  public static string ShowPinInputDialog(string title = "Enter PIN")
  {
    var dialog = new PinInputWindow(title);
    var result = dialog.ShowDialog();
    if (result == true)
    {
      return dialog.ResultText;
    }
    return string.Empty;
  }
}


class PinInputWindow : FluentWindow
{
  public string ResultText { get; private set; } = string.Empty;
  readonly System.Windows.Controls.Grid _mainGrid = new System.Windows.Controls.Grid();
  TextBox _textBox;
  Button _okButton;
  Button _cancelButton;

  /// <summary>
  /// The layout must be built before Content is assigned, since _mainGrid is empty until
  /// BuildLayout fills its rows.
  /// </summary>
  public PinInputWindow(string title = "Enter PIN")
  {
    Title = title;
    Width = 360;
    Height = 180;
    ResizeMode = System.Windows.ResizeMode.NoResize;
    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;

    // Build layout
    BuildLayout();

    Content = _mainGrid;
    Closed += OnWindowClosed;
  }

  private void BuildLayout()
  {
    _mainGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition() { Height = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
    _mainGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition() { Height = new System.Windows.GridLength(50) });
    _mainGrid.Margin = new System.Windows.Thickness(12);

    _textBox = new()
    {
      VerticalAlignment = System.Windows.VerticalAlignment.Top,
      HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
      Height = 35
    };
    // Every edit re-evaluates whether OK may be pressed. With an empty box the button starts
    // disabled, as set below.
    _textBox.TextChanged += OnTextChanged;

    _mainGrid.Children.Add(_textBox);
    System.Windows.Controls.Grid.SetRow(_textBox, 0);

    var panel = new System.Windows.Controls.StackPanel()
    {
      Orientation = System.Windows.Controls.Orientation.Horizontal,
      HorizontalAlignment = System.Windows.HorizontalAlignment.Right
    };

    _okButton = new()
    {
      Content = "OK",
      Width = 90,
      Margin = new System.Windows.Thickness(8, 0, 0, 0),
      IsEnabled = false,
    };
    _okButton.Click += OnOkClick;

    _cancelButton = new()
    {
      Content = "Cancel",
      Width = 90
    };
    _cancelButton.Click += OnCancelClick;

    panel.Children.Add(_okButton);
    panel.Children.Add(_cancelButton);

    _mainGrid.Children.Add(panel);
    System.Windows.Controls.Grid.SetRow(panel, 1);
  }

  private void OnTextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
  {
    UpdateOkEnabled();
  }

  private void OnOkClick(object sender, System.Windows.RoutedEventArgs e)
  {
    // The null fallback keeps ResultText non-null, so callers can compare it to string.Empty
    // without a null check.
    ResultText = _textBox.Text ?? string.Empty;
    DialogResult = true;
    Close();
  }

  private void OnCancelClick(object sender, System.Windows.RoutedEventArgs e)
  {
    ResultText = string.Empty;
    DialogResult = false;
    Close();
  }

  /// <summary>
  /// Detaches every handler wired in the constructor and BuildLayout, including this one. Each step
  /// is guarded separately, so one failure does not stop the rest.
  /// </summary>
  private void OnWindowClosed(object? sender, EventArgs e)
  {
    // Cleanup event handlers
    try
    {
      if (_textBox != null)
        _textBox.TextChanged -= OnTextChanged;
    }
    catch { }

    try
    {
      if (_okButton != null)
        _okButton.Click -= OnOkClick;
    }
    catch { }

    try
    {
      if (_cancelButton != null)
        _cancelButton.Click -= OnCancelClick;
    }
    catch { }

    try
    {
      Closed -= OnWindowClosed;
    }
    catch { }
  }

  private void UpdateOkEnabled()
  {
    // Whitespace-only input such as "  " counts as empty, so the result returned through OK always
    // contains a visible character.
    _okButton.IsEnabled = !string.IsNullOrWhiteSpace(_textBox.Text);
  }
}
