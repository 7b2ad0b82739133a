/*
 * Page whose only content is a WaiterBlockerPanelControl, centred both ways.
 */
using PeltaZa.Controls;
using System.Windows;
using System.Windows.Controls;

namespace PeltaZa.Pages.LoadingPage
{
    internal class LoadingPageView : Page
    {
        public LoadingPageView()
        {
            Content = new WaiterBlockerPanelControl()
            {
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };
        }
    }
}
