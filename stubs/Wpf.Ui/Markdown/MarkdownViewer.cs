// Stand-in for WPF-UI's Markdown package (Wpf.Ui.Markdown.Controls.MarkdownViewer): shows its Markdown text as a
// formatted document through Markdig.Wpf.
namespace Wpf.Ui.Markdown.Controls;

public class MarkdownViewer : Markdig.Wpf.MarkdownViewer
{
}
