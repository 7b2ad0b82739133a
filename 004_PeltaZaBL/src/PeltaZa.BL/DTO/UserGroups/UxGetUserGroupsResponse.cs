/*
 * Protobuf response listing user groups with warnings and errors; the warning and error lists
 * start empty, while UserGroups has no initialiser and stays null until set.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Sessions;
using ProtoBuf;

namespace PeltaZa.BL.DTO.UserGroups;

[ProtoContract]
public class UxGetUserGroupsResponse : IWarningsErrorsApiHubResponse
{
    [ProtoMember(1)]
    public IList<UxUserGroup> UserGroups { get; set; }
    [ProtoMember(101)]
    public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();
    [ProtoMember(102)]
    public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
}
