/*
 * Response returning the affected ids with warnings and errors; unlike several other responses
 * here, none of these lists is initialized, so each starts out null.
 */
using PeltaZa.BL.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Common
{
    [ProtoContract]
    public class UxCommonManageResponse : IWarningsErrorsApiHubResponse, IManageCommonResponse
    {
        [ProtoMember(1)]
        public IList<int> Ids { get; set; }

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; }

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; }
    }
}
