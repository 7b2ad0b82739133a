/*
 * Protobuf request for one user group; the second constructor sets UserGroupId in a single step.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.UserGroups;

[ProtoContract]
public class UxUserGroupRequest
{
    public UxUserGroupRequest(){}
    public UxUserGroupRequest(int userGroupId)
    {
        UserGroupId = userGroupId;
    }

    [ProtoMember(1)]
    public int UserGroupId { get; set; }
}
