/*
 * Registers one AutoMapper conversion from the additional-account request DTO to its message type,
 * copying UserId and Name.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Accounts;

public class UxAdditionalAccountRequestToProtoMappingProfile : Profile
{
    public UxAdditionalAccountRequestToProtoMappingProfile()
    {
        CreateMap<DTO.Accounts.UxAdditionalAccountRequest, AdditionalAccountRequest>()
            .ForMember(x => x.UserId, m => m.MapFrom(y => y.UserId))
            .ForMember(x => x.Name, m =>
            {
                // A null or empty Name is skipped, leaving the destination's default value.
                m.PreCondition(y => !string.IsNullOrEmpty(y.Name));
                m.MapFrom(y => y.Name);
            });
    }
}
