/*
 * Protobuf message naming one rent held by an account, which links a subscription detail, a rate
 * detail and a rental kit with its display name.
 */
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Rent
{
    [ProtoContract]
    public class UxAccountActiveRent
    {
        [ProtoMember(1)]
        public int SubscriptionDetailId { get; set; }

        [ProtoMember(2)]
        public int AccountId { get; set; }

        [ProtoMember(3)]
        public int RateDetailId { get; set; }

        [ProtoMember(4)]
        public int RentalKitId { get; set; }

        [ProtoMember(5)]
        public string RentalKitName { get; set; } = string.Empty;
    }
}
