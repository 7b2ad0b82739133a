/*
 * Protobuf response that bundles user groups, branches, global and user settings, a checkbox flag
 * with its attempt count, and warnings and errors. None of its lists has an initialiser, so each
 * one is null until it is assigned.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Branches;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Settings;
using PeltaZa.BL.DTO.Users;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Sessions;

[ProtoContract]
public class UxInitializeUxResponse : IWarningsErrorsApiHubResponse
{
    [ProtoMember(1)]
    public IList<UxUserGroupLite> UserGroups { get; set; }
    [ProtoMember(2)]
    public IList<UxBranchLite> Branches { get; set; }
    [ProtoMember(3)]
    public UxGlobalSettings GlobalSettings { get; set; }
    [ProtoMember(4)]
    public UxUserSettings UserSettings { get; set; }
    [ProtoMember(5)]
    public bool IsCheckboxEnabled { get; set; }
    [ProtoMember(6)]
    public int CheckboxNumberOfAttempts { get; set; }
    [ProtoMember(101)]
    public IList<UxResponseWarning> Warnings { get; set; }
    [ProtoMember(102)]
    public IList<UxResponseError> Errors { get; set; }
}
