/*
 * Protobuf response returning users in a group, with paging data on tag 100 and warnings and
 * errors on 101 and 102. Users, Warnings and Errors start empty, and PageResponse starts null.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using ProtoBuf;

namespace PeltaZa.BL.DTO.UserGroups;

[ProtoContract]
public class UxUsersInGroupResponse : IWarningsErrorsApiHubResponse
{
    [ProtoMember(1)]
    public IList<UxUserByUsername> Users { get; set; } = new List<UxUserByUsername>();
    [ProtoMember(100)]
    public UxPageResponse PageResponse { get; set; }
    [ProtoMember(101)]
    public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();
    [ProtoMember(102)]
    public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
}
