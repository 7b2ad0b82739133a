/*
 * Returns a list of asset articles with warnings and errors as a protobuf-net message; none of the
 * three lists is initialized, so each one is null until it is assigned.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetArticles
{
    [ProtoContract]
    public class UxAssetArticlesResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public List<UxAssetArticle> AssetArticles { get; set; }

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; }

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; }
    }
}
