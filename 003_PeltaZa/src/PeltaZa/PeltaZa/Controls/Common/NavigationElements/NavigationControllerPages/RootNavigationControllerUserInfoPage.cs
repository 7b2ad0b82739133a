/*
 * Root page for the user info area; on load the base class makes its frame current and opens
 * "/userpageview", mapped to this type by NavigationRootHelper.
 */
using System.Windows;
using System.Windows.Controls;
using PeltaZa.BL;
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using Wpf.Ui.Controls;

namespace PeltaZa.Navigation.NavigationControllerPages
{
    internal class RootNavigationControllerUserInfoPage: RootNavigationControllerBasePage
    {
        public RootNavigationControllerUserInfoPage()
        {
            InitialPageUri = "/userpageview";
        }
    }
}
