/*
 * Converts a UxPhoneNumbersRequest into the proto PhoneNumbersRequest. Optional dates become
 * UTC-midnight Timestamps, and paging values are copied unchanged.
 */
using Google.Protobuf.WellKnownTypes;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Reports;
using PeltaZa.BL.DTO.Reports;

namespace PeltaZa.BL.Grpc.Reports
{
    internal static class PhoneNumbersProtoRequest
    {
        internal static PhoneNumbersRequest Create(UxPhoneNumbersRequest request)
        {
            return new PhoneNumbersRequest
            {
                FromDate = ToCalendarDay(request.FromDate),
                ToDate = ToCalendarDay(request.ToDate),
                PageRequest = new PageRequest
                {
                    Page = request.Page,
                    PageSize = request.PageSize
                }
            };
        }

        private static Timestamp? ToCalendarDay(DateTime? day)
        {
            if (day is null)
            {
                return null;
            }

            // Keeps only the date part and relabels it as UTC without shifting it, which
            // Timestamp.FromDateTime requires. For example, a value at 17:45 local time on some
            // day becomes 00:00 UTC on that same day. Null dates stay null.
            return Timestamp.FromDateTime(DateTime.SpecifyKind(day.Value.Date, DateTimeKind.Utc));
        }
    }
}
