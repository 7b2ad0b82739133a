/*
 * Protobuf entry for one rate or subscription, with its id, detail id, a rate name and the rental
 * kits it offers, initialized to an empty list.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.Rent
{
    [ProtoContract]
    public class UxAvailableRentBy
    {
        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public int DetailId { get; set; }
        [ProtoMember(3)]
        public string RateName { get; set; } = string.Empty;
        [ProtoMember(4)]
        public IList<UxRentalKitInfo> RentalKitInfos { get; set; } = new List<UxRentalKitInfo>();
    }
}
