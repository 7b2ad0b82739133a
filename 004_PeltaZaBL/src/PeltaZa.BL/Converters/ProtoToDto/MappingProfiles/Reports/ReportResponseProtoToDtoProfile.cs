/*
 * Maps a ReportResponse message onto UxReportResponse, carrying the report along with its warnings
 * and errors.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Reports;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Reports;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Reports
{
	public class ReportResponseProtoToDtoProfile : Profile
	{
		public ReportResponseProtoToDtoProfile()
		{
			// The MapFrom lambdas name each source member, so renaming one becomes a compile
			// error.
			CreateMap<ReportResponse, UxReportResponse>()
				.ForMember(d => d.Report, o => o.MapFrom(s => s.Report))
				.ForMember(d => d.Warnings, o => o.MapFrom(s => s.Warnings))
				.ForMember(d => d.Errors, o => o.MapFrom(s => s.Errors))
				;
		}
	} // end of Report Response Proto To Dto Profile
}
