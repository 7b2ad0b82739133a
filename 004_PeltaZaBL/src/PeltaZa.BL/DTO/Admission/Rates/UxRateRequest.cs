/*
 * Protobuf request naming a single rate by its ID.
 */
using BRIRAREN.Libs.Protos.Common.Protos;
using ProtoBuf;



namespace PeltaZa.BL.DTO.Admission.Rates
{
    [ProtoContract]
    public class UxRateRequest
    {
        [ProtoMember(1)]
        public int RateId { get; set; }
    }
}
