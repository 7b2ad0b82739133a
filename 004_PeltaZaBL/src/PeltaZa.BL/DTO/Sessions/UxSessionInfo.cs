/*
 * Plain session snapshot, not a protobuf contract, that the second constructor copies from a
 * UxSessionInfoResponse. The constructor takes only the user and language fields. The session id,
 * the request id and the re-login and password-change flags stay on the response.
 */
using MELNOTIX.Libs.Common.Extensions;
using BRIRAREN.Libs.Sessions;

namespace PeltaZa.BL.DTO.Sessions;

public class UxSessionInfo
{
    public UxSessionInfo()
    {
    }

    public UxSessionInfo(UxSessionInfoResponse uxSessionInfoResponse)
    {
        // Checks the response before any of its fields is read.
        uxSessionInfoResponse.NotNull();

        UserId = uxSessionInfoResponse.UserId;
        UserLabel = uxSessionInfoResponse.UserLabel;
        // Takes the same list reference, not a copy, so later changes to the response's list also
        // show here.
        UserPermissions = uxSessionInfoResponse.UserPermissions;
        GroupId = uxSessionInfoResponse.GroupId;
        UserType = uxSessionInfoResponse.UserType;
        LanguageCode = uxSessionInfoResponse.LanguageCode;
    }

    public EnumUserType UserType { get; set; }
    public int UserId { get; set; }
    public IList<EnumUserPermission> UserPermissions { get; set; }
    public string UserLabel { get; set; }
    public int GroupId { get; set; }
    public string LanguageCode { get; set; }
}
