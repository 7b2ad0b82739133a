/*
 * Protobuf request that applies an assignment action to a list of asset ids for one asset group.
 * The id list starts empty.
 */
using BRIRAREN.Libs.Protos.Common.Protos;
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups
{
    [ProtoContract]
    public class UxAssignAssetsToGroupRequest
    {
        [ProtoMember(1)]
        public int AssetGroupId { get; set; }
        [ProtoMember(2)]
        public IList<int> AssetIds { get; set; } = new List<int>();
        [ProtoMember(3)]
        public EnumAssignmentActionType AssignmentAction { get; set; }
    }
}
