/*
 * Protobuf request naming a user group by id and a new name.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.UserGroups;

[ProtoContract]
public class UxCopyUserGroupRequest
{
    [ProtoMember(1)]
    public int UserGroupId { get; set; }

    [ProtoMember(2)]
    public string NewName { get; set; }
}
