/*
 * Builds a scrollable page of card buttons, one per navigation route passed in, laid out left to
 * right in a wrapping panel. Clicking a card raises NavigationRouteButtonClicked with the card as
 * sender and that card's route, so subscribers decide where to go; the page itself does not
 * navigate. The parameterless constructor leaves the panel unset, so
 * CreateButtonFromNavigationRoute needs the route-list constructor to have run first.
 */
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.Controls.FrameNavigation;
using PeltaZa.UxUtils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace PeltaZa.Navigation.NavigationManagement
{
    internal class DashboardFrameNavigationControlPage: System.Windows.Controls.Page
    {
        /// <summary>
        /// Starts with an empty handler, so raising the event needs no null check even when nothing
        /// has subscribed.
        /// </summary>
        public event EventHandler<NavigationRoute> NavigationRouteButtonClicked = (a, b) => { return; };
        private List<NavigationRoute> _navigationRoutes;
        private WrapPanel _wrapPanel;
        internal DashboardFrameNavigationControlPage()
        {
            
        }
        internal DashboardFrameNavigationControlPage(List<NavigationRoute> navigationRoutes)
        {
            NavigationRouteButtonClicked = (a, b) => { return; };
            _wrapPanel = new WrapPanel
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(10)
            };

            _navigationRoutes = navigationRoutes;
            foreach (var route in navigationRoutes)
            {
                this.CreateButtonFromNavigationRoute(route);
            }

            ScrollViewer scrollViewer = new ScrollViewer();
            scrollViewer.Content = _wrapPanel;
            Content = scrollViewer;
        }

        internal void CreateButtonFromNavigationRoute(NavigationRoute navigationRoute)
        {

            var cardAction = new CardAction();
            cardAction.Click += (sender, _) =>
            {
                this.NavigationRouteButtonClicked(sender, navigationRoute);
            };
            cardAction.Content = navigationRoute.Title;
            cardAction.Margin = new Thickness(5);
            cardAction.Width = 320;
            cardAction.Height = 70;
            cardAction.HorizontalAlignment = HorizontalAlignment.Left;

            cardAction.Icon = navigationRoute.Icon;
            _wrapPanel.Children.Add(cardAction);
        }
    }
}
