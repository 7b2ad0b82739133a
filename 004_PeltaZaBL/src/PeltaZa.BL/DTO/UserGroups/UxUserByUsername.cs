/*
 * Protobuf row describing a user in a group; GridHeaderName tags each property with a string key
 * for its grid header.
 */
using PeltaZa.BL.Attributes;
using ProtoBuf;

namespace PeltaZa.BL.DTO.UserGroups;

[ProtoContract]
public class UxUserByUsername
{
    [ProtoMember(1)]
    [GridHeaderName("UsersInGroup_UserId")]
    public int UserId { get; set; }
    [ProtoMember(2)]
    [GridHeaderName("UsersInGroup_UserName")]
    public string UserName { get; set; }
    [ProtoMember(3)]
    [GridHeaderName("UsersInGroup_FullName")]
    public string FullName { get; set; }
}
