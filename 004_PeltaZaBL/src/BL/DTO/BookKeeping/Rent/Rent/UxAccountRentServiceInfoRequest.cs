/*
 * Protobuf request that asks for rent service info by account id.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Rent
{
    [ProtoContract]
    public class UxAccountRentServiceInfoRequest
    {
        [ProtoMember(1)]
        public int AccountId { get; set; }
    }
}
