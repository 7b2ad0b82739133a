/*
 * Protobuf request registering a subscription event of the given type for an account, carrying a
 * list of rental kits with their assets that starts empty.
 */
using PeltaZa.BL.Common;
using BRIRAREN.Libs.Accounts;
using ProtoBuf;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.Rent
{
    [ProtoContract]
    public class UxRegisterRentalEventRequest 
    {
        [ProtoMember(1)]
        public int AccountId { get; set; }
        [ProtoMember(2)]
        public List<UxRentalKitForRegistration> RentalKitsForRegistration { get; set; } = new List<UxRentalKitForRegistration>();
        [ProtoMember(3)]
        public EnumSubscriptionEventType SubscriptionEventType { get; set; }
    }
}
