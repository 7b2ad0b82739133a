/*
 * Keeps a process-wide cache of created pages keyed by route path, each stored with the UTC
 * millisecond timestamp of when it was added. Adding a path that is already cached keeps the first
 * page and its time. RemoveAllAfterPage drops cached pages below a path when that navigation area
 * becomes invalid.
 */
using PeltaZa.Controls.FrameNavigation;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Wpf.Ui.Extensions;

namespace PeltaZa.Navigation.NavigationManagement
{
    internal static class HistoryManager
    {
        public const int TimeoutMilliseconds = 900000;
        public static Dictionary<string, KeyValuePair<Page, long>> TimedStorage = new Dictionary<string, KeyValuePair<Page, long>>();
        public static bool IsTimedStorageContainsPath(string path)
        {
            return TimedStorage.ContainsKey(path);
        }
        public static void AddPageToStorage(string routePath, Page page)
        {
            if (!IsTimedStorageContainsPath(routePath))
            {
                TimedStorage.Add(routePath, new KeyValuePair<Page, long>(page, DateTime.UtcNow.GetMillisTimestamp()));

            }
        }
        public static void RemoveAllAfterPage(string uri)
        {
            // remove items starting with uri path to clear invalidated nav area paths
            var prefix = uri.TrimEnd('/') + "/";
            var keysToRemove = new List<string>();
            foreach (var key in TimedStorage.Keys)
            {
                if (key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                {
                    keysToRemove.Add(key);
                }
            }
            // Keys are collected first because removing from a Dictionary while enumerating its
            // keys throws.
            foreach (var key in keysToRemove)
            {
                TimedStorage.Remove(key);
            }
        }

        public static void ClearAllHistory()
        {
            TimedStorage.Clear();
        }
    }
}
