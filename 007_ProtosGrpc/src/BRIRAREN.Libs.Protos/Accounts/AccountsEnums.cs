#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums
namespace BRIRAREN.Libs.Accounts {

  /// <summary>
  /// <summary>Enumerates the valid account status options</summary>
  /// </summary>
  public enum EnumAccountStatus {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumAccountStatus_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Account is ready and open for all functionalities</summary>
    /// </summary>
    [pbr::OriginalName("EnumAccountStatus_Active")] Active = 1,
    /// <summary>
    /// <summary>Account is awaiting the verification process</summary>
    /// </summary>
    [pbr::OriginalName("EnumAccountStatus_PendingKyc")] PendingKyc = 2,
    /// <summary>
    /// <summary>KYC process was successfully completed</summary>
    /// </summary>
    [pbr::OriginalName("EnumAccountStatus_KycVerified")] KycVerified = 3,
    /// <summary>
    /// <summary>Account has been blocked due to a rule violation</summary>
    /// </summary>
    [pbr::OriginalName("EnumAccountStatus_Blocked")] Blocked = 4,
  }

  /// <summary>
  /// <summary>Enumerates the valid account types</summary>
  /// </summary>
  public enum EnumAccountType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumAccountType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Sets the account as an individual person</summary>
    /// </summary>
    [pbr::OriginalName("EnumAccountType_Individual")] Individual = 1,
  }

  /// <summary>
  /// <summary>Enumerates the valid cancellation reasons for customer subscription</summary>
  /// </summary>
  public enum EnumSubscriptionCancellationReason {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumSubscriptionCancellationReason_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Cancellation of the subscription at the user's request</summary>
    /// </summary>
    [pbr::OriginalName("EnumSubscriptionCancellationReason_UserRequest")] UserRequest = 1,
    /// <summary>
    /// <summary>Cancellation of the subscription for having purchased the subscription by mistake</summary>
    /// </summary>
    [pbr::OriginalName("EnumSubscriptionCancellationReason_ErroneouslyPurchased")] ErroneouslyPurchased = 2,
    /// <summary>
    /// <summary>Cancellation of the subscription for having committed a violation of the internal rules of the company</summary>
    /// </summary>
    [pbr::OriginalName("EnumSubscriptionCancellationReason_RuleViolation")] RuleViolation = 3,
  }

  /// <summary>
  /// <summary>Enumerates the valid subscription event types</summary>
  /// </summary>
  public enum EnumSubscriptionEventType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumSubscriptionEventType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Enter event type</summary>
    /// </summary>
    [pbr::OriginalName("EnumSubscriptionEventType_Enter")] Enter = 1,
    /// <summary>
    /// <summary>Exit event type</summary>
    /// </summary>
    [pbr::OriginalName("EnumSubscriptionEventType_Exit")] Exit = 2,
  }

  #endregion

}

#endregion Designer generated code
