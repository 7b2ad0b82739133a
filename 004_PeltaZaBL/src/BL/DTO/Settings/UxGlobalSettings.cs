/*
 * Protobuf contract carrying one branch's global UI settings: settings version, default and
 * supported languages, a rental rule for unverified accounts and an employee group id.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Settings;

[ProtoContract]
public class UxGlobalSettings
{
    [ProtoMember(1)]
    public int BranchId { get; set; }

    [ProtoMember(2)]
    public int SettingsVersion { get; set; }

    [ProtoMember(3)]
    public string? DefaultLanguage { get; set; }

    [ProtoMember(4)]
    public IList<string> SupportedLanguages { get; set; } = [];
    
    [ProtoMember(5)]
    public bool AllowRentForUnverifiedAccount { get; set; }

    [ProtoMember(6)]
    public int EmployeeGroupId { get; set; }
}
