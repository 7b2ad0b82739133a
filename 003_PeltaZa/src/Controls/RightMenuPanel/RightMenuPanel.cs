/*
 * Builds a collapsible side menu with a 45-pixel icon strip and a content area, and resizes a
 * column and a splitter owned by the caller's grid. Items registered through Additem report clicks
 * back to ItemClicked. Clicking an inactive item activates it, deactivates the others and opens
 * its content at the last remembered width. Clicking the active item closes the panel. A
 * value-change listener on the owner column records any width above the icon strip, so a width the
 * user drags to survives closing. Closing through the content panel's header icon arrives through
 * OnPanelClosed and takes the same close path.
 */
using System.ComponentModel;
using Wpf.Ui.Appearance;
using System.Windows;
using UserControl = System.Windows.Controls.UserControl;

namespace PeltaZa.Controls.RightMenuPanel;

class RightMenuPanel : UserControl
{
  System.Windows.Controls.Grid _mainGrid;
  List<RightMenuItem> _items;
  System.Windows.Controls.ColumnDefinition _columnOwner;
  System.Windows.Controls.GridSplitter _gridSplitter;
  System.Windows.Controls.Border _border;
  RightMenuContentPanel _rightMenuContentPanel;
  /// <summary>
  /// Last open width of the owner column. It starts at _startupWidth and is updated by the width
  /// listener.
  /// </summary>
  double _currentWidth;
  double _startupWidth = 275;
  double _gridSplitterWidth = 5;
  double _gridIconsPanelWidth = 45;

  System.Windows.Controls.StackPanel _listView;

  public RightMenuPanel(System.Windows.Controls.ColumnDefinition columnOwner, System.Windows.Controls.GridSplitter gridSplitter)
  {
    Wpf.Ui.Appearance.ApplicationThemeManager.Changed += ApplicationThemeManager_Changed;

    _currentWidth = _startupWidth;
    _mainGrid = new System.Windows.Controls.Grid();
    _items = new();
    _columnOwner = columnOwner;
    _gridSplitter = gridSplitter;

    SetColumnsAndRows();
    CreateMainFrame();
    RightMenuPanelContentCreate();
    // Starts collapsed, shrinking the owner column to the icon strip and hiding the splitter
    // before any item exists.
    ClosePanel();

    Content = _mainGrid;
  }

  private void RightMenuPanelContentCreate()
  {
    _rightMenuContentPanel = new();
    _rightMenuContentPanel.OnPanelClosed += RightMenuContentPanel_OnPanelClosed;
    _mainGrid.Children.Add(_rightMenuContentPanel);
    System.Windows.Controls.Grid.SetColumn(_rightMenuContentPanel, 1);
  }

  private void CreateMainFrame()
  {
    _border = new();
    _listView = ListViewIconsCreate();
    _border.Child = _listView;
    _border.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
    _border.CornerRadius = new System.Windows.CornerRadius(1);

    _mainGrid.Children.Add(_border);
    System.Windows.Controls.Grid.SetColumn(_border, 0);
  }

  private void ApplicationThemeManager_Changed(ApplicationTheme currentApplicationTheme, System.Windows.Media.Color systemAccent)
  {
    if (currentApplicationTheme == ApplicationTheme.Light)
      _border.BorderBrush = System.Windows.Media.Brushes.LightGray;
    else
      _border.BorderBrush = System.Windows.Media.Brushes.Black;
  }

  private void RightMenuContentPanel_OnPanelClosed(object? sender, EventArgs e)
  {
    ClosePanel();
  }

  private System.Windows.Controls.StackPanel ListViewIconsCreate()
  {
    _listView = new System.Windows.Controls.StackPanel();
    _listView.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
    _listView.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

    return _listView;
  }

  private void SetColumnsAndRows()
  {
    var leftColumn = new System.Windows.Controls.ColumnDefinition()
    {
      Width = new System.Windows.GridLength(_gridIconsPanelWidth, System.Windows.GridUnitType.Pixel)
    };
    var rightColumn = new System.Windows.Controls.ColumnDefinition()
    {
      Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star)
    };

    _mainGrid.ColumnDefinitions.Add(leftColumn);
    _mainGrid.ColumnDefinitions.Add(rightColumn);

    var topRow = new System.Windows.Controls.RowDefinition();

    _mainGrid.RowDefinitions.Add(topRow);

    // Right-to-left puts column 0, the icon strip, on the outer right edge with the content to its
    // left.
    _mainGrid.FlowDirection = System.Windows.FlowDirection.RightToLeft;

    DependencyPropertyDescriptor
      .FromProperty(System.Windows.Controls.ColumnDefinition.WidthProperty, typeof(System.Windows.Controls.ColumnDefinition))
      .AddValueChanged(_columnOwner, (s, e) =>
      {
        // Widths of 45 or less are ignored, so collapsing does not overwrite the remembered value.
        // For example, dragging to 400 and then closing to 45 still reopens at 400.
        if (_columnOwner.Width.Value > _gridIconsPanelWidth)
          _currentWidth = _columnOwner.Width.Value;
      });
  }

  /// <summary>
  /// Items appear top to bottom in the order they are added.
  /// </summary>
  public void Additem(RightMenuItem menuItem)
  {
    menuItem.InitOwnerTrigger(ItemClicked);
    _listView.Children.Add(menuItem);
    _items.Add(menuItem);
  }

  private void ItemClicked(RightMenuItem item)
  {
    var activeItem = _items.Where(x => x.IsActivated == true).FirstOrDefault();

    // This branch toggles the already active item off. If A is active, clicking A closes the
    // panel, while clicking B activates B, deactivates A and swaps the content.
    if (activeItem is not null && activeItem == item)
    {
      ClosePanel();

      foreach (var menuItem in _items)
        menuItem.DeactivateItem();
    }
    else
    {
      item.ActivateItem();

      foreach (var menuItem in _items)
      {
        if (menuItem != item)
          menuItem.DeactivateItem();
      }

      OpenPanel(item.mainContent, item.contentName);
    }
  }

  private void OpenPanel(UIElement uiElement, string contentName)
  {
    _border.BorderThickness = new System.Windows.Thickness(0, 0, 0, 0);

    _rightMenuContentPanel.OpenPanel(uiElement, contentName);
    // Restores the remembered width. The bounds below then keep user resizing between 275 and 800
    // pixels while open.
    _columnOwner.Width = new System.Windows.GridLength(_currentWidth, System.Windows.GridUnitType.Pixel);

    _gridSplitter.Width = _gridSplitterWidth;
    _columnOwner.MinWidth = _startupWidth;
    _columnOwner.MaxWidth = 800;
  }

  private void ClosePanel()
  {
    _border.BorderThickness = new System.Windows.Thickness(0, 0, 0, 0);

    // A zero-width splitter cannot be grabbed, so the collapsed strip cannot be resized.
    _gridSplitter.Width = 0;
    _columnOwner.MinWidth = _gridIconsPanelWidth;
    _columnOwner.Width = new System.Windows.GridLength(_gridIconsPanelWidth, System.Windows.GridUnitType.Pixel);

    foreach (var item in _items)
      item.DeactivateItem();
  }
}
