/*
 * Static callbacks through which code such as ApiHubConnectorBase reports warnings, errors,
 * completion messages and sign-out; Init must assign them first, since callers invoke them without
 * null checks.
 */
using System;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Common;
public static class UxWarningsManagerConnector
{
    public static Action<UxResponseWarning> AddWarning;
    public static Action<UxResponseError> AddError;
    public static Action<string, string> AddCompleted;
    public static Action UnAuthenticateAction;

    public static void Init(Action<UxResponseWarning> addWarning, Action<UxResponseError> addError, Action<string, string> addCompleted, Action UnAuthenticate)
    {
        AddWarning = addWarning;
        AddError = addError;
        AddCompleted = addCompleted;
        UnAuthenticateAction = UnAuthenticate;
    }
}
