/*
 * Returns a list of rate details plus warnings and errors over protobuf. All three lists start
 * empty, and each detail carries its own schedules in RateDetailSchedules.
 */
using ProtoBuf;
using System.Collections.Generic;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.DTO.Admission.Rates
{
    
    [ProtoContract]
    public class UxRateDetailResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)] public IList<UxRateDetail> RateDetails { get; set; } = new List<UxRateDetail>();
        [ProtoMember(101)] public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();
        [ProtoMember(102)] public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }

}
