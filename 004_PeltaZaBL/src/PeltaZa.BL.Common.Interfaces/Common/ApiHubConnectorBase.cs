/*
 * Runs every API call of a derived connector through one wrapper. CallApiHubAsync shows the waiter
 * panel and awaits the subclass's ExecuteApiCallAsync. It forwards any warnings and errors in the
 * response to the UxWarningsManagerConnector callbacks, reports completion when a manage response
 * carries ids, and then hides the panel. Failures never propagate: an unauthenticated gRPC status
 * triggers the sign-out callback, other exceptions are logged, and the caller receives default(T).
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Global;
using PeltaZa.BL.Repository;

namespace PeltaZa.BL.Common;

/// <summary>
/// Provides common logic for API calls,
/// ensuring that all API responses are handled consistently across the application.
/// </summary>
public abstract class ApiHubConnectorBase
{
    private static readonly Logger _logger = new(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

    /// <summary>
    /// Implemented by subclasses to perform the actual transport; T is the response type and TT the
    /// request type.
    /// </summary>
    protected abstract Task<T> ExecuteApiCallAsync<T, TT>(TT request);

    public async Task<T> CallApiHubAsync<T, TT>(TT request)
    {
        try
        {
            GlobalWaiterPanelController.Activate();

            // ConfigureAwait(false) means the checks, callbacks and Deactivate below may run off
            // the caller's synchronization context.
            var response = await ExecuteApiCallAsync<T, TT>(request)
                .ConfigureAwait(false);

            if (response is IWarningsErrorsApiHubResponse warningsErrorsApiHubResponse)
            {
                CheckWarningsErrors(warningsErrorsApiHubResponse);
            }

            // Only a non-empty Ids list counts as a completed manage operation; an empty list
            // posts no message.
            if (response is IManageCommonResponse manageCommon && manageCommon.Ids.Count > 0)
            {
                UxWarningsManagerConnector.AddCompleted.Invoke(MessagesRepository.Instance.Get("ApiHubConnectorBase_ManageCommonResponse.Completed.Title"),
                    MessagesRepository.Instance.Get("ApiHubConnectorBase_ManageCommonResponse.Completed.Text"));
            }

            GlobalWaiterPanelController.Deactivate();

            return response;
        }
        catch (global::Grpc.Core.RpcException ex)
        {
            if (ex.StatusCode == global::Grpc.Core.StatusCode.Unauthenticated)
            {
                // Perform UnAuthorized logic.
                UxWarningsManagerConnector.UnAuthenticateAction.Invoke();
            }
            else
            {
                _logger.Error(ex);
            }
            GlobalWaiterPanelController.Deactivate();

            // Callers get null for reference-type responses here and must check the result before
            // using it.
            return default;
        }
        catch (Exception e)
        {
            _logger.Error(e);
            GlobalWaiterPanelController.Deactivate();

            return default;
        }
    }
    private static void CheckWarningsErrors(IWarningsErrorsApiHubResponse warningsErrorsApiHubResponse)
    {
        CheckWarnings(warningsErrorsApiHubResponse.Warnings);
        CheckErrors(warningsErrorsApiHubResponse.Errors);
    }

    private static void CheckWarnings(IList<UxResponseWarning> warningsList)
    {
        foreach (UxResponseWarning warning in warningsList)
        {
            UxWarningsManagerConnector.AddWarning.Invoke(warning);
        }
    }
    private static void CheckErrors(IList<UxResponseError> errorsList)
    {
        foreach (UxResponseError error in errorsList)
        {
            // A paused-tariffication error also starts a refresh of the monitor; the returned task
            // is not awaited, so the error is still reported at once.
            if (error.ErrorCode == TarifficationPauseMonitor.TarifficationPausedErrorCode)
            {
                PeltaZa.BL.Global.TarifficationPauseMonitor.Instance?.RefreshAsync();
            }

            UxWarningsManagerConnector.AddError.Invoke(
                new UxResponseError()
                {
                    ErrorCode = error.ErrorCode,
                    ErrorMessage = error.ErrorMessage,
                    ErrorName = string.Empty
                });
        }
    }
}

internal interface IWarningsErrorsApiHubResponse
{
    IList<UxResponseWarning> Warnings { get; set; }
    IList<UxResponseError> Errors { get; set; }
}

internal interface IManageCommonResponse
{
    IList<int> Ids { get; set; }
}
