/*
 * Returns a list of rate groups plus warnings and errors over protobuf. All three lists start
 * empty, so code building a response can add entries straight away.
 */
using ProtoBuf;
using System.Collections.Generic;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.DTO.Admission.RateGroups
{
    [ProtoContract]
    public class UxRateGroupResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)] public IList<UxRateGroup> RateGroups { get; set; } = new List<UxRateGroup>();

        [ProtoMember(101)] public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();
        [ProtoMember(102)] public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
