/*
 * Maps each root page's InitialPageUri to its type, ignoring case, so a URI's first segment can be
 * traced back to its root area. The map is built once, on the first lookup, by scanning every
 * non-dynamic assembly loaded at that moment for concrete RootNavigationControllerBasePage types
 * and creating an instance of each just to read its URI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PeltaZa.Navigation.NavigationControllerPages;

namespace PeltaZa.Navigation.NavigationManagement
{
    internal static class NavigationRootHelper
    {
        private static readonly object _sync = new();
        private static Dictionary<string, Type> _initialUriToRootType;

        private static void EnsureCache()
        {
            if (_initialUriToRootType != null) return;
            lock (_sync)
            {
                // Second test under the lock stops a thread that waited for it from rebuilding the
                // map.
                if (_initialUriToRootType != null) return;
                _initialUriToRootType = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                try
                {
                    var types = AppDomain.CurrentDomain.GetAssemblies()
                        .Where(a => !a.IsDynamic)
                        .SelectMany(a => { try { return a.GetTypes(); } catch { return Array.Empty<Type>(); } })
                        .Where(t => !t.IsAbstract && typeof(RootNavigationControllerBasePage).IsAssignableFrom(t));
                    foreach (var t in types)
                    {
                        try
                        {
                            var uri = (Activator.CreateInstance(t) as RootNavigationControllerBasePage)?.InitialPageUri ?? string.Empty;
                            // Blank URIs are skipped, and when two types share a URI the first one
                            // found keeps it.
                            if (!string.IsNullOrWhiteSpace(uri) && !_initialUriToRootType.ContainsKey(uri))
                                _initialUriToRootType.Add(uri, t);
                        }
                        catch { }
                    }
                }
                catch { }
            }
        }

        public static Type GetRootTypeByInitialPageUri(string initialPageUri)
        {
            if (string.IsNullOrWhiteSpace(initialPageUri)) return null;
            EnsureCache();
            _initialUriToRootType.TryGetValue(initialPageUri, out var t);
            return t;
        }
    }
}
