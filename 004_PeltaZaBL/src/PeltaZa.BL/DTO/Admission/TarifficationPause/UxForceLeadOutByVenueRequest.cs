/*
 * Request and response for a forced lead-out at one venue. The request names the venue by id, and
 * the response reports how many items were processed and how many failed.
 */
using PeltaZa.BL.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Admission.TarifficationPause
{
    [ProtoContract]
    public class UxForceLeadOutByVenueRequest
    {
        [ProtoMember(1)]
        public int VenueId { get; set; }
    }

    [ProtoContract]
    public class UxForceLeadOutByVenueResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public int ProcessedCount { get; set; }

        [ProtoMember(2)]
        public int FailedCount { get; set; }

        /// <summary>
        /// Warnings and errors use tags 101 and 102 and start as empty lists.
        /// </summary>
        [ProtoMember(101)]
        public System.Collections.Generic.IList<PeltaZa.BL.DTO.Common.UxResponseWarning> Warnings { get; set; } = new System.Collections.Generic.List<PeltaZa.BL.DTO.Common.UxResponseWarning>();

        [ProtoMember(102)]
        public System.Collections.Generic.IList<PeltaZa.BL.DTO.Common.UxResponseError> Errors { get; set; } = new System.Collections.Generic.List<PeltaZa.BL.DTO.Common.UxResponseError>();
    }
}
