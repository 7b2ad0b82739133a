/*
 * Hosts one swappable content element under a 40-pixel header that shows a title and a close icon.
 * OpenPanel replaces whatever sits in row 1 and sets the title. ClosePanel only clears IsOpen and
 * raises OnPanelClosed, leaving the content in place. The header icon's left-click binding calls
 * ClosePanel, so the owner learns of a close through the event, whichever side started it.
 */
using System.Windows.Input;
using Wpf.Ui.Controls;
using System.Windows;
using UserControl = System.Windows.Controls.UserControl;

namespace PeltaZa.Controls.RightMenuPanel;

class RightMenuContentPanel : UserControl
{
  System.Windows.Controls.Grid _grid;
  Wpf.Ui.Controls.TextBlock _textBlockContentName;

  /// <summary>
  /// Raised with null event arguments; subscribers should not read them.
  /// </summary>
  public event EventHandler? OnPanelClosed;

  public bool IsOpen { get; private set; }

  public RightMenuContentPanel()
  {
    _grid = new();

    SetRowsAndColumns();
    CreateToolsRow();

    Content = _grid;
  }

  public void OpenPanel(UIElement uIElement, string contentName)
  {
    IsOpen = true;

    // Header elements are placed in row 0 explicitly, so any child in row 1 is the previous
    // content. At most one is removed, which keeps a single content element in that row.
    var existingChildren = _grid.Children
      .OfType<UIElement>()
      .Where(x => System.Windows.Controls.Grid.GetRow(x) == 1)
      .FirstOrDefault();

    if (existingChildren is not null)
      _grid.Children.Remove(existingChildren);

    _grid.Children.Add(uIElement);
    _textBlockContentName.Text = contentName;

    // The row is set after adding the element; until then it sits in row 0 by default, which does
    // not matter because layout runs later.
    System.Windows.Controls.Grid.SetRow(uIElement, 1);
  }

  public void ClosePanel()
  {
    IsOpen = false;
    // Closing does not remove the content, so reopening with a different element relies on
    // OpenPanel's removal step.
    OnPanelClosed?.Invoke(this, null);
  }

  private void SetRowsAndColumns()
  {
    var topRow = new System.Windows.Controls.RowDefinition()
    {
      Height = new System.Windows.GridLength(40, System.Windows.GridUnitType.Pixel)
    };
    var bottomRow = new System.Windows.Controls.RowDefinition()
    {
      Height = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star)
    };

    _grid.RowDefinitions.Add(topRow);
    _grid.RowDefinitions.Add(bottomRow);

    // Reset to left-to-right because the hosting RightMenuPanel grid is right-to-left, and the
    // header text would otherwise inherit that direction.
    _grid.FlowDirection = System.Windows.FlowDirection.LeftToRight;
  }

  private void CreateToolsRow()
  {
    var togglePanelIcon = new SymbolIcon(SymbolRegular.PanelLeftDismiss24, 14)
    {
      HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
    };
    var mouseBinding = new MouseBinding(new Wpf.Ui.Input.RelayCommand<object>(_ => ClosePanel()), new MouseGesture(MouseAction.LeftClick));

    togglePanelIcon.Margin = new System.Windows.Thickness(0, 0, 15, 0);
    togglePanelIcon.InputBindings.Add(mouseBinding);

    _grid.Children.Add(togglePanelIcon);
    System.Windows.Controls.Grid.SetRow(togglePanelIcon, 0);

    _textBlockContentName = new()
    {
      TextAlignment = System.Windows.TextAlignment.Left,
      VerticalAlignment = System.Windows.VerticalAlignment.Center,
      Margin = new System.Windows.Thickness(15, 0, 0, 0),
      FontSize = 14,
    };

    _grid.Children.Add(_textBlockContentName);
    System.Windows.Controls.Grid.SetRow(_textBlockContentName, 0);
    // The text block is added after the icon and would be drawn over it in the shared cell.
    // Raising the icon's z-index keeps it on top and clickable.
    System.Windows.Controls.Grid.SetZIndex(togglePanelIcon, 1);
  }
}
