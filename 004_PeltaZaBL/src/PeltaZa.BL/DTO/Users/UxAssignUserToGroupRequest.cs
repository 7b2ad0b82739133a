/*
 * Carries a user id and a target user group id as protobuf fields 1 and 2.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Users
{
    [ProtoContract]
    public class UxAssignUserToGroupRequest
    {

        [ProtoMember(1)]
        public int UserId { get; set; }

        [ProtoMember(2)]
        public int UserGroupId { get; set; }

    }
}
