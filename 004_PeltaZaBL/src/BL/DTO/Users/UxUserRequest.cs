/*
 * Protobuf request message that picks out a single user by numeric id.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Users;

[ProtoContract]
public class UxUserRequest
{
    [ProtoMember(1)]
    public int UserId { get; set; }
}
