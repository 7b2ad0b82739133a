// Stand-in for Syncfusion.SfGrid.WPF (Syncfusion.UI.Xaml.Controls.DataPager.SfDataPager): a row of first, previous,
// page-number, next and last buttons that moves between PageCount pages and asks for each page's items.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.UI.Xaml.Controls.DataPager;

public class PageIndexChangingEventArgs(int oldPageIndex, int newPageIndex) : EventArgs
{
    public int OldPageIndex { get; } = oldPageIndex;

    public int NewPageIndex { get; } = newPageIndex;

    public bool Cancel { get; set; }
}

public class OnDemandLoadingEventArgs(int startIndex, int pageSize) : EventArgs
{
    public int StartIndex { get; } = startIndex;

    public int PageSize { get; } = pageSize;
}

public class SfDataPager : UserControl
{
    private const int NumericButtonCount = 5;
    private readonly StackPanel _buttons = new() { Orientation = Orientation.Horizontal };
    private int _pageCount;
    private int _pageIndex;

    public SfDataPager()
    {
        Content = _buttons;
        ShowButtons();
    }

    /// <summary>
    /// Only the changing event is offered here; Syncfusion's pager also raises PageIndexChanged
    /// after the move.
    /// </summary>
    public event EventHandler<PageIndexChangingEventArgs> PageIndexChanging;

    public event EventHandler<OnDemandLoadingEventArgs> OnDemandLoading;

    public int PageSize { get; set; } = 10;

    /// <summary>Whether each page's items are asked for through OnDemandLoading.</summary>
    public bool UseOnDemandPaging { get; set; }

    public int PageCount
    {
        get => _pageCount;
        set
        {
            _pageCount = Math.Max(0, value);
            ShowButtons();
        }
    }

    /// <summary>The shown page, counted from 0.</summary>
    public int PageIndex
    {
        get => _pageIndex;
        set
        {
            _pageIndex = value;
            ShowButtons();
        }
    }

    /// <summary>Moves to the page unless a PageIndexChanging handler cancels, then asks for its items.</summary>
    private void MoveTo(int pageIndex)
    {
        pageIndex = Math.Clamp(pageIndex, 0, Math.Max(0, PageCount - 1));
        if (pageIndex == PageIndex)
        {
            return;
        }

        var changing = new PageIndexChangingEventArgs(PageIndex, pageIndex);
        PageIndexChanging?.Invoke(this, changing);
        if (changing.Cancel)
        {
            return;
        }

        PageIndex = pageIndex;
        // Loading is requested only after a button moves the page, never for the page shown at
        // first; Syncfusion's pager also raises OnDemandLoading for its first page.
        if (UseOnDemandPaging)
        {
            OnDemandLoading?.Invoke(this, new OnDemandLoadingEventArgs(pageIndex * PageSize, PageSize));
        }
    }

    private void ShowButtons()
    {
        _buttons.Children.Clear();
        var last = Math.Max(0, PageCount - 1);
        _buttons.Children.Add(PagerButton("\u23EE", 0, PageIndex > 0));
        _buttons.Children.Add(PagerButton("\u25C0", PageIndex - 1, PageIndex > 0));
        var first = Math.Clamp(PageIndex - (NumericButtonCount / 2), 0, Math.Max(0, PageCount - NumericButtonCount));
        for (var i = first; i < Math.Min(PageCount, first + NumericButtonCount); i++)
        {
            var button = PagerButton((i + 1).ToString(), i, true);
            button.FontWeight = i == PageIndex ? FontWeights.Bold : FontWeights.Normal;
            _buttons.Children.Add(button);
        }

        _buttons.Children.Add(PagerButton("\u25B6", PageIndex + 1, PageIndex < last));
        _buttons.Children.Add(PagerButton("\u23ED", last, PageIndex < last));
    }

    private Button PagerButton(string text, int pageIndex, bool enabled)
    {
        var button = new Button { Content = text, MinWidth = 32, Margin = new Thickness(2), IsEnabled = enabled };
        button.Click += (_, _) => MoveTo(pageIndex);
        return button;
    }
}
