/*
 * Protobuf message splitting available rent into two lists of the same shape, one keyed by rates
 * and one by subscriptions.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.Rent
{
    [ProtoContract]
    public class UxAvailableRent
    {
        [ProtoMember(1)]
        public IList<UxAvailableRentBy> AvailableRentByRates { get; set; } = new List<UxAvailableRentBy>();
        [ProtoMember(2)]
        public IList<UxAvailableRentBy> AvailableRentBySubscriptions { get; set; } = new List<UxAvailableRentBy>();
    }
}
