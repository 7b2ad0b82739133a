/*
 * Registers an AutoMapper map that turns a proto CompaniesResponse into UxCompanyResponse by
 * carrying its Companies member across.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Companies;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.Companies;

class CompanyResponseToDtoMappingProfile : Profile
{
    public CompanyResponseToDtoMappingProfile()
    {
        // Each company inside the collection is converted through whatever map the configuration
        // holds for its type.
        CreateMap<CompaniesResponse, UxCompanyResponse>()
            .ForMember(x => x.Companies, m => m.MapFrom(y => y.Companies));
    }
}
