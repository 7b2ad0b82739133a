/*
 * A holiday period with a name and begin and end times, sent over protobuf and shown in a grid.
 * GridIgnore hides the ID on the holidays page, and the other three columns get header keys from
 * GridHeaderName.
 */
using PeltaZa.BL.Attributes;
using ProtoBuf;
using System;
using System.ComponentModel.DataAnnotations;

namespace PeltaZa.BL.DTO.Admission.Holidays
{
    [ProtoContract]
    public class UxHoliday
    {
        [GridIgnore(EnumPages.EnumHolidays)]
        [ProtoMember(1)]
        public int HolidayId { get; set; }

        [GridHeaderName("UxHoliday_Name")]
        [ProtoMember(2)]
        public string Name { get; set; }

        [GridHeaderName("UxHoliday_BeginTime")]
        [ProtoMember(3)]
        public DateTime BeginTime { get; set; }

        [GridHeaderName("UxHoliday_EndTime")]
        [ProtoMember(4)]
        public DateTime EndTime { get; set; }
    }
}
