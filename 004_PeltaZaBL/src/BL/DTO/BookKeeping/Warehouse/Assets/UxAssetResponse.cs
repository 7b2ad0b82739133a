/*
 * Protobuf response returning a list of assets plus a TotalCount that is sent as its own field,
 * not taken from Assets.Count. Warnings and errors sit at tags 101 and 102.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets
{
    [ProtoContract]
    public class UxAssetResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public IList<UxAsset> Assets { get; set; }
        [ProtoMember(2)]
        public int TotalCount { get; set; }
        [ProtoMember(101)]
        public IList<UxResponseWarning>? Warnings { get; set; }
        [ProtoMember(102)]
        public IList<UxResponseError>? Errors { get; set; }

    }
}
