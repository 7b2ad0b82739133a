/*
 * Shows a blocking connection-error message box with Retry and Exit choices and acts on the user's
 * answer. A None result shuts down the whole application. A Secondary result, from the Retry
 * button, raises RetryClicked with null event args. Any other result does nothing.
 */
using System;
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace PeltaZa.Controls.ApiConnectionErrorView
{
    internal class ApiConnectionErrorView : UserControl
    {
        public event EventHandler? RetryClicked;
        public void Show()
        {
            var messageBox = new MessageBox
            {
                Title       =    "Connection error",
                Content     =    "Error occured while connecting to server",

                IsSecondaryButtonEnabled = true,
                SecondaryButtonText = "Retry",
                CloseButtonText = "Exit"
            };

            var result = messageBox.ShowDialogAsync().GetAwaiter().GetResult();
            if (result == MessageBoxResult.None)
            {
                System.Windows.Application.Current.Shutdown();
                return;
            }

            if (result == MessageBoxResult.Secondary)
            {
                RetryClicked?.Invoke(this, null);
            }
        }
    }
}
