/*
 * Opens the assign-user dialog modally and returns the picked user's id, or null unless confirmed.
 */
using System.Windows;

namespace PeltaZa.Controls.AssignUserModal
{
    internal static class AssignUserModalController
    {
        public static int? Show()
        {
            var window = new AssignUserModalWindow();
            bool? result = window.ShowDialog();
            return result == true ? window.ResultUserId : null;
        }
    }
}
