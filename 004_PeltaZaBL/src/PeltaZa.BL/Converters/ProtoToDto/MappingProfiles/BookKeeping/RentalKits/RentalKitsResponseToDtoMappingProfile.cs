/*
 * Converts a proto RentalKitsResponse into UxRentalKitsResponse, carrying its errors, warnings and
 * rental kits across.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.RentalKits;

class RentalKitsResponseToDtoMappingProfile : Profile
{
    public RentalKitsResponseToDtoMappingProfile()
    {
        // All three members are nested values, so this map relies on maps for their element types
        // being present in the same configuration.
        CreateMap<RentalKitsResponse, UxRentalKitsResponse>()
            .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors))
            .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
            .ForMember(x => x.RentalKits, m => m.MapFrom(y => y.RentalKits));
    }
}
