/*
 * Shows a green checkmark when IsCheck is true and a red dismiss icon when it is false, rebuilding
 * its content whenever the value changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Wpf.Ui.Controls;

namespace PeltaZa.Resources.Shell.Settings.System;

internal class CheckCrossControll : UserControl
{
    #region Dependency Properties

    public static readonly DependencyProperty IsCheckProperty =
        DependencyProperty.Register(nameof(IsCheck), typeof(bool),
            typeof(CheckCrossControll),
            new PropertyMetadata(false, OnIsCheckChanged));

    public bool IsCheck
    {
        get => (bool)GetValue(IsCheckProperty);
        set => SetValue(IsCheckProperty, value);
    }

    #endregion Dependency Properties

    /// <summary>
    /// The change callback does not fire for the default value of false, so the constructor draws
    /// the initial dismiss icon itself.
    /// </summary>
    public CheckCrossControll()
    {
        ChangeSymbolIcon();
    }

    private static void OnIsCheckChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        CheckCrossControll control = (CheckCrossControll)d;
        control.ChangeSymbolIcon();
    }

    /// <summary>
    /// Each call replaces Content with a new Grid holding a single icon, so nothing from the
    /// previous state is kept.
    /// </summary>
    private void ChangeSymbolIcon()
    {
        if (IsCheck)
        {
            Grid grid = new();
            SymbolIcon symbolIcon = new(SymbolRegular.Checkmark24);
            symbolIcon.Foreground = Brushes.Green;
            grid.Children.Add(symbolIcon);
            Content = grid;
        }
        else
        {
            Grid grid = new();
            SymbolIcon symbolIcon = new(SymbolRegular.Dismiss24);
            symbolIcon.Foreground = Brushes.Red;
            grid.Children.Add(symbolIcon);
            Content = grid;
        }
    }
}
