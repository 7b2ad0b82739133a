/*
 * Protobuf request naming asset article ids to delete for one asset.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets
{
    [ProtoContract]
    public class UxDeleteAssetArticleRequest
    {
        [ProtoMember(1)]
        public IList<int> AssetArticleIds { get; set; }
        [ProtoMember(2)]
        public int AssetId { get; set; }

    }
}
