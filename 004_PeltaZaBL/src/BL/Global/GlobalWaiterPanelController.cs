/*
 * Shows a shared waiting panel while at least one operation is active and collapses it when none
 * are. Callers pair Activate and Deactivate around work, and these change a counter from any
 * thread. Each change asks TryScheduleApply to marshal a visibility update onto the panel's
 * dispatcher. The busy and pending flags keep at most one update queued at a time, and a change
 * made while one is in flight triggers one more pass after it completes. Init must run first,
 * because until it stores a panel, Activate and Deactivate do nothing.
 */
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace PeltaZa.BL.Global
{
    public static class GlobalWaiterPanelController
    {
        private static FrameworkElement? _panel;
        private static Dispatcher? _dispatcher;
        /// <summary>
        /// Count of Activate calls not yet matched by Deactivate; the panel is set to Visible while
        /// it is above zero.
        /// </summary>
        private static int _activeCount;
        /// <summary>
        /// 1 while a dispatcher post and its continuation are in flight, 0 otherwise; it is only
        /// changed through Interlocked.
        /// </summary>
        private static int _busyFlag;
        /// <summary>
        /// Set to 1 when a change arrives while _busyFlag is held, so the running continuation
        /// posts one more update with the newer count.
        /// </summary>
        private static int _pendingApply;

        public static bool IsBusy => Volatile.Read(ref _busyFlag) == 1;

        public static void Init(FrameworkElement panel)
        {
            if (panel is null)
            {
                return;
            }

            _panel = panel;
            _dispatcher = panel.Dispatcher ?? Application.Current?.Dispatcher;
            // Calling Init again discards any outstanding Activate count.
            _ = Interlocked.Exchange(ref _activeCount, 0);
            TryScheduleApply();
        }

        public static void Activate()
        {
            if (_panel is null)
            {
                return;
            }

            _ = Interlocked.Increment(ref _activeCount);
            TryScheduleApply();
        }

        public static void Deactivate()
        {
            if (_panel is null)
            {
                return;
            }

            // Extra Deactivate calls clamp at zero: from 0 the decrement gives -1, and the count
            // is reset to 0.
            if (Interlocked.Decrement(ref _activeCount) < 0)
            {
                _ = Interlocked.Exchange(ref _activeCount, 0);
            }

            TryScheduleApply();
        }

        private static void TryScheduleApply()
        {
            // Collapse duplicate dispatcher posts while one apply is in flight; pending guarantees final state handling.
            if (Interlocked.CompareExchange(ref _busyFlag, 1, 0) != 0)
            {
                _ = Interlocked.Exchange(ref _pendingApply, 1);
                return;
            }

            PostApplyVisibility();
        }

        private static void PostApplyVisibility()
        {
            Dispatcher? dispatcher = _dispatcher ?? Application.Current?.Dispatcher;
            if (dispatcher is null)
            {
                _ = Interlocked.Exchange(ref _busyFlag, 0);
                _ = Interlocked.Exchange(ref _pendingApply, 0);
                return;
            }

            // The target is read when the post is made, not when it runs; later changes are picked
            // up by the pending re-post.
            var desired = Volatile.Read(ref _activeCount) > 0 ? Visibility.Visible : Visibility.Collapsed;
            var dispatchTask = dispatcher.BeginInvoke(
                DispatcherPriority.Send,
                new Action(() =>
                {
                    try
                    {
                        var panel = _panel;
                        if (panel is not null && panel.Visibility != desired)
                        {
                            panel.Visibility = desired;
                        }
                    }
                    catch
                    {
                        // Visual state update only: never fail caller-side gRPC flow.
                    }
                }));

            // Runs on the thread pool after the dispatcher operation finishes. It releases busy,
            // and if pending was set it takes busy again and posts with the current count. If
            // another caller took busy first, pending is restored so that caller's continuation
            // handles it.
            _ = dispatchTask.Task.ContinueWith(completedTask =>
            {
                _ = Interlocked.Exchange(ref _busyFlag, 0);
                if (Interlocked.Exchange(ref _pendingApply, 0) == 1)
                {
                    if (Interlocked.CompareExchange(ref _busyFlag, 1, 0) == 0)
                    {
                        PostApplyVisibility();
                        return;
                    }

                    _ = Interlocked.Exchange(ref _pendingApply, 1);
                }
            }, TaskScheduler.Default);
        }
    }
}
