/*
 * Protobuf request registering one subscription event for an account, identified by a rate detail
 * id and an account subscription detail id.
 */
using PeltaZa.BL.Common;
using BRIRAREN.Libs.Accounts;
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Rent
{
    [ProtoContract]
    public class UxRegisterSubscriptionEventRequest
    {
        [ProtoMember(1)]
        public int AccountId { get; set; }
        [ProtoMember(2)]
        public int RateDetailId { get; set; }
        [ProtoMember(3)]
        public int AccountSubscriptionDetailId { get; set; }
        [ProtoMember(4)]
        public EnumSubscriptionEventType SubscriptionEventType { get; set; }
    }
}
