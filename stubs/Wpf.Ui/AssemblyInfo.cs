// Stand-in for WPF-UI: its XAML namespace maps to the stand-in's controls and dictionaries.
using System.Windows.Markup;

[assembly: XmlnsPrefix("http://schemas.lepo.co/wpfui/2022/xaml", "ui")]
[assembly: XmlnsDefinition("http://schemas.lepo.co/wpfui/2022/xaml", "Wpf.Ui.Controls")]
[assembly: XmlnsDefinition("http://schemas.lepo.co/wpfui/2022/xaml", "Wpf.Ui.Markup")]
