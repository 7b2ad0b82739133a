/*
 * Request carrying one DiiaBarCode string as protobuf field 1.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Diia
{
    [ProtoContract]
    public class UxDiiaRequestDocument
    {
        [ProtoMember(1)]
        public string DiiaBarCode { get; set; }
    }
}
