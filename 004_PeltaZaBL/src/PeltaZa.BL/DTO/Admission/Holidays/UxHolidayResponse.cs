/*
 * Returns a list of holidays plus warnings and errors over protobuf. All three lists start empty,
 * so a response built in code has no null lists unless one is assigned.
 */
using System.Collections.Generic;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Admission.Holidays
{
    [ProtoContract]
    public class UxHolidayResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)] public IList<UxHoliday> Holidays { get; set; } = new List<UxHoliday>();

        [ProtoMember(101)] public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();
        [ProtoMember(102)] public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
