/*
 * Protobuf record of one rental kit issued to an account under a subscription detail. Its kit info
 * is initialized non-null.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Rent
{
    [ProtoContract]
    public class UxIssuedRentalKitInfo
    {
        [ProtoMember(1)]
        public int AccountId { get; set; }
        [ProtoMember(2)]
        public int SubscriptionDetailId { get; set; }
        [ProtoMember(3)]
        public UxRentalKitInfo RentalKitInfo { get; set; } = new UxRentalKitInfo();
    }
}
