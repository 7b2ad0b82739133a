/*
 * Response with a Success flag that is false unless set, plus warnings and errors lists that start
 * empty instead of null.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Diia
{
    [ProtoContract]
    public class UxDiiaDocumentPackageResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public bool Success { get; set; }

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
