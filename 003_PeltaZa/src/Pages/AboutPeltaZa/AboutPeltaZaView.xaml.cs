using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

using Wpf.Ui.Markdown.Controls;

using PeltaZa.Navigation.NavigationManagement;

namespace PeltaZa.Pages.AboutPeltaZa
{
    internal class AboutPeltaZaView : Page, INavigationPage
    {
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        private TextBlock _headerText;
        private MarkdownViewer _markdownViewer;

        /// <summary>
        /// BuildUi has to run first because it creates _headerText and _markdownViewer, and both
        /// loaders assign to those fields, including inside their catch blocks.
        /// </summary>
        public AboutPeltaZaView()
        {
            BuildUi();
            LoadHeaderFromAssembly();
            LoadReleaseNotesMarkdown();
        }

        private void BuildUi()
        {
            var root = new Grid();
            // Row 0 sizes itself to the header text, and row 1 takes all remaining height for the
            // release notes.
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            _headerText = new TextBlock
            {
                Margin = new Thickness(10, 10, 10, 6),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                FontWeight = FontWeights.Bold,
                TextWrapping = TextWrapping.Wrap
            };
            root.Children.Add(_headerText);
            Grid.SetRow(_headerText, 0);

            _markdownViewer = new MarkdownViewer
            {
                Margin = new Thickness(10),
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch
            };

            // Disabling horizontal scrolling limits the viewer to the viewport width, while
            // vertical scrolling appears only when the notes are taller than the page.
            var scroller = new ScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
                Content = _markdownViewer
            };
            root.Children.Add(scroller);
            Grid.SetRow(scroller, 1);

            Content = root;
        }

        private void LoadHeaderFromAssembly()
        {
            try
            {
                // GetEntryAssembly can return null when the process was not started from a managed
                // executable, so this falls back to the assembly containing this page.
                var asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                var product = asm.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "PeltaZa";
                var version = asm.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? string.Empty;
                var copyright = asm.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? string.Empty;
                var composed = string.IsNullOrWhiteSpace(version) ? product : $"{product} {version}";
                var composedWithCopyright = string.IsNullOrWhiteSpace(copyright) ? composed : composed + "\n" + copyright;
                _headerText.Text = composedWithCopyright.Trim();
            }
            catch
            {
                _headerText.Text = "About PeltaZa";
            }
        }

        private void LoadReleaseNotesMarkdown()
        {
            try
            {
                // TryReadReleaseNotes returns an empty string instead of throwing when no file is
                // found, so the fallback heading below appears only if reading, cleaning or
                // assigning throws.
                var md = TryReadReleaseNotes();
                md = CleanReleaseNotes(md);
                _markdownViewer.Markdown = md;
            }
            catch
            {
                _markdownViewer.Markdown = "#### Release notes not found";
            }
        }

        /// <summary>
        /// Tries three fixed candidate paths in order, then searches the base directory and up to
        /// five parent directories. It returns the text of the first ReleaseNotes.md found, or an
        /// empty string. An I/O error on one candidate only skips that candidate.
        /// </summary>
        private static string TryReadReleaseNotes()
        {
            var baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // Each candidate is normalized with GetFullPath, so the ".." segments resolve to plain
            // absolute paths before the existence check.
            var candidates = new[]
            {
                Path.Combine(baseDir, "ReleaseNotes.md"),
                Path.Combine(baseDir, @"..\..\..\ReleaseNotes.md"),
                Path.Combine(baseDir, @"..\..\..\..\JTManager\ReleaseNotes.md")
            }.Select(p => Path.GetFullPath(p)).ToArray();

            foreach (var path in candidates)
            {
                try
                {
                    if (!File.Exists(path))
                    {
                        continue;
                    }
                    return File.ReadAllText(path);
                }
                catch { }
            }

            try
            {
                DirectoryInfo di = new DirectoryInfo(baseDir);
                // With i running from 0 to 5, at most six directories are examined, and the loop
                // stops early at a drive root, where Parent is null.
                for (int i = 0; i < 6 && di != null; i++)
                {
                    var local = di.GetFiles("ReleaseNotes.md").FirstOrDefault();
                    if (local != null)
                    {
                        return File.ReadAllText(local.FullName);
                    }

                    di = di.Parent;
                }
            }
            catch { }

            return string.Empty;
        }

        private static string CleanReleaseNotes(string md)
        {
            // Null or empty input is returned unchanged, which keeps the Regex from being handed a
            // null string.
            if (string.IsNullOrEmpty(md))
            {
                return md;
            }
            var regex = new System.Text.RegularExpressions.Regex(@"\[\[\d+\]\]\(diffhunk://[^\)]*\)", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            md = regex.Replace(md, string.Empty);
            return md;
        }

        public void InitNavigation()
        {
            if (ConnectedNavigationRouteItem != null)
            {
                ConnectedNavigationRouteItem.Title = "About PeltaZa";
            }
        }

        public void NavigatedBack()
        {
            // no-op
        }

        /// <summary>
        /// Always returns true, so this page never cancels navigation away from it.
        /// </summary>
        public bool NavigatingAway(string destinationRoute)
        {
            return true;
        }
    }
}
