/*
 * Protobuf response carrying a user and that user's settings, with the warning and error lists on
 * tags 101 and 102, kept apart from the payload tags.
 */
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Users;

[ProtoContract]
public class UxUserResponse
{
    [ProtoMember(1)]
    public UxUser? User { get; set; }

    [ProtoMember(2)]
    public UxUserSettings? UserSettings { get; set; }

    [ProtoMember(101)]
    public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

    [ProtoMember(102)]
    public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
}
