/*
 * Branch without a parent id; implementing IUserFacingEntity lets it be passed to IdWrapper.Map,
 * which copies its Id and Name.
 */
namespace PeltaZa.BL.DTO.Branches
{
    using PeltaZa.BL.DTO.Common.Wrappers;
    using ProtoBuf;

    [ProtoContract]
    public class UxBranchLite : IUserFacingEntity
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }

        [ProtoMember(3)]
        public string BranchCode { get; set; }
    }
}
