/*
 * Shared instance keeping at most the 25 most recent request logs, newest first. Add ignores null
 * logs and logs without an id, inserts at the front and trims from the end.
 */
using PeltaZa.BL.DTO.Service;

namespace PeltaZa.BL.Repository;

public class RequestLogsRepository
{
    private const int maxItems = 25;
    private IList<RequestLog> RequestLogs { get; set; } = new List<RequestLog>();

    public static RequestLogsRepository Instance { get; } = new();

    public void Add(RequestLog requestLog)
    {
        if (requestLog == null || string.IsNullOrEmpty(requestLog.RequestId))
        {
            return;
        }

        RequestLogs.Insert(0, requestLog);

        if (RequestLogs.Count > maxItems)
        {
            // Drops the oldest entries from the tail until only maxItems remain.
            while (RequestLogs.Count > maxItems)
            {
                RequestLogs.RemoveAt(RequestLogs.Count - 1);
            }
        }
    }

    public RequestLog Get(string requestId)
    {
        return string.IsNullOrEmpty(requestId)
            ? null
            : RequestLogs.FirstOrDefault(r => r.RequestId == requestId);
    }

    public IList<RequestLog> Get()
    {
        // Returns the live list itself, so callers can see and change later additions.
        return RequestLogs;
    }
}
