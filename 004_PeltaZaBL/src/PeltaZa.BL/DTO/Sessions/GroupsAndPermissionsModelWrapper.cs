/*
 * Protobuf envelope carrying a list of groups with their permissions.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Sessions;

[ProtoContract]
public class GroupsAndPermissionsModelWrapper
{
    [ProtoMember(1)]
    public IList<GroupsAndPermissionsModel> GroupsAndPermissionsModels { get; set; } = [];
}
