using System.Diagnostics;
using System.IO;
using System.Windows;
using PeltaZa.Handlers.Alerts;
using PeltaZa.BL.Repository;

namespace PeltaZa.Handlers.ApplicationLifecycle;

/// <summary>
/// Centralized management of restarting and closing the application.
/// </summary>
internal static class AppLifecycleController
{
    #region Internal Methods

    /// <summary>
    /// Restarts the application after showing a message dialog with the given title and text.
    /// </summary>
    public static Task RestartAppAndShutdownWithDialog(string title, string message)
        => DoRestartAppAndShutdown(true, title, message);

    /// <summary>
    /// Restarts the application without showing a dialog.
    /// </summary>
    public static Task RestartAppAndShutdownWithoutDialog()
        => DoRestartAppAndShutdown(false, null, null);

    /// <summary>
    /// Restarts the application, optionally showing the session-expired dialog.
    /// </summary>
    public static Task RestartAppAndShutdown(bool showMessageDialog)
        => DoRestartAppAndShutdown(showMessageDialog, "Session expired", "Your current session is expired, please re-login");
    #endregion Internal Methods

    #region Private Methods

    /// <summary>
    /// Single implementation of restarting and closing the application.
    /// </summary>
    private static async Task DoRestartAppAndShutdown(bool showMessageDialog, string? title, string? message)
    {
        // 1. Show the message on the UI thread.
        if (showMessageDialog)
        {
            // Every step is wrapped on its own so that a failure in one never stops the later
            // ones; the process must still end.
            try
            {
                // CheckAccess true means this is already the UI thread, so the dialog can be
                // awaited directly.
                if (Application.Current?.Dispatcher?.CheckAccess() == true)
                {
                    await AlertsManager.ShowMessageBox(title ?? "Session expired", message ?? "Your current session is expired, please re-login");
                }
                else
                {
                    // InvokeAsync with an async lambda yields an operation wrapping a Task. The
                    // first await gets that inner task, the second waits for the dialog to close.
                    await await Application.Current!.Dispatcher.InvokeAsync(async () =>
                    {
                        try
                        {
                            await AlertsManager.ShowMessageBox(title ?? "Session expired", message ?? "Your current session is expired, please re-login");
                        }
                        catch { }
                    });
                }
            }
            catch { }
        }

        // 2. Start a new process before closing the current one.
        string? exePath = null;
        // MainModule may throw or be null; either way the path stays null and the relaunch is
        // skipped.
        try { exePath = Process.GetCurrentProcess().MainModule?.FileName; } catch { }
        try
        {
            if (!string.IsNullOrWhiteSpace(exePath) && File.Exists(exePath))
            {
                // The new instance starts before this one shuts down.
                Process.Start(new ProcessStartInfo { FileName = exePath, UseShellExecute = true });
            }
        }
        catch { }

        // 3. Shut down all windows.
        try
        {
            var windows = Application.Current.Windows;
            foreach (Window w in windows)
            {
                try { w.Close(); } catch { }
            }
        }
        catch { }

        // 4. Final stroke: WPF terminator + hard exit.
        try { Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown; } catch { }
        // Shutdown ends the WPF application; Environment.Exit(0) then ends the process even if
        // other foreground threads are still running.
        try { Application.Current.Shutdown(); } catch { }
        try { Environment.Exit(0); } catch { }
    }
    #endregion Private Methods
}
