/*
 * Response returning a record Id and a DiiaRequestId, the same pair of fields that
 * UxDiiaTrackDocumentRequest sends, with warnings and errors lists that start empty.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Diia
{
    [ProtoContract]
    public class UxDiiaDocumentResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string DiiaRequestId { get; set; }

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
