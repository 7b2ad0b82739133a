/*
 * Builds the protobuf CreateSessionRequest from a UI session request. Empty or missing language
 * and country values fall back to the stored user settings. Any failure is logged and turned into
 * a RequestFactoryException.
 */
using MELNOTIX.Libs.Common.Extensions;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.Exceptions;
using BRIRAREN.Libs.Protos.Sessions;


namespace PeltaZa.BL.Grpc.Session;

public static class CreateSessionRequestFactory
{
    private static readonly Logger _logger = new(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

    public static CreateSessionRequest Create(UxSessionRequest request)
    {
        try
        {
            request.NotNull();
            // For example, LanguageCode "" or null takes UserSettingsManager.LanguageCode, while
            // "de" is passed through. A null B2CAccessToken is sent as an empty string.
            return new CreateSessionRequest
            {
                LanguageCode = string.IsNullOrEmpty(request.LanguageCode)
                    ? PeltaZa.BL.Common.UserSettings.UserSettingsManager.LanguageCode
                    : request.LanguageCode,
                CountryCode = string.IsNullOrEmpty(request.CountryCode)
                    ? PeltaZa.BL.Common.UserSettings.UserSettingsManager.CountryCode
                    : request.CountryCode,
                Username = request.UserName,
                Password = request.Password,
                B2CAccessToken = request.B2CAccessToken ?? string.Empty
            };
        }

        catch (Exception exc)
        {
            // Only the message and exception are logged. The exception thrown next does not carry
            // this one as its inner exception.
            _logger.Error(exc.Message, exc);
        }

        // Reached only when the try block threw, since success returns from inside it.
        throw new RequestFactoryException("Failed to create CreateSessionRequestFactory");
    }
}
