/*
 * Protobuf message holding a user's own settings; its only field is a language.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Users;

[ProtoContract]
public class UxUserSettings
{
    [ProtoMember(1)]
    public string? Language { get; set; }
}
