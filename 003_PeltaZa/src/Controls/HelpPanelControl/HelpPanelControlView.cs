using PeltaZa.BL.Repository;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Markdown.Controls;

namespace PeltaZa.Controls.HelpPanelControl
{
    /// <summary>
    /// Right menu panel that shows the help text of the element under the mouse
    /// (see FrameworkElementsUtils) or the basic help text after a navigation.
    /// </summary>
    internal class HelpPanelControlView : UserControl
    {
        private const string BasicHelpMessageKey = "HelpPanel_BasicHelpText";

        private static HelpPanelControlView? _current;
        private readonly MarkdownViewer _helpTextViewer;

        public HelpPanelControlView()
        {
            _helpTextViewer = new MarkdownViewer
            {
                Margin = new Thickness(10)
            };
            Content = _helpTextViewer;
            _current = this;
            SetBasicHelpText();
        }

        public static void SetBasicHelpText()
        {
            SetCurrentHelpText(MessagesRepository.Instance.Get(BasicHelpMessageKey));
        }

        public static void SetCurrentHelpText(string text)
        {
            if (_current == null)
            {
                return;
            }

            _current._helpTextViewer.Markdown = text;
        }
    }
}
