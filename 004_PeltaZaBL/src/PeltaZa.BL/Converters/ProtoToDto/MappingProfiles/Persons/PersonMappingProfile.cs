/*
 * Registers an AutoMapper map that turns a protobuf Person into a UxPerson DTO by copying each
 * listed member explicitly.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Persons;
using BRIRAREN.Libs.Protos.Persons;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Persons
{
    public class PersonToDtoMappingProfile : Profile
    {
        public PersonToDtoMappingProfile()
        {
            CreateMap<Person, UxPerson>()
                .ForMember(x => x.PersonId, m => m.MapFrom(y => y.PersonId))
                .ForMember(x => x.FirstName, m => m.MapFrom(y => y.FirstName))
                .ForMember(x => x.LastName, m => m.MapFrom(y => y.LastName))
                .ForMember(x => x.Email, m => m.MapFrom(f => f.Email))
                .ForMember(x => x.Phones, m => m.MapFrom(y => y.Phones))
                .ForMember(x => x.Photo, m => m.MapFrom(y => y.Photo))
                .ForMember(x => x.Document, m => m.MapFrom(y => y.Document))
                .ForMember(x => x.DateOfBirth, m => m.MapFrom(y => y.DateOfBirth));
        }
    }
}
