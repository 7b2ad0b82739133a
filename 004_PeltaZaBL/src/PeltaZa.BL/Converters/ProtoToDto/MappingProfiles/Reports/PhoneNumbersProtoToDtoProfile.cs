/*
 * Defines the AutoMapper maps from the phone-number report's protobuf messages to the Ux DTOs: a
 * single entry, a page of entries, and an export file. Every member is named with its own MapFrom
 * lambda, so a renamed field on either side fails to compile here instead of being left unmapped.
 * The response map converts each element of PhoneNumbers through the entry map above it.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Reports;
using BRIRAREN.Libs.Protos.Reports;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Reports
{
	public class PhoneNumbersProtoToDtoProfile : Profile
	{
		public PhoneNumbersProtoToDtoProfile()
		{
			CreateMap<PhoneNumberEntry, UxPhoneNumberEntry>()
				.ForMember(d => d.PhoneNumber, o => o.MapFrom(s => s.PhoneNumber))
				.ForMember(d => d.LastName, o => o.MapFrom(s => s.LastName))
				.ForMember(d => d.FirstName, o => o.MapFrom(s => s.FirstName))
				.ForMember(d => d.LastVisit, o => o.MapFrom(s => s.LastVisit))
				.ForMember(d => d.AddedTime, o => o.MapFrom(s => s.AddedTime))
				;

			// The PhoneNumbers collection is converted element by element through the
			// PhoneNumberEntry map defined just above.
			CreateMap<PhoneNumbersResponse, UxPhoneNumbersResponse>()
				.ForMember(d => d.PhoneNumbers, o => o.MapFrom(s => s.PhoneNumbers))
				.ForMember(d => d.PageResponse, o => o.MapFrom(s => s.PageResponse))
				.ForMember(d => d.Warnings, o => o.MapFrom(s => s.Warnings))
				.ForMember(d => d.Errors, o => o.MapFrom(s => s.Errors))
				;

			// Content arrives as a protobuf ByteString and is turned into a plain byte array for
			// the DTO.
			CreateMap<PhoneNumbersExportResponse, UxPhoneNumbersExportResponse>()
				.ForMember(d => d.FileName, o => o.MapFrom(s => s.FileName))
				.ForMember(d => d.Content, o => o.MapFrom(s => s.Content.ToByteArray()))
				.ForMember(d => d.RowCount, o => o.MapFrom(s => s.RowCount))
				.ForMember(d => d.Warnings, o => o.MapFrom(s => s.Warnings))
				.ForMember(d => d.Errors, o => o.MapFrom(s => s.Errors))
				;
		} // end of Ctr
	} // end of PhoneNumbersProtoToDtoProfile
}
