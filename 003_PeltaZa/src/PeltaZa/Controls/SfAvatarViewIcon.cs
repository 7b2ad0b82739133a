/*
 * Lets a Syncfusion SfAvatarView stand wherever Wpf.Ui expects an IconElement, by returning the
 * avatar as the icon's child.
 */
using Syncfusion.Windows.Shared;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Wpf.Ui.Controls;


namespace PeltaZa.Controls {
    internal class SfAvatarViewIcon : IconElement {
        private SfAvatarView _frameworkElement;

        public SfAvatarViewIcon() {
            _frameworkElement = new SfAvatarView();

        }

        /// <summary>
        /// Joins the two names with a space so SfAvatarView can draw two-letter initials on a light
        /// blue background.
        /// </summary>
        public SfAvatarViewIcon(string name, string surname) : this() {
            _frameworkElement.AvatarName = name + " " + surname;
            _frameworkElement.InitialsType = AvatarInitialsType.DoubleCharacter;
            _frameworkElement.Background = Brushes.LightBlue;
        }

        protected override UIElement InitializeChildren() {
            return _frameworkElement;
        }
    }
}
