/*
 * Configures AutoMapper to build a GrdEntry from a UxGrdEntry, copying price, quantity, VAT and
 * serial-generation values member for member.
 */
using System.Linq;
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;
using PeltaZa.BL.DTO.BookKeeping.Grd;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Grd;

internal class UxGrdEntryToProtoMappingProfile: Profile
{
	public UxGrdEntryToProtoMappingProfile() 
	{
		CreateMap<UxGrdEntry, GrdEntry>()
			.ForMember(x => x.AssetId, m => m.MapFrom(y => y.AssetId))
			.ForMember(x => x.CostPerUnit, m => m.MapFrom(y => y.CostPerUnit))
			.ForMember(x => x.DeliveryCost, m => m.MapFrom(y => y.DeliveryCost))
			.ForMember(x => x.GenerateSerialNumbers, m => m.MapFrom(y => y.GenerateSerialNumbers))
			.ForMember(x => x.Quantity, m => m.MapFrom(y => y.Quantity))
			.ForMember(x => x.SerialNumbers, m => m.MapFrom(y => y.SerialNumbers.Select(x => x.SerialNumber)))
			.ForMember(x => x.VatRate, m => m.MapFrom(y => y.VatRate));
	}
}
