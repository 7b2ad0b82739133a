/*
 * Root area page that hosts its own frame navigation control. Each time it is loaded it registers
 * that frame and itself as current in GlobalNavigationManager and navigates to InitialPageUri,
 * which subclasses set in their constructors, so all global navigation then goes to the root
 * loaded last. With the empty default URI that navigation returns at once.
 */
using PeltaZa.Controls.FrameNavigation;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Navigation.NavigationUri;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace PeltaZa.Navigation.NavigationControllerPages
{
    internal class RootNavigationControllerBasePage : System.Windows.Controls.Page
    {


        private FrameNavigationControl _frameNavigationControl;

        public String InitialPageUri = "";

        public RootNavigationControllerBasePage()
        {
            _frameNavigationControl = new FrameNavigationControl();

            this.Content = _frameNavigationControl;
            this.Loaded += RootNavigationControllerBasePage_Loaded;
            this.SizeChanged += RootNavigationControllerBasePage_SizeChanged;

        }

        private void RootNavigationControllerBasePage_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the frame one pixel shorter than the page, clamped at 0 while the page has no
            // measured height yet.
            _frameNavigationControl.MaxHeight = Math.Max(0, this.ActualHeight - 1);
        }
        private void RootNavigationControllerBasePage_Loaded(object sender, RoutedEventArgs e)
        {


            GlobalNavigationManager.CurrentFrameNavigationControl = _frameNavigationControl;
            GlobalNavigationManager.CurrentRootNavigationControllerBasePage = this;
            GlobalNavigationManager.Navigate(InitialPageUri);
        }
    }
}
