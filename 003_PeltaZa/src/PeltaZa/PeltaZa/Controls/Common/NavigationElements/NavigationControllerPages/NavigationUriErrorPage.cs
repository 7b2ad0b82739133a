/*
 * Fallback page that shows a large, centred two-line message saying the requested URI could not be
 * opened.
 */
using Wpf.Ui.Controls;

namespace PeltaZa.Navigation.NavigationControllerPages
{
	internal class NavigationUriErrorPage : System.Windows.Controls.Page
	{
		internal NavigationUriErrorPage()
		{
			Content = new TextBlock
			{
				Text = "Uri Error\n(Can not open page)",
				VerticalAlignment = System.Windows.VerticalAlignment.Center,
				HorizontalAlignment= System.Windows.HorizontalAlignment.Center,
				FontSize=32,
				TextAlignment = System.Windows.TextAlignment.Center
			};

		}
	}
}
