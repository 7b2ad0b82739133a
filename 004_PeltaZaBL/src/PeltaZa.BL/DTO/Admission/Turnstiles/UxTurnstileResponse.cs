/*
 * Reply listing turnstiles, with warnings and errors on tags 101 and 102. All three lists start
 * empty rather than null, so a reply built here can be enumerated directly.
 */
using System.Collections.Generic;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Admission.Turnstiles
{
    [ProtoContract]
    public class UxTurnstileResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public IList<UxTurnstile> Turnstiles { get; set; } = new List<UxTurnstile>();

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
