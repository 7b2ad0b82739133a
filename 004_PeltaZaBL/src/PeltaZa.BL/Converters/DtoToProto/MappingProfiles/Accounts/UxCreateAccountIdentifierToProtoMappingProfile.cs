/*
 * Configures the AutoMapper map from UxCreateAccountIdentifierRequest to
 * CreateAccountIdentifierRequest, copying AccountId directly.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Accounts;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Accounts
{
    public class UxCreateAccountIdentifierToProtoMappingProfile : Profile
    {
        public UxCreateAccountIdentifierToProtoMappingProfile()
        {
            CreateMap<UxCreateAccountIdentifierRequest, CreateAccountIdentifierRequest>()
                .ForMember(d => d.AccountId, m => m.MapFrom(s => s.AccountId))
                .ForMember(d => d.Identifier, m => m.PreCondition(s => !string.IsNullOrWhiteSpace(s.Identifier)))
                .ForMember(d => d.Reason, m => m.PreCondition(s => !string.IsNullOrWhiteSpace(s.Reason)));
        }
    }
}
