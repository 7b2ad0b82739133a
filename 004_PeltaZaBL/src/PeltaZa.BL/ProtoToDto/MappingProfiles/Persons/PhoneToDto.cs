/*
 * Defines the AutoMapper map from a person's protobuf phone message to its UI DTO, copying the
 * number, the primary flag and the verified flag unchanged.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Persons;
using BRIRAREN.Libs.Protos.Persons;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Persons;

public class PhoneToDtoMappingProfile : Profile
{
    public PhoneToDtoMappingProfile()
    {
        CreateMap<Phone, UxPhone>()
            .ForMember(x => x.PhoneNumber, m => m.MapFrom(y => y.PhoneNumber))
            .ForMember(x => x.IsPrimary, m => m.MapFrom(y => y.IsPrimary))
            .ForMember(x => x.IsVerified, m => m.MapFrom(y => y.IsVerified));
    }
}
