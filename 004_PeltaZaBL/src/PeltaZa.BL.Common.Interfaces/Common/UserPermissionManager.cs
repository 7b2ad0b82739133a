/*
 * Static permission checks on a session: super admins pass every check, and other users need the
 * listed permission or a high enough user type. AdjustCashDeskPermissionsByCurrentCashDesk edits
 * the current session's own permission list, removing the cash-in and cash-out perform rights when
 * the current cash desk is missing or not allowed.
 */
using System.Linq;
using MELNOTIX.Libs.Common.Extensions;
using PeltaZa.BL.DTO.Sessions;
using BRIRAREN.Libs.Sessions;

namespace PeltaZa.BL.Common;

public static class UserPermissionsManager
{
    /// <summary>
    /// Returns <c>true</c> when the user is a super admin or holds the given permission.
    /// </summary>
    public static bool HasAdminLevelPermission(UxSessionInfo sessionInfo, EnumUserPermission permission)
    {       
        // A null session yields false here, while IsAllowedLevel instead passes its session to
        // NotNull first.
        return sessionInfo != null && 
            (IsSuperAdmin(sessionInfo) || sessionInfo.UserPermissions.ToList().Any(p => p == permission));
    }

    public static bool IsAllowedLevel(UxSessionInfo sessionInfo, EnumUserType level)
    {
        sessionInfo.NotNull();

        if (IsSuperAdmin(sessionInfo))
            return true;

        // Compares enum values, so any user type whose numeric value is at or above the required
        // level passes.
        return sessionInfo.UserType >= level;
    }

    private static bool IsSuperAdmin(UxSessionInfo sessionInfo)
        => sessionInfo.UserType == EnumUserType.SuperAdmin;

    public static void AdjustCashDeskPermissionsByCurrentCashDesk()
    {
        var userSessionInfoRepository = PeltaZa.BL.Repository.UserSessionInfoRepository.Instance;
        UxSessionInfo? uxSessionInfo = userSessionInfoRepository?.CurrentSessionInfo;
        IList<EnumUserPermission>? userPermissions = uxSessionInfo?.UserPermissions;

        if (uxSessionInfo == null || userPermissions == null)
        {
            return;
        }

        bool isCashDeskAllowed = userSessionInfoRepository.CurrentCashDesk?.IsAllowed ?? false;

        if (isCashDeskAllowed)
        {
            return;
        }

        if (userPermissions.Contains(EnumUserPermission.CashDesksCashInPerform))
        {
            // The session list itself is modified, so the removal lasts for the session; nothing
            // here adds these permissions back.
            userPermissions.Remove(EnumUserPermission.CashDesksCashInPerform);
        }

        if (userPermissions.Contains(EnumUserPermission.CashDesksCashOutPerform))
        {
            userPermissions.Remove(EnumUserPermission.CashDesksCashOutPerform);
        }
    }
}
