/*
 * Hands one pattern from Set to the next Consume, which takes it at most once; both lock one
 * object.
 */
namespace PeltaZa.Navigation.NavigationManagement
{
    internal static class CardScanNavigateHelper
    {
        private static readonly object _sync = new object();
        private static string? _pending;

        public static void Set(string pattern)
        {
            // Blank input keeps any earlier pattern, and a later valid Set overwrites one not yet
            // consumed.
            if (string.IsNullOrWhiteSpace(pattern))
            {
                return;
            }

            lock (_sync)
            {
                _pending = pattern.Trim();
            }
        }

        /// <summary>
        /// Returns and clears the pending target (if any).
        /// </summary>
        public static string? Consume()
        {
            lock (_sync)
            {
                var value = _pending;
                _pending = null;
                return value;
            }
        }
    }
}
