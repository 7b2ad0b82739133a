/*
 * Registers an AutoMapper map from the protobuf Email message to the UxEmail DTO, copying the
 * address and verification flag member by member.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Persons;
using BRIRAREN.Libs.Protos.Persons;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Persons
{
    public class EmailToDtoMappingProfile : Profile
    {
        public EmailToDtoMappingProfile()
        {
            CreateMap<Email, UxEmail>()
                .ForMember(x => x.EmailAddress, m => m.MapFrom(y => y.EmailAddress))
                .ForMember(x => x.IsVerified, m => m.MapFrom(y => y.IsVerified));
        }
    }
}
