/*
 * Defines the AutoMapper maps from the protobuf report of rental kits in use to its Ux DTOs. Each
 * report row carries the account id and name and the kit's name. The response wraps a page of rows
 * together with paging data, warnings and errors.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Reports;
using BRIRAREN.Libs.Protos.Reports;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Reports
{
	public class RentalKitsInUseReportProtoToDtoProfile : Profile
	{
		public RentalKitsInUseReportProtoToDtoProfile()
		{
			CreateMap<RentalKitsInUseReport, UxRentalKitsInUseReport>()
				.ForMember(d => d.AccountId, o => o.MapFrom(s => s.AccountId))
				.ForMember(d => d.AccountName, o => o.MapFrom(s => s.AccountName))
				.ForMember(d => d.RentalKitName, o => o.MapFrom(s => s.RentalKitName))
				;

			// Each element of RentalKitsInUseReports is converted through the row map defined just
			// above.
			CreateMap<RentalKitsInUseReportResponse, UxRentalKitsInUseReportResponse>()
				.ForMember(d => d.RentalKitsInUseReports, o => o.MapFrom(s => s.RentalKitsInUseReports))
				.ForMember(d => d.PageResponse, o => o.MapFrom(s => s.PageResponse))
				.ForMember(d => d.Warnings, o => o.MapFrom(s => s.Warnings))
				.ForMember(d => d.Errors, o => o.MapFrom(s => s.Errors))
				;
		} // end of Ctr
	} // end of RentalKitsInUseReportProtoToDtoProfile
}
