/*
 * Protobuf payload for one account: rent still available to it and the rental kits already issued
 * to it, both initialized so readers get empty rather than null.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.Rent
{
    [ProtoContract]
    public class UxAccountRentServiceInfo
    {
        [ProtoMember(1)]
        public int AccountId { get; set; }
        [ProtoMember(2)]
        public UxAvailableRent? AvailableRent { get; set; } = new UxAvailableRent();
        [ProtoMember(3)]
        public IList<UxIssuedRentalKitInfo> IssuedRentalIKitInfos { get; set; } = new List<UxIssuedRentalKitInfo>();
    }
}
