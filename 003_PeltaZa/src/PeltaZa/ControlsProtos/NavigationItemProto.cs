using System.Windows;
using Wpf.Ui.Controls;

namespace PeltaZa.ControlsProtos {
    /// <summary>
    /// Represents a UI navigation list item that can switch between pages or views.
    /// </summary>
    internal class NavigationItemProto(string title, Type pageToNavigate,
        bool isFooter = false, IconElement? iconElement = null) : FrameworkElement {
        /// <summary>
        /// Gets or sets the title of the <see cref="NavigationViewItem"/>.
        /// </summary>
        public string Title { get; set; } = title;

        /// <summary>
        /// Gets or sets the type of the page to navigate to when the navigation item is selected.
        /// </summary>
        public Type PageTypeToNavigate { get; set; } = pageToNavigate;

        /// <summary>
        /// Gets or sets the icon to display.
        /// </summary>
        public IconElement? Icon { get; set; } = iconElement;

        /// <summary>
        /// Gets or sets whether the navigation item is a footer item.
        /// </summary>
        public bool IsFooter { get; set; } = isFooter;

        /// <summary>
        /// Gets or sets whether the navigation item is a simple button (does not have any child).
        /// </summary>
        public bool IsButton { get; set; }
    }
}
