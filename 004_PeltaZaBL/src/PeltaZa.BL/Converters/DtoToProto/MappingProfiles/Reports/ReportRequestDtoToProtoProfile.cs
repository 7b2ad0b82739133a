/*
 * Configures AutoMapper to build a ReportRequest from a UxReportRequest, copying the date range
 * and paging request and adding a timezone offset for each end.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Reports;
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.DTO.Reports;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Reports;

public class ReportRequestDtoToProtoProfile: Profile
{
	public ReportRequestDtoToProtoProfile()
	{
		CreateMap<UxReportRequest, ReportRequest>()
			.ForMember(d => d.StartDate, o => o.MapFrom(s => s.StartDate))
			.ForMember(d => d.EndDate, o => o.MapFrom(s => s.EndDate))
			.ForMember(d => d.StartTimezoneOffset, 
				o => 
					o.MapFrom(s => DateTimeUtils.GetHoursOffset(s.StartDate)))
			.ForMember(d => d.EndTimezoneOffset, 
				o => 
					o.MapFrom(s => DateTimeUtils.GetHoursOffset(s.EndDate)))
			.ForMember(d => d.PageRequest, o => o.MapFrom(s => s.PageRequest))
			;
	}
}
