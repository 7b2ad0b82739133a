/*
 * Runs the whole account confirmation in one async call from the UI, through two server calls
 * joined by the OTP request id. The first call asks the server to send a code and returns that id;
 * a dialog then collects the code, and the second call sends the account id, the OTP id and the
 * code together. Every outcome ends in an info message except a cancelled or blank dialog, which
 * ends silently. Any exception on the way is caught and reported with the same failure message as
 * a rejected code.
 */
using System.Linq;
using System.Threading.Tasks;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Repository;
using PeltaZa.Handlers.Alerts.InfoMessages;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Controls.AccountConfirmation
{
    /// <summary>
    /// Confirms an account: the server sends a one-time code to the account owner,
    /// the cashier types the code in and the server checks it.
    /// </summary>
    internal static class AccountConfirmationFlow
    {
        public static async Task RunAsync(int accountId)
        {
            try
            {
                // ConfigureAwait(true) resumes on the captured UI context, which the modal dialog
                // and the info messages below need.
                var otpResponse = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SendAccountConfirmationOtpService>()
                    .CallApiHubAsync<UxCommonManageResponse, UxCommonIdRequest>(new UxCommonIdRequest { Id = accountId })
                    .ConfigureAwait(true);

                // response contains created otp id in first Ids value
                int otpRequestInfoId = otpResponse?.Ids?.FirstOrDefault() ?? 0;
                // A null response, null Ids or an empty Ids list all give 0 here. No id means
                // there is nothing to confirm the code against, so the flow stops before asking
                // the cashier.
                if (otpRequestInfoId <= 0)
                {
                    InfoMessagesManager.AddError("AccountConfirmation_OtpSendFailed.Title", "AccountConfirmation_OtpSendFailed.Text");
                    return;
                }

                var dialog = new AddIdentifierDialog.AddIdentifierDialog(
                    MessagesRepository.Instance.Get("AccountConfirmation_Title"),
                    MessagesRepository.Instance.Get("AccountConfirmation_OtpCodeLabel"));
                // A cancelled dialog or a blank code ends the flow with no message. The code
                // already sent by the server is left unused.
                if (dialog.ShowDialog() != true || string.IsNullOrWhiteSpace(dialog.Result))
                {
                    return;
                }

                // The typed code is trimmed, so " 1234 " is sent as "1234".
                var confirmResponse = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ConfirmAccountService>()
                    .CallApiHubAsync<UxConfirmAccountResponse, UxConfirmAccountRequest>(new UxConfirmAccountRequest
                    {
                        AccountId = accountId,
                        OtpRequestInfoId = otpRequestInfoId,
                        OtpCode = dialog.Result.Trim()
                    })
                    .ConfigureAwait(true);

                // A null response counts as a failure, the same as IsSuccess being false.
                if (confirmResponse?.IsSuccess == true)
                {
                    InfoMessagesManager.AddCompleted("AccountConfirmation_Completed.Title", "AccountConfirmation_Completed.Text");
                }
                else
                {
                    InfoMessagesManager.AddError("AccountConfirmation_Failed.Title", "AccountConfirmation_Failed.Text");
                }
            }
            catch
            {
                // An exception from either server call or from the dialog ends here, so the caller
                // never sees it.
                InfoMessagesManager.AddError("AccountConfirmation_Failed.Title", "AccountConfirmation_Failed.Text");
            }
        }
    }
}
