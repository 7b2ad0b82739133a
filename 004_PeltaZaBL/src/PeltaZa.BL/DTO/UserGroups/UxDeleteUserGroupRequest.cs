/*
 * Protobuf request giving a user group id and a target group id.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.UserGroups;

[ProtoContract]
public class UxDeleteUserGroupRequest
{
    [ProtoMember(1)]
    public int UserGroupId { get; set; }

    [ProtoMember(2)]
    public int TargetGroupId { get; set; }
}
