/*
 * Sends account actions through the ApiHubConnectorBase pipeline, but this override sends nothing.
 * For any UxAccountAction it reports an error through UxWarningsManagerConnector and completes
 * with the default result.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.Grpc.Accounts
{
    public class AccountActionService : ApiHubConnectorBase
    {
        /// <summary>
        /// A typed shortcut over the base generic call; callers must expect a null response.
        /// </summary>
        public Task<UxAccountActionResponse> CallApiHubAsync(UxAccountAction request) =>
            CallApiHubAsync<UxAccountActionResponse, UxAccountAction>(request);

        protected override Task<T> ExecuteApiCallAsync<T, TT>(TT request)
        {
            // Any other request type is rejected with an ArgumentException before the warning is
            // raised.
            if (request is not UxAccountAction)
            {
                throw new ArgumentException("Request must be of type UxAccountAction", nameof(request));
            }

            // The server's contract offers no account-action call: the user is told so and nothing is sent.
            UxWarningsManagerConnector.AddError.Invoke(
                new UxResponseError()
                {
                    ErrorCode = "AccountActionUnavailable",
                    ErrorMessage = "The server offers no account-action call: the account action was not done.",
                    ErrorName = string.Empty
                });

            // The task completes at once with default(T), which is null for the response class.
            return Task.FromResult<T>(default);
        }
    }
}
