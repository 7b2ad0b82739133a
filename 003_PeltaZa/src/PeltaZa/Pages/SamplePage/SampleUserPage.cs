/*
 * A test page with one button that pushes a fixed error-type entry, stamped with the current time,
 * into InfoMessagesManager. It gives a way to trigger the alert display by hand.
 */
using PeltaZa.BL.Enums;
using PeltaZa.Handlers.Alerts.InfoMessages;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PeltaZa.Pages.SamplePage;

internal class SampleUserPage : Page
{
    public SampleUserPage()
    {
        Wpf.Ui.Controls.Button btn1 = new() { Content = "Add Warning" };
        btn1.Click += Button_Click;

        StackPanel g = new();
        g.Children.Add(btn1);
        g.VerticalAlignment = VerticalAlignment.Center;
        g.HorizontalAlignment = HorizontalAlignment.Center;
        Content = g;

    }
    private void Button_Click(object sender, RoutedEventArgs e)
    {
        // Each click adds a new message with the same title and text; only the timestamp differs.
        InfoMessagesManager.AddMessage(new InfoMessageElement("title", "text", DateTime.Now, EnumInfoMessageType.Error));
    }
}
