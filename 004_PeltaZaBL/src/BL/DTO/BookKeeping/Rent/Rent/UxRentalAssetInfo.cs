/*
 * Protobuf description of one rentable asset: its id, the asset group it belongs to, its name and
 * a list of identifier strings.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.Rent
{
    [ProtoContract]
    public class UxRentalAssetInfo
    {
        [ProtoMember(1)]
        public int AssetId { get; set; }
        [ProtoMember(2)]
        public int AssetGroupId { get; set; }
        [ProtoMember(3)]
        public string AssetName { get; set; } = string.Empty;
        [ProtoMember(4)]
        public IList<string> AssetIdentifiers { get; set; } = new List<string>();
    }
}
