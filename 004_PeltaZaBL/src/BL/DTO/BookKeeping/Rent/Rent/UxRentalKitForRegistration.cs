/*
 * Protobuf item naming one rental kit to register under a rate detail and subscription detail,
 * with the asset infos attached to it.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.Rent
{
    [ProtoContract]
    public class UxRentalKitForRegistration
    {
        [ProtoMember(1)]
        public int RateDetailId { get; set; }
        [ProtoMember(2)]
        public int AccountSubscriptionDetailId { get; set; }
        [ProtoMember(3)]
        public int RentalKitId { get; set; }
        [ProtoMember(4)]
        public List<UxRentalAssetInfo> RentalAssetInfos { get; set; } = new List<UxRentalAssetInfo>();

    }
}
