/*
 * Protobuf request carrying one asset to manage, plus flags asking for barcode and SKU generation.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets
{
    [ProtoContract]
    public class UxManageAssetRequest
    {
        [ProtoMember(1)]
        public UxAsset Asset { get; set; }
        [ProtoMember(2)]
        public bool GenerateBarCodes { get; set; }
        [ProtoMember(3)]
        public bool GenerateSKU { get; set; }
    }
}
