/*
 * Root page for the rent desk area; when it loads, the base class registers its frame as current
 * and navigates to "/rentdeskview", which NavigationRootHelper maps to this type.
 */
using System.Windows;
using System.Windows.Controls;
using PeltaZa.BL;
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.GroupsRightsPage;
using PeltaZa.Pages.SamplePage;
using Wpf.Ui.Controls;

namespace PeltaZa.Navigation.NavigationControllerPages
{
    internal class RootNavigationControllerRentDeskPage : RootNavigationControllerBasePage
    {
        public RootNavigationControllerRentDeskPage()
        {
            InitialPageUri = "/rentdeskview";
        }
    }
}
