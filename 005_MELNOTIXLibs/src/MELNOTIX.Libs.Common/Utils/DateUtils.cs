/*
 * Reads the local time zone's UTC offset in whole hours and picks between two dates' offsets.
 */
using System;

namespace MELNOTIX.Libs.Common.Utils;

public static class DateTimeUtils
{
    public static DateTime UtcNow
    {
        get { return DateTime.UtcNow; }
    }

    public static int GetHoursOffset(DateTime dateTime)
    {
        return (int)Math.Round(TimeZoneInfo.Local.GetUtcOffset(dateTime).TotalHours);
    }

    /// <summary>
    /// Returns whichever offset has the larger magnitude, fromDate's on a tie; a null fromDate
    /// reads year one's offset, a null toDate the current one. Example: +1 and -2 give -2.
    /// </summary>
    public static int GetOffset(DateTime? fromDate, DateTime? toDate)
    {
        var offset = GetHoursOffset(fromDate.GetValueOrDefault());
        var targetOffset = GetHoursOffset(toDate ?? DateTime.Now);
        if (Math.Abs(offset) < Math.Abs(targetOffset))
            return targetOffset;
        return offset;
    }
}
