// Stand-in for WPF-UI (Wpf.Ui.Controls.NavigationView and its items): a left pane listing the menu and footer items
// beside a frame that shows the page navigated to.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Wpf.Ui.Controls;

public enum NavigationViewBackButtonVisible
{
    Collapsed,
    Visible,
    Auto,
}

public class NavigatingCancelEventArgs : RoutedEventArgs
{
    public object Page { get; init; }

    public bool Cancel { get; set; }
}

public class NavigatedEventArgs : RoutedEventArgs
{
    public object Page { get; init; }
}

/// <summary>
/// Clicking an item does nothing in this stub, because no click handler is attached. TargetPageType
/// only marks the item active when Navigate reaches that type. In WPF-UI, clicking an item
/// navigates to its TargetPageType.
/// </summary>
public class NavigationViewItem : System.Windows.Controls.Button
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(IconElement), typeof(NavigationViewItem), new PropertyMetadata(null));

    public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
        nameof(IsActive), typeof(bool), typeof(NavigationViewItem),
        new PropertyMetadata(false, (d, e) => Appearances.Paint((NavigationViewItem)d, (bool)e.NewValue ? ControlAppearance.Primary : ControlAppearance.Transparent)));

    public NavigationViewItem()
    {
        HorizontalContentAlignment = HorizontalAlignment.Left;
        HorizontalAlignment = HorizontalAlignment.Stretch;
        BorderThickness = new Thickness(0);
        Margin = new Thickness(4, 2, 4, 2);
        Padding = new Thickness(8);
        Appearances.Paint(this, ControlAppearance.Transparent);
        ContentTemplate = Appearances.IconBeforeContent(typeof(NavigationViewItem));
    }

    public IconElement Icon
    {
        get => (IconElement)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public Type TargetPageType { get; set; }

    public bool IsActive
    {
        get => (bool)GetValue(IsActiveProperty);
        set => SetValue(IsActiveProperty, value);
    }

    /// <summary>Child items; this stand-in shows only the top level.</summary>
    public IList MenuItems { get; } = new List<object>();
}

public class NavigationView : UserControl
{
    public static readonly DependencyProperty MenuItemsSourceProperty = DependencyProperty.Register(
        nameof(MenuItemsSource), typeof(object), typeof(NavigationView),
        new PropertyMetadata(null, (d, e) => ((NavigationView)d)._menu.ItemsSource = e.NewValue as IEnumerable));

    public static readonly DependencyProperty FooterMenuItemsSourceProperty = DependencyProperty.Register(
        nameof(FooterMenuItemsSource), typeof(object), typeof(NavigationView),
        new PropertyMetadata(null, (d, e) => ((NavigationView)d)._footer.ItemsSource = e.NewValue as IEnumerable));

    public static readonly DependencyProperty IsPaneOpenProperty = DependencyProperty.Register(
        nameof(IsPaneOpen), typeof(bool), typeof(NavigationView),
        new PropertyMetadata(true, (d, e) => ((NavigationView)d)._pane.Width = (bool)e.NewValue ? 250 : 48));

    public static readonly DependencyProperty IsBackButtonVisibleProperty = DependencyProperty.Register(
        nameof(IsBackButtonVisible), typeof(NavigationViewBackButtonVisible), typeof(NavigationView),
        new PropertyMetadata(NavigationViewBackButtonVisible.Auto, (d, _) => ((NavigationView)d).ShowBackButton()));

    private readonly ItemsControl _menu = new();
    private readonly ItemsControl _footer = new();
    private readonly DockPanel _pane = new() { Width = 250 };
    private readonly Button _back = new() { Icon = new SymbolIcon(SymbolRegular.ArrowLeft24, 16), Appearance = ControlAppearance.Transparent, BorderThickness = new Thickness(0) };
    private readonly Frame _frame = new() { NavigationUIVisibility = NavigationUIVisibility.Hidden, Focusable = false };
    private readonly Stack<Type> _history = new();
    private Type _current;

    public NavigationView()
    {
        var toggle = new Button { Icon = new SymbolIcon(SymbolRegular.Navigation24, 16), Appearance = ControlAppearance.Transparent, BorderThickness = new Thickness(0) };
        toggle.Click += (_, _) => IsPaneOpen = !IsPaneOpen;
        _back.Click += (_, _) =>
        {
            if (_history.Count > 0 && Navigate(_history.Peek()))
            {
                _history.Pop();
                _history.Pop();
            }
        };
        var top = new StackPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(4) };
        top.Children.Add(_back);
        top.Children.Add(toggle);
        DockPanel.SetDock(top, Dock.Top);
        DockPanel.SetDock(_footer, Dock.Bottom);
        _pane.Children.Add(top);
        _pane.Children.Add(_footer);
        _pane.Children.Add(new ScrollViewer { Content = _menu, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });

        // Pages are not kept in the frame's journal: this view keeps its own history of page types.
        _frame.Navigated += (_, _) =>
        {
            while (_frame.CanGoBack)
            {
                _frame.RemoveBackEntry();
            }
        };

        var layout = new DockPanel();
        DockPanel.SetDock(_pane, Dock.Left);
        layout.Children.Add(_pane);
        layout.Children.Add(_frame);
        Content = layout;
        ShowBackButton();
    }

    public event TypedEventHandler<NavigationView, NavigatingCancelEventArgs> Navigating;

    public event TypedEventHandler<NavigationView, NavigatedEventArgs> Navigated;

    public object MenuItemsSource
    {
        get => GetValue(MenuItemsSourceProperty);
        set => SetValue(MenuItemsSourceProperty, value);
    }

    public object FooterMenuItemsSource
    {
        get => GetValue(FooterMenuItemsSourceProperty);
        set => SetValue(FooterMenuItemsSourceProperty, value);
    }

    public IList MenuItems => _menu.Items;

    public IList FooterMenuItems => _footer.Items;

    public bool IsPaneOpen
    {
        get => (bool)GetValue(IsPaneOpenProperty);
        set => SetValue(IsPaneOpenProperty, value);
    }

    public NavigationViewBackButtonVisible IsBackButtonVisible
    {
        get => (NavigationViewBackButtonVisible)GetValue(IsBackButtonVisibleProperty);
        set => SetValue(IsBackButtonVisibleProperty, value);
    }

    /// <summary>
    /// Makes a page of the given type, asks the Navigating handlers, shows it and marks the item that targets it.
    /// </summary>
    public bool Navigate(Type pageType, object dataContext = null)
    {
        if (pageType == null)
        {
            return false;
        }

        var page = Activator.CreateInstance(pageType);
        var navigating = new NavigatingCancelEventArgs { Page = page };
        Navigating?.Invoke(this, navigating);
        if (navigating.Cancel)
        {
            return false;
        }

        if (dataContext != null && page is FrameworkElement element)
        {
            element.DataContext = dataContext;
        }

        _frame.Navigate(page);
        if (_current != null)
        {
            _history.Push(_current);
        }

        _current = pageType;
        foreach (var item in MenuItems.OfType<NavigationViewItem>().Concat(FooterMenuItems.OfType<NavigationViewItem>()))
        {
            item.IsActive = item.TargetPageType == pageType;
        }

        ShowBackButton();
        Navigated?.Invoke(this, new NavigatedEventArgs { Page = page });
        return true;
    }

    private void ShowBackButton()
    {
        _back.Visibility = IsBackButtonVisible == NavigationViewBackButtonVisible.Visible
            || (IsBackButtonVisible == NavigationViewBackButtonVisible.Auto && _history.Count > 0)
            ? Visibility.Visible : Visibility.Collapsed;
    }
}
