/*
 * Protobuf description of a rental kit with its name and the assets it contains, the asset list
 * initialized empty.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.Rent
{
    [ProtoContract]
    public class UxRentalKitInfo
    {
        [ProtoMember(1)]
        public int RentalKitId { get; set; }
        [ProtoMember(2)]
        public string RentalKitName { get; set; } = string.Empty;
        [ProtoMember(3)]
        public IList<UxRentalAssetInfo> RentalAssetInfos { get; set; } = new List<UxRentalAssetInfo>();
    }
}
