#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums
namespace BRIRAREN.Libs.Admission {

  /// <summary>
  /// <summary>Describes how a rate is resolved for a visit, subscription or renewal flow.</summary>
  /// </summary>
  public enum EnumRateType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumRateType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Uses the rate assigned directly as the visit rate.</summary>
    /// </summary>
    [pbr::OriginalName("EnumRateType_Rate")] Rate = 1,
    /// <summary>
    /// <summary>Uses the rate assigned by a subscription.</summary>
    /// </summary>
    [pbr::OriginalName("EnumRateType_Subscription")] Subscription = 2,
    /// <summary>
    /// <summary>Uses the rate assigned by an asset inside the package.</summary>
    /// </summary>
    [pbr::OriginalName("EnumRateType_Asset")] Asset = 3,
  }

  /// <summary>
  /// <summary>Enumerates the actions selected for the Sell lifecycle start option.</summary>
  /// </summary>
  public enum EnumSellLifecycleAction {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumSellLifecycleAction_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Assign the sell identifier to the account selected in the flow.</summary>
    /// </summary>
    [pbr::OriginalName("EnumSellLifecycleAction_AssignIdentifierToAccount")] AssignIdentifierToAccount = 1,
    /// <summary>
    /// <summary>Assign the coach of the selected train to the created visit.</summary>
    /// </summary>
    [pbr::OriginalName("EnumSellLifecycleAction_AssignCoachToTrain")] AssignCoachToTrain = 2,
  }

  /// <summary>
  /// <summary>Enumerates how a visit lifecycle can be started.</summary>
  /// </summary>
  public enum EnumStartTriggerType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumStartTriggerType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Visit is started after the sell flow confirmation.</summary>
    /// </summary>
    [pbr::OriginalName("EnumStartTriggerType_Sell")] Sell = 1,
    /// <summary>
    /// <summary>Visit is started after the visit confirmation or by identifier reading.</summary>
    /// </summary>
    [pbr::OriginalName("EnumStartTriggerType_Visit")] Visit = 2,
  }

  /// <summary>
  /// <summary>Enumerates the visit types that the rate matrix supports.</summary>
  /// </summary>
  public enum EnumVisitType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumVisitType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Visit is charged once at entry.</summary>
    /// </summary>
    [pbr::OriginalName("EnumVisitType_Enter")] Enter = 1,
    /// <summary>
    /// <summary>Visit is charged over time at the configured checkpoints.</summary>
    /// </summary>
    [pbr::OriginalName("EnumVisitType_Time")] Time = 2,
  }

  #endregion

}

#endregion Designer generated code
