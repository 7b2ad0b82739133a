/*
 * Declares three protobuf enumerations for the session library: permission codes a user can hold,
 * a user's account status, and the kind of user. Each member's integer is the value sent on the
 * wire, while its OriginalName attribute records the schema name that Google.Protobuf reflection
 * and its JSON formatter use in place of the C# member name. Every enum puts Undefined at zero,
 * the proto3 default, so a field that was never set reads back as Undefined. The warning numbers
 * switched off here are missing XML docs, use of obsolete members, CLS attribute checks and
 * lowercase type names.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Sessions {

#region Enums
/// <summary>
/// Permission codes are grouped into blocks by number, for example 6 to 8, then 10 to 13, then 21
/// to 25, with unassigned gaps between blocks. The number is the identity that is serialized, so
/// renaming a member is harmless but renumbering one changes what existing messages and stored
/// values mean. New entries need a number not already listed here.
/// </summary>
public enum EnumUserPermission {
  /// <summary>
  /// Zero is what an absent or unset permission field decodes to, so it stands for no permission
  /// chosen.
  /// </summary>
  [pbr::OriginalName("EnumUserPermission_Undefined")] Undefined = 0,
  [pbr::OriginalName("EnumUserPermission_AccountsAccess")] AccountsAccess = 1,
  [pbr::OriginalName("EnumUserPermission_AccountsUpdate")] AccountsUpdate = 2,
  [pbr::OriginalName("EnumUserPermission_AccountIdentifierOverrideCreate")] AccountIdentifierOverrideCreate = 3,
  [pbr::OriginalName("EnumUserPermission_AddBonusesToAccount")] AddBonusesToAccount = 4,
  [pbr::OriginalName("EnumUserPermission_AddInitialAmountToAccount")] AddInitialAmountToAccount = 5,
  [pbr::OriginalName("EnumUserPermission_BranchSectionAccess")] BranchSectionAccess = 6,
  [pbr::OriginalName("EnumUserPermission_BranchAccess")] BranchAccess = 7,
  [pbr::OriginalName("EnumUserPermission_BranchManage")] BranchManage = 8,
  /// <summary>
  /// The value 9 is not assigned, so the numbering moves from 8 to 10 here.
  /// </summary>
  [pbr::OriginalName("EnumUserPermission_UserAccess")] UserAccess = 10,
  [pbr::OriginalName("EnumUserPermission_UserCreate")] UserCreate = 11,
  [pbr::OriginalName("EnumUserPermission_UserUpdate")] UserUpdate = 12,
  [pbr::OriginalName("EnumUserPermission_UserBlock")] UserBlock = 13,
  /// <summary>
  /// Numbering skips from 13 to 21 at this point, and later blocks also start on round tens with
  /// unused values between them.
  /// </summary>
  [pbr::OriginalName("EnumUserPermission_AdmissionSectionAccess")] AdmissionSectionAccess = 21,
  [pbr::OriginalName("EnumUserPermission_VenuesAccess")] VenuesAccess = 22,
  [pbr::OriginalName("EnumUserPermission_VenuesManage")] VenuesManage = 23,
  [pbr::OriginalName("EnumUserPermission_TurnstilesAccess")] TurnstilesAccess = 24,
  [pbr::OriginalName("EnumUserPermission_TurnstilesManage")] TurnstilesManage = 25,
  [pbr::OriginalName("EnumUserPermission_RatesAccess")] RatesAccess = 30,
  [pbr::OriginalName("EnumUserPermission_RatesManage")] RatesManage = 31,
  [pbr::OriginalName("EnumUserPermission_RateGroupsAccess")] RateGroupsAccess = 32,
  [pbr::OriginalName("EnumUserPermission_RateGroupsManage")] RateGroupsManage = 33,
  [pbr::OriginalName("EnumUserPermission_CashDesksAccess")] CashDesksAccess = 40,
  [pbr::OriginalName("EnumUserPermission_CashDesksManage")] CashDesksManage = 41,
  [pbr::OriginalName("EnumUserPermission_CashDesksActionPerform")] CashDesksActionPerform = 42,
  [pbr::OriginalName("EnumUserPermission_CashDesksReturnPerform")] CashDesksReturnPerform = 43,
  [pbr::OriginalName("EnumUserPermission_CashDesksCashInPerform")] CashDesksCashInPerform = 44,
  [pbr::OriginalName("EnumUserPermission_CashDesksCashOutPerform")] CashDesksCashOutPerform = 45,
  [pbr::OriginalName("EnumUserPermission_OverrideCashDeskActions")] OverrideCashDeskActions = 46,
  [pbr::OriginalName("EnumUserPermission_RentalKitActionPerform")] RentalKitActionPerform = 47,
  [pbr::OriginalName("EnumUserPermission_ReportsSectionAccess")] ReportsSectionAccess = 60,
  [pbr::OriginalName("EnumUserPermission_EventReportsAccess")] EventReportsAccess = 61,
  [pbr::OriginalName("EnumUserPermission_SalesReportsAccess")] SalesReportsAccess = 62,
  [pbr::OriginalName("EnumUserPermission_FestEventReportsAccess")] FestEventReportsAccess = 63,
  [pbr::OriginalName("EnumUserPermission_GlobalSettingsManage")] GlobalSettingsManage = 70,
  [pbr::OriginalName("EnumUserPermission_GroupSectionAccess")] GroupSectionAccess = 71,
  [pbr::OriginalName("EnumUserPermission_GroupManage")] GroupManage = 72,
  [pbr::OriginalName("EnumUserPermission_GroupSuperAdminManage")] GroupSuperAdminManage = 73,
  [pbr::OriginalName("EnumUserPermission_SettingsSectionAccess")] SettingsSectionAccess = 74,
  [pbr::OriginalName("EnumUserPermission_HolidaysAccess")] HolidaysAccess = 75,
  [pbr::OriginalName("EnumUserPermission_HolidaysManage")] HolidaysManage = 76,
  [pbr::OriginalName("EnumUserPermission_ExternalDevicesManage")] ExternalDevicesManage = 77,
  [pbr::OriginalName("EnumUserPermission_CheckboxSettingsManage")] CheckboxSettingsManage = 78,
  [pbr::OriginalName("EnumUserPermission_AccountSubscriptionClose")] AccountSubscriptionClose = 79,
  [pbr::OriginalName("EnumUserPermission_BookKeepingSectionAccess")] BookKeepingSectionAccess = 90,
  [pbr::OriginalName("EnumUserPermission_SuppliersAccess")] SuppliersAccess = 91,
  [pbr::OriginalName("EnumUserPermission_SuppliersManage")] SuppliersManage = 92,
  [pbr::OriginalName("EnumUserPermission_CompaniesAccess")] CompaniesAccess = 93,
  [pbr::OriginalName("EnumUserPermission_CompaniesManage")] CompaniesManage = 94,
  [pbr::OriginalName("EnumUserPermission_BookKeepingDocumentsCreate")] BookKeepingDocumentsCreate = 95,
  [pbr::OriginalName("EnumUserPermission_WarehouseSectionAccess")] WarehouseSectionAccess = 100,
  [pbr::OriginalName("EnumUserPermission_WarehouseManage")] WarehouseManage = 101,
  [pbr::OriginalName("EnumUserPermission_AssetsManage")] AssetsManage = 102,
  [pbr::OriginalName("EnumUserPermission_RentalKitAccess")] RentalKitAccess = 103,
  [pbr::OriginalName("EnumUserPermission_RentalKitManage")] RentalKitManage = 104,
  [pbr::OriginalName("EnumUserPermission_EventsAndTicketsSectionAccess")] EventsAndTicketsSectionAccess = 110,
  [pbr::OriginalName("EnumUserPermission_EventsAndTicketsManage")] EventsAndTicketsManage = 111,
  [pbr::OriginalName("EnumUserPermission_TicketsCashDeskAccess")] TicketsCashDeskAccess = 112,
  [pbr::OriginalName("EnumUserPermission_NewsManage")] NewsManage = 120,
  [pbr::OriginalName("EnumUserPermission_FaqManage")] FaqManage = 121,
  [pbr::OriginalName("EnumUserPermission_ViewLiveSalesCharts")] ViewLiveSalesCharts = 130,
  [pbr::OriginalName("EnumUserPermission_PhoneNumbersExport")] PhoneNumbersExport = 140,
}
#endregion
#region Enums
/// <summary>
/// Account status codes from 1 to 5 with no gaps, plus Undefined at zero for an unset field.
/// </summary>
public enum EnumUserStatus {
  [pbr::OriginalName("EnumUserStatus_Undefined")] Undefined = 0,
  [pbr::OriginalName("EnumUserStatus_Active")] Active = 1,
  [pbr::OriginalName("EnumUserStatus_InActive")] InActive = 2,
  /// <summary>
  /// The schema name keeps an underscore before Kyc while the C# member drops it, so JSON output
  /// and parsing use the underscored form.
  /// </summary>
  [pbr::OriginalName("EnumUserStatus_Pending_Kyc")] PendingKyc = 3,
  [pbr::OriginalName("EnumUserStatus_Blocked")] Blocked = 4,
  [pbr::OriginalName("EnumUserStatus_Deleted")] Deleted = 5,
}
#endregion
#region Enums
/// <summary>
/// User kinds from 1 to 5 with no gaps, plus Undefined at zero.
/// </summary>
public enum EnumUserType {
  [pbr::OriginalName("EnumUserType_Undefined")] Undefined = 0,
  [pbr::OriginalName("EnumUserType_Individual")] Individual = 1,
  [pbr::OriginalName("EnumUserType_BranchAdmin")] BranchAdmin = 2,
  [pbr::OriginalName("EnumUserType_Employee")] Employee = 3,
  [pbr::OriginalName("EnumUserType_SuperAdmin")] SuperAdmin = 4,
  [pbr::OriginalName("EnumUserType_SoftwareApp")] SoftwareApp = 5,
}
#endregion

}
#endregion Designer generated code
