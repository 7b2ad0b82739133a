#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Enums
namespace BRIRAREN.Libs.BookKeeping {

  /// <summary>
  /// <summary>Enumerates how each asset in a package gets its value.</summary>
  /// </summary>
  public enum AssetsPackageSourceType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("AssetsPackageSourceType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Uses the value from the selected asset group.</summary>
    /// </summary>
    [pbr::OriginalName("AssetsPackageSourceType_Group")] Group = 1,
    /// <summary>
    /// <summary>Uses the selected asset and allows external or base sales price override.</summary>
    /// </summary>
    [pbr::OriginalName("AssetsPackageSourceType_Asset")] Asset = 2,
  }

  /// <summary>
  /// <summary>Enumerates the valid asset unit types</summary>
  /// </summary>
  public enum EnumAssetUnitType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumAssetUnitType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Units, individual items</summary>
    /// </summary>
    [pbr::OriginalName("EnumAssetUnitType_Unit")] Unit = 1,
    /// <summary>
    /// <summary>Weight in grams</summary>
    /// </summary>
    [pbr::OriginalName("EnumAssetUnitType_Weight_Gram")] WeightGram = 2,
    /// <summary>
    /// <summary>Weight in kilograms</summary>
    /// </summary>
    [pbr::OriginalName("EnumAssetUnitType_Weight_KiloGram")] WeightKiloGram = 3,
    /// <summary>
    /// <summary>Volume in milliliters</summary>
    /// </summary>
    [pbr::OriginalName("EnumAssetUnitType_Volume_Milliliter")] VolumeMilliliter = 4,
    /// <summary>
    /// <summary>Volume in liters</summary>
    /// </summary>
    [pbr::OriginalName("EnumAssetUnitType_Volume_Liter")] VolumeLiter = 5,
    /// <summary>
    /// <summary>Volume in cubic centimeters</summary>
    /// </summary>
    [pbr::OriginalName("EnumAssetUnitType_Volume_CubicCentimeter")] VolumeCubicCentimeter = 6,
    /// <summary>
    /// <summary>Volume in cubic meters</summary>
    /// </summary>
    [pbr::OriginalName("EnumAssetUnitType_Volume_CubicMeter")] VolumeCubicMeter = 7,
    /// <summary>
    /// <summary>Packages, pre-made batches</summary>
    /// </summary>
    [pbr::OriginalName("EnumAssetUnitType_Package")] Package = 8,
    /// <summary>
    /// <summary>Pairs (2 units treated as 1)</summary>
    /// </summary>
    [pbr::OriginalName("EnumAssetUnitType_Pair")] Pair = 9,
  }

  /// <summary>
  /// <summary>Enumerates the valid cash desk shift action status types</summary>
  /// </summary>
  public enum EnumCashDeskShiftActionStatusType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskShiftActionStatusType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Shows that the cash desk shift action is still pending to be finished</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskShiftActionStatusType_Pending")] Pending = 1,
    /// <summary>
    /// <summary>Shows that the cash desk shift action is completed</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskShiftActionStatusType_Completed")] Completed = 2,
    /// <summary>
    /// <summary>Shows that the cash desk shift action is failed</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskShiftActionStatusType_Failed")] Failed = 3,
  }

  /// <summary>
  /// <summary>Enumerates the valid cash desk shift action types</summary>
  /// </summary>
  public enum EnumCashDeskShiftActionType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskShiftActionType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Shows that the cash desk shift action is to open the cash desk</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskShiftActionType_Open")] Open = 1,
    /// <summary>
    /// <summary>Shows that the cash desk shift action is to close the cash desk</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskShiftActionType_Close")] Close = 2,
    /// <summary>
    /// <summary>Shows that the cash desk shift action is to register a receipt</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskShiftActionType_RegisterReceipt")] RegisterReceipt = 3,
  }

  /// <summary>
  /// <summary>Enumerates the valid cash desk transaction types</summary>
  /// </summary>
  public enum EnumCashDeskTransactionType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskTransactionType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Income of cash into the cash desk</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskTransactionType_CashIn")] CashIn = 1,
    /// <summary>
    /// <summary>Expense or cash out in the cash desk</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskTransactionType_CashOut")] CashOut = 2,
    /// <summary>
    /// <summary>Transaction of type purchase</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskTransactionType_Purchase")] Purchase = 3,
    /// <summary>
    /// <summary>Transaction type deposit</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskTransactionType_Deposit")] Deposit = 4,
    /// <summary>
    /// <summary>Transaction type withdrawal</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskTransactionType_Withdrawal")] Withdrawal = 5,
    /// <summary>
    /// <summary>Transaction type refund</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskTransactionType_Refund")] Refund = 6,
    /// <summary>
    /// <summary>Transaction type internal transfer</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskTransactionType_Internal_Transfer")] InternalTransfer = 7,
    /// <summary>
    /// <summary>Transaction type external transfer</summary>
    /// </summary>
    [pbr::OriginalName("EnumCashDeskTransactionType_External_Transfer")] ExternalTransfer = 8,
  }

  /// <summary>
  /// <summary>Enumerates the cost basis types understood by the bookkeeping module.</summary>
  /// </summary>
  public enum EnumCostBasisType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumCostBasisType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>First In first out cost wallet.</summary>
    /// </summary>
    [pbr::OriginalName("EnumCostBasisType_FIFO")] Fifo = 1,
    /// <summary>
    /// <summary>Last in first out cost wallet.</summary>
    /// </summary>
    [pbr::OriginalName("EnumCostBasisType_LIFO")] Lifo = 4,
    /// <summary>
    /// <summary>Weighted average cost wallet.</summary>
    /// </summary>
    [pbr::OriginalName("EnumCostBasisType_WAC")] Wac = 5,
    /// <summary>
    /// <summary>Moving average cost wallet.</summary>
    /// </summary>
    [pbr::OriginalName("EnumCostBasisType_MAC")] Mac = 6,
  }

  /// <summary>
  /// <summary>Enumerates the fiscalization lifecycle state for a sales ticket.</summary>
  /// </summary>
  public enum EnumFiscalizationStatus {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumFiscalizationStatus_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Ticket does not require fiscal emission (internal transfers)</summary>
    /// </summary>
    [pbr::OriginalName("EnumFiscalizationStatus_NotRequired")] NotRequired = 1,
    /// <summary>
    /// <summary>Ticket is waiting for the background worker to emit it</summary>
    /// </summary>
    [pbr::OriginalName("EnumFiscalizationStatus_Pending")] Pending = 2,
    /// <summary>
    /// <summary>Ticket was successfully emitted and registered with the fiscal authority</summary>
    /// </summary>
    [pbr::OriginalName("EnumFiscalizationStatus_Done")] Done = 3,
    /// <summary>
    /// <summary>Ticket emission failed — see FiscalizationError for details</summary>
    /// </summary>
    [pbr::OriginalName("EnumFiscalizationStatus_Failed")] Failed = 4,
  }

  /// <summary>
  /// <summary>Enumerates how a package spreads its shared cost across the components it contains.</summary>
  /// </summary>
  public enum EnumPackageCostAllocationType {
    /// <summary>
    /// <summary>Opens the possibility to return an error if an invalid enum is received.</summary>
    /// </summary>
    [pbr::OriginalName("EnumPackageCostAllocationType_Undefined")] Undefined = 0,
    /// <summary>
    /// <summary>Splits the shared cost equally among all components.</summary>
    /// </summary>
    [pbr::OriginalName("EnumPackageCostAllocationType_Equal")] Equal = 1,
    /// <summary>
    /// <summary>Splits the shared cost according to each asset's base sales price.</summary>
    /// </summary>
    [pbr::OriginalName("EnumPackageCostAllocationType_Proportion")] Proportion = 2,
  }

  #endregion

}

#endregion Designer generated code
