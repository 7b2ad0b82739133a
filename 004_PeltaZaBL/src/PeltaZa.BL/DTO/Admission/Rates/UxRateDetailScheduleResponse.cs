/*
 * Returns a list of rate detail schedules plus warnings and errors over protobuf. The schedules
 * list starts empty, while Warnings and Errors have no initializer and stay null until assigned or
 * deserialized.
 */
using ProtoBuf;
using System.Collections.Generic;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.DTO.Admission.Rates
{
    
    [ProtoContract]
    public class UxRateDetailScheduleResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)] public IList<UxRateDetailSchedule> RateDetailSchedules { get; set; } = new List<UxRateDetailSchedule>();
        [ProtoMember(101)] public IList<UxResponseWarning> Warnings { get; set; }
        [ProtoMember(102)] public IList<UxResponseError> Errors { get; set; }
    }

}
