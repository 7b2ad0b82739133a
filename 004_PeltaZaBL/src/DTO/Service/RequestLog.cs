/*
 * Records one request/response pair with its id, type and a creation time from
 * DateTimeUtils.UtcNow, and derives warning and error flags from the response JSON. The flags are
 * computed lazily: the first read of HasWarnings or HasErrors runs EnsureParsed once. After that,
 * both properties return the cached values even if Response is reassigned later.
 */
using MELNOTIX.Libs.Common.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.Service;

public class RequestLog
{
    private bool _parsed;
    private bool _hasWarnings;
    private bool _hasErrors;

    public RequestLog(string requestId, string type, string request, string response)
    {
        RequestId = requestId;
        Type = type;
        Date = DateTimeUtils.UtcNow;
        Request = request;
        Response = response;
    }

    public string RequestId { get; set; }
    public string Type { get; set; }
    public DateTime Date { get; set; }
    public string Request { get; set; }
    public string Response { get; set; }

    public bool HasWarnings
    {
        get
        {
            EnsureParsed();
            return _hasWarnings;
        }
    }

    public bool HasErrors
    {
        get
        {
            EnsureParsed();
            return _hasErrors;
        }
    }

    private void EnsureParsed()
    {
        if (_parsed)
            return;
        // Set before parsing so that an empty or malformed Response is examined only once and
        // never retried.
        _parsed = true;

        try
        {
            if (string.IsNullOrWhiteSpace(Response))
                return;

            var root = JToken.Parse(Response);
            // The root is added separately because Descendants does not include the container
            // itself.
            var tokens = new List<JToken> { root };

            if (root is JContainer container)
                tokens.AddRange(container.Descendants());

            foreach (var token in tokens)
            {
                if (token is JProperty prop)
                {
                    var name = prop.Name;
                    // Matches at any depth and in any case, e.g. {"data":{"Errors":[{}]}} sets
                    // HasErrors while {"errors":[]} does not.
                    if (string.Equals(name, "warnings", StringComparison.OrdinalIgnoreCase))
                    {
                        if (prop.Value is JArray arr && arr.Count > 0)
                            _hasWarnings = true;
                    }
                    else if (string.Equals(name, "errors", StringComparison.OrdinalIgnoreCase))
                    {
                        if (prop.Value is JArray arr2 && arr2.Count > 0)
                            _hasErrors = true;
                    }
                    else if (string.Equals(name, "error", StringComparison.OrdinalIgnoreCase) ||
                             string.Equals(name, "errorCode", StringComparison.OrdinalIgnoreCase))
                    {
                        // Any value that is neither a null token nor a boolean counts, so
                        // {"errorCode":0} or {"error":"timeout"} sets HasErrors but
                        // {"error":false} does not.
                        if (prop.Value != null && prop.Value.Type != JTokenType.Null && prop.Value.Type != JTokenType.Boolean)
                            _hasErrors = true;
                    }
                }
            }
        }
        catch
        {
            // ignore parse errors — leave flags false
        }
    }

    public override string ToString()
    {
        return $"RequestLog: {RequestId}, Type: {Type}, Date: {Date}, Request: {Request}, Response: {Response}";
    }
}
