/*
 * Protobuf request that assigns asset groups and assets to a rental kit using the given action
 * type. The kit id is nullable, and both id lists have no initializer, so they are null until
 * assigned.
 */
using BRIRAREN.Libs.Protos.Common.Protos;
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.RentalKit
{
    [ProtoContract]
    public class UxAssignItemsToRentalKitRequest
    {
        [ProtoMember(1)]
        public int? RentalKitId { get; set; }
        [ProtoMember(2)]
        public List<int> AssetGroupIds { get; set; }
        [ProtoMember(3)]
        public List<int> AssetIds { get; set; }
        [ProtoMember(4)]
        public EnumAssignmentActionType AssignmentAction { get; set; }
    }
}
