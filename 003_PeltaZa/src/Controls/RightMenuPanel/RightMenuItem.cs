/*
 * A clickable menu tile made of an icon, plus an optional red dot badge whose visibility comes
 * from a caller-supplied binding. A left click on the border calls the owner callback set through
 * InitOwnerTrigger, so that method must be called before the first click. The owner then decides
 * the state through ActivateItem and DeactivateItem. An inactive tile gets a theme-dependent hover
 * background on mouse enter and goes transparent again on leave. An active tile keeps the
 * selection grey brush, which is re-read whenever the application theme changes.
 */
using System.Windows.Input;
using System.Windows.Media;
using PeltaZa.BL.Enums;
using PeltaZa.Handlers.Themes;
using Wpf.Ui.Appearance;
using Wpf.Ui.Controls;
using Wpf.Ui.Input;
using Border = System.Windows.Controls.Border;
using Grid = System.Windows.Controls.Grid;
using System.Windows;
using UserControl = System.Windows.Controls.UserControl;

namespace PeltaZa.Controls.RightMenuPanel;

class RightMenuItem : UserControl
{
  /// <summary>
  /// Default icon used when the constructor gets no icon. Each instance creates its own, so tiles
  /// never share a visual element.
  /// </summary>
  IconElement _icon = new SymbolIcon(SymbolRegular.BoardSplit20);
  Action<RightMenuItem> _clickedOwnerTrigger;
  /// <summary>
  /// Fixed hover colours: dark grey for the dark theme, near-white grey for the light one.
  /// </summary>
  Brush _darkHoverBackgroundBrush = new SolidColorBrush(Color.FromArgb(255, 45, 45, 45));
  Brush _lightHoverBackgroundBrush = new SolidColorBrush(Color.FromArgb(255, 241, 241, 241));
  System.Windows.Data.BindingBase? _badgeVisibilityBinding;
  Border _border;
  public UIElement mainContent { get; private set; }
  public bool IsActivated { get; private set; }
  public string contentName { get; private set; }

  public RightMenuItem(UIElement mainContent, string name, IconElement? icon = null, System.Windows.Data.BindingBase? badgeVisibilityBinding = null)
  {
    if (icon is not null)
      _icon = icon;

    if (badgeVisibilityBinding is not null)
      _badgeVisibilityBinding = badgeVisibilityBinding;

    contentName = name;
    IsActivated = false;
    _border = CreateBorder();
    Content = _border;

    MouseEnter += RightMenuItem_MouseEnter;
    MouseLeave += RightMenuItem_MouseLeave;

    this.mainContent = mainContent;
  }

  /// <summary>
  /// Hover colouring is skipped for the active tile so its selection brush stays visible. A theme
  /// that is neither Dark nor Light leaves the background unchanged.
  /// </summary>
  private void RightMenuItem_MouseEnter(object sender, MouseEventArgs e)
  {
    if (!IsActivated)
    {
      if (ThemeModeController.CurrentTheme == EnumTheme.Dark)
        _border.Background = _darkHoverBackgroundBrush;
      else if (ThemeModeController.CurrentTheme == EnumTheme.Light)
        _border.Background = _lightHoverBackgroundBrush;
    }
  }

  private void RightMenuItem_MouseLeave(object sender, MouseEventArgs e)
  {
    if (!IsActivated)
      _border.Background = System.Windows.Media.Brushes.Transparent;
  }

  public void InitOwnerTrigger(Action<RightMenuItem> action)
  {
    _clickedOwnerTrigger = action;
  }

  private Border CreateBorder()
  {
    Border border = new();

    border.Child = InfoBageGridCreate();

    border.Padding = new System.Windows.Thickness(10);
    border.CornerRadius = new System.Windows.CornerRadius(5);
    border.Margin = new System.Windows.Thickness(5);

    // ClickedAction reads _clickedOwnerTrigger when a click happens, not when the binding is
    // built, so the owner can register after construction.
    var mouseBinding = new MouseBinding(new RelayCommand<object>(ClickedAction()), new MouseGesture(MouseAction.LeftClick));
    border.InputBindings.Add(mouseBinding);

    // Subscribed from CreateBorder, which the constructor calls once, so each tile handles theme
    // changes exactly once.
    ApplicationThemeManager.Changed += ApplicationThemeManager_Changed;

    return border;
  }

  private Grid InfoBageGridCreate()
  {
    Grid grid = new()
    {
      HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
      VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
    };

    // Requires a "DotInfoBadgeStyle" entry in the application resources.
    var dotStyle = (Style)Application.Current.Resources["DotInfoBadgeStyle"];

    // Hidden by default, so without a binding the badge never appears.
    var infoBage = new InfoBadge()
    {
      Visibility = System.Windows.Visibility.Collapsed,
      Margin = new System.Windows.Thickness(0, -1, 8, 0),
      VerticalAlignment = System.Windows.VerticalAlignment.Top,
      Severity = InfoBadgeSeverity.Critical,
      Style = dotStyle
    };

    if (_badgeVisibilityBinding is not null)
      infoBage.SetBinding(System.Windows.UIElement.VisibilityProperty, _badgeVisibilityBinding);

    grid.Children.Add(_icon);
    grid.Children.Add(infoBage);

    return grid;
  }

  /// <summary>
  /// Only the active tile needs repainting here; inactive tiles pick their hover brush fresh on
  /// each mouse enter.
  /// </summary>
  private void ApplicationThemeManager_Changed(ApplicationTheme currentApplicationTheme, Color systemAccent)
  {
    if (IsActivated)
      _border.Background = ThemeModeController.GetCurrentThemeSelectionGrayBrush();
  }

  private Action<object> ClickedAction()
  {
    return new Action<object>(obj =>
    {
      _clickedOwnerTrigger(this);
    });
  }

  public void ActivateItem()
  {
    IsActivated = true;

    _border.Background = ThemeModeController.GetCurrentThemeSelectionGrayBrush();
  }

  public void DeactivateItem()
  {
    IsActivated = false;

    _border.Background = System.Windows.Media.Brushes.Transparent;
  }
}
