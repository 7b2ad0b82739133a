/*
 * One row linking an account to a rental kit name; its protobuf tags are 1, 2 and 5.
 */
using ProtoBuf;
namespace PeltaZa.BL.DTO.Reports;

[ProtoContract()]
public class UxRentalKitsInUseReport
{
    [ProtoMember(1)]
    public int AccountId { get; set; }
    [ProtoMember(2)]
    public string AccountName { get; set; }
    
    [ProtoMember(5)]
    public string RentalKitName { get; set; }
}
