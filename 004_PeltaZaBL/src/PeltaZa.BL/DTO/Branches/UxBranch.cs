/*
 * Describes a branch by its id, name, code and the id of its parent branch, as a protobuf-net
 * message.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Branches
{
    [ProtoContract]
    public class UxBranch
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }

        [ProtoMember(3)]
        public string BranchCode { get; set; }

        [ProtoMember(4)]
        public int ParentBranchId { get; set; }
    }
}
