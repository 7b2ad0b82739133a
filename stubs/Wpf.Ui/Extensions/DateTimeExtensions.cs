// Stand-in for WPF-UI (Wpf.Ui.Extensions.DateTimeExtensions).
namespace Wpf.Ui.Extensions;

public static class DateTimeExtensions
{
    /// <summary>Milliseconds since the Unix epoch.</summary>
    public static long GetMillisTimestamp(this DateTime dateTime) => (long)dateTime.Subtract(DateTime.UnixEpoch).TotalMilliseconds;
}
