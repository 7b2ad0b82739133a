/*
 * Request naming a record by its Id together with its DiiaRequestId.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Diia
{
    [ProtoContract]
    public class UxDiiaTrackDocumentRequest
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public string DiiaRequestId { get; set; }
    }
}
