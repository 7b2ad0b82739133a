using PeltaZa.BL.DTO.Reports;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace PeltaZa.Windows.Reports
{
    /// <summary>
    /// Static helper methods to open and configure the ReportCsvWindow from anywhere in the app.
    /// </summary>
    internal static class ReportCsvController
    {
        /// <summary>
        /// Builds a sender delegate from any gRPC service instance exposing
        /// CallApiHubAsync<Response, Request>(Request).
        /// </summary>
        /// <typeparam name="TService">The service type that exposes the generic method.</typeparam>
        /// <param name="service">Service instance.</param>
        /// <returns>Delegate that invokes CallApiHubAsync.</returns>
        public static Func<UxReportRequest, Task<UxReportResponse>> BuildSender<TService>(TService service) where TService : class
        {
            if (service == null)
                throw new ArgumentNullException(nameof(service));

            // The method lookup runs on every request.
            return async (UxReportRequest req) =>
            {
                try
                {
                    // reflect to find the generic method
                    var method = service.GetType().GetMethod("CallApiHubAsync");
                    if (method == null)
                        throw new InvalidOperationException("Service does not expose CallApiHubAsync method.");

                    // The type arguments are the response first, then the request, matching
                    // CallApiHubAsync<Response, Request>.
                    var generic = method.MakeGenericMethod(typeof(UxReportResponse), typeof(UxReportRequest));
                    var task = generic.Invoke(service, new object[] { req }) as Task<UxReportResponse>;
                    // A result that is not Task<UxReportResponse> yields null. The await resumes
                    // on the captured context.
                    return task != null ? await task.ConfigureAwait(true) : default;
                }
                catch (Exception)
                {
                    // Any failure becomes an empty Report instead of an exception. This covers a
                    // missing or ambiguous method, an invocation error or a faulted task.
                    return new UxReportResponse { Report = string.Empty };
                }
            };
        }

        /// <summary>
        /// Opens the ReportCsvWindow with the given sender function.
        /// </summary>
        /// <param name="sender">Function that returns CSV string for a given request.</param>
        /// <param name="title">Optional window title.</param>
        /// <param name="owner">Optional owner window.</param>
        /// <returns>The configured ReportCsvWindow instance.</returns>
        public static ReportCsvWindow OpenWindow(Func<UxReportRequest, Task<UxReportResponse>> sender, string title = null, Window owner = null)
        {
            // The local function assigns this variable, so the window created inside Invoke is the
            // one returned.
            ReportCsvWindow wnd = null;
            void CreateAndShow()
            {
                wnd = new ReportCsvWindow();
                if (!string.IsNullOrWhiteSpace(title))
                {
                    wnd.SetTitle(title);
                }
                wnd.SetSender(sender);
                // Falls back to the main window. The owner is null when no Application exists.
                wnd.Owner = owner ?? Application.Current?.MainWindow;
                wnd.Show();
                try
                {
                    // Topmost is toggled to bring the window forward without keeping it always on
                    // top.
                    wnd.Topmost = true;
                    wnd.Activate();
                    wnd.Focus();
                    wnd.Topmost = false;
                }
                catch { }
            }

            // Dispatcher.Invoke is synchronous, so wnd is set before returning. With no
            // Application, the window is created on the calling thread.
            if (Application.Current != null && !Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(CreateAndShow);
            }
            else
            {
                CreateAndShow();
            }

            return wnd;
        }
    }
}
