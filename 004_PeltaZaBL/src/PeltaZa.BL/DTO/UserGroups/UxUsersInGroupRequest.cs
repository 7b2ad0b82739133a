/*
 * Protobuf request for a group's users, with the paging request on tag 100.
 */
using PeltaZa.BL.DTO.Search;
using ProtoBuf;

namespace PeltaZa.BL.DTO.UserGroups;

[ProtoContract]
public class UxUsersInGroupRequest
{
    [ProtoMember(1)]
    public int UserGroupId { get; set; }
    [ProtoMember(100)]
    public UxPageRequest PageRequest { get; set; }
}
