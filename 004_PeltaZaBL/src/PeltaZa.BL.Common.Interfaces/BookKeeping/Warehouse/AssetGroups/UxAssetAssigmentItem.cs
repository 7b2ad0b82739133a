/*
 * Kinds of asset assignment action; EnumUndefined is zero, so an unset value reads as undefined.
 */
using MELNOTIX.Libs.Common.Extensions;
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common.Wrappers;

namespace PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;

public enum EnumAssignmentActionType
{
    EnumUndefined,
    EnumAssign,
    EnumUnassign,
    EnumReassign
}
