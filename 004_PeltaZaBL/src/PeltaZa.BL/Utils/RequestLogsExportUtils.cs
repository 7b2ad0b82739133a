/*
 * Turns a list of request logs into a plain-text export and builds its file name from the local
 * time. Each entry prints its metadata followed by the request and response, shown as indented
 * JSON when they parse and as raw text with unified line endings otherwise.
 */
namespace PeltaZa.BL.Utils;

using PeltaZa.BL.DTO.Service;
using System.Collections.Generic;
using System.Text;
using System;
using Newtonsoft.Json;

public static class RequestLogsExportUtils
{
    public static string BuildFileName()
    {
        // Second precision, so two exports made within the same second get the same name.
        return $"request-logs-{DateTime.Now:yyyyMMdd-HHmmss}.txt";
    }

    public static string BuildTextContent(IList<RequestLog>? logs)
    {
        // With no logs there is no header either; the result is just an empty string.
        if (logs == null || logs.Count == 0)
            return string.Empty;

        StringBuilder builder = new StringBuilder();

        builder.AppendLine($"Exported at: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
        builder.AppendLine($"Total logs: {logs.Count}");
        builder.AppendLine(new string('-', 64));
        builder.AppendLine();

        foreach (var log in logs)
        {
            // An entry that throws is skipped, but lines already appended for it stay in the
            // output.
            try
            {
                builder.AppendLine($"Date: {log.Date}");
                builder.AppendLine($"Id: {log.RequestId}");
                builder.AppendLine($"Type: {log.Type}");
                builder.AppendLine($"Warnings: {log.HasWarnings}, Errors: {log.HasErrors}");
                builder.AppendLine("Request:");
                builder.AppendLine(FormatJsonOrPlain(log.Request));
                builder.AppendLine("Response:");
                builder.AppendLine(FormatJsonOrPlain(log.Response));
                builder.AppendLine();
                builder.AppendLine(new string('-', 64));
                builder.AppendLine();
            }
            catch
            {
                // ignore malformed log entries
            }
        }

        return builder.ToString();
    }

    private static string FormatJsonOrPlain(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return string.Empty;

        try
        {
            var obj = JsonConvert.DeserializeObject(text);
            // The JSON text null parses to null and is returned as normalized raw text.
            if (obj == null)
                return NormalizeText(text);

            return JsonConvert.SerializeObject(obj, Formatting.Indented);
        }
        catch
        {
            return NormalizeText(text);
        }
    }

    private static string NormalizeText(string text)
    {
        if (string.IsNullOrEmpty(text))
            return string.Empty;

        // Converting "\r\n" first keeps it from turning into two newlines.
        text = text.Replace("\r\n", "\n");
        text = text.Replace("\r", "\n");

        return text;
    }
}
