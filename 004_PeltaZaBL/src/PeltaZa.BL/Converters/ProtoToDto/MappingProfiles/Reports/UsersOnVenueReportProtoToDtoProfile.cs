/*
 * Converts the users-on-venue report from protos into DTOs with two maps: one for each report row,
 * and one for the paged response that wraps the rows with page info, warnings and errors.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Reports;
using BRIRAREN.Libs.Protos.Reports;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Reports
{
	public class UsersOnVenueReportProtoToDtoProfile : Profile
	{
		public UsersOnVenueReportProtoToDtoProfile()
		{
			// AutoMapper builds every map at configuration time, so the order of these two
			// CreateMap calls does not matter.
			CreateMap<UserOnVenueReport, UxUserOnVenueReport>()
				.ForMember(d => d.AccountSubscriptionDetailId, o => o.MapFrom(s => s.AccountSubscriptionDetailId))
				.ForMember(d => d.AccountSubscriptionId, o => o.MapFrom(s => s.AccountSubscriptionId))
				.ForMember(d => d.AccountId, o => o.MapFrom(s => s.AccountId))
				.ForMember(d => d.AccountName, o => o.MapFrom(s => s.AccountName))
				.ForMember(d => d.RateDetailId, o => o.MapFrom(s => s.RateDetailId))
				.ForMember(d => d.RateName, o => o.MapFrom(s => s.RateName))
				.ForMember(d => d.VenueName, o => o.MapFrom(s => s.VenueName))
				;

			// Rows in UserOnVenueReports that are UserOnVenueReport messages are converted one by
			// one through the row map above.
			CreateMap<UsersOnVenueReportResponse, UxUsersOnVenueReportResponse>()
				.ForMember(d => d.UserOnVenueReports, o => o.MapFrom(s => s.UserOnVenueReports))
				.ForMember(d => d.PageResponse, o => o.MapFrom(s => s.PageResponse))
				.ForMember(d => d.Warnings, o => o.MapFrom(s => s.Warnings))
				.ForMember(d => d.Errors, o => o.MapFrom(s => s.Errors))
				;
		} // end of Ctr
	} // end of UsersOnVenueReportProtoToDtoProfile
}
