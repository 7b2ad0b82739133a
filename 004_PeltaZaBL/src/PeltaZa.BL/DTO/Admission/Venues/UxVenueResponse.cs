/*
 * Reply listing venues, with warnings and errors on tags 101 and 102. All three lists start empty,
 * so a reply built here can be enumerated without a null check.
 */
using System.Collections.Generic;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Admission.Venues
{
    [ProtoContract]
    public class UxVenueResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public IList<UxVenue> Venues { get; set; } = new List<UxVenue>();

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
