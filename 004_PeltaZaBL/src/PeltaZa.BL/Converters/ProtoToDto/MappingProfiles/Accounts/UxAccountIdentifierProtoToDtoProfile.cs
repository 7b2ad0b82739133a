/*
 * Registers the AutoMapper map from an AccountIdentifier protobuf message to UxAccountIdentifier,
 * copying each field by name and replacing null text with empty strings.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Accounts;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Accounts;

public class UxAccountIdentifierProtoToDtoMappingProfile : Profile
{
    public UxAccountIdentifierProtoToDtoMappingProfile()
    {
        // Name, IdentifierData and Reason fall back to string.Empty, so a null source string
        // arrives as "" rather than null. The id, flag, time and user fields pass through with no
        // fallback.
        CreateMap<AccountIdentifier, UxAccountIdentifier>()
            .ForMember(x => x.AccountIdentifierId, m => m.MapFrom(y => y.AccountIdentifierId))
            .ForMember(x => x.AccountId, m => m.MapFrom(y => y.AccountId))
            .ForMember(x => x.Name, m => m.MapFrom(y => y.Name ?? string.Empty))
            .ForMember(x => x.IdentifierData, m => m.MapFrom(y => y.IdentifierData ?? string.Empty))
            .ForMember(x => x.IsDeleted, m => m.MapFrom(y => y.IsDeleted))
            .ForMember(x => x.CreatedTime, m => m.MapFrom(y => y.CreatedTime))
            .ForMember(x => x.CreatedUserId, m => m.MapFrom(y => y.CreatedUserId))
            .ForMember(x => x.DeletedTime, m => m.MapFrom(y => y.DeletedTime))
            .ForMember(x => x.DeletedUserId, m => m.MapFrom(y => y.DeletedUserId))
            .ForMember(x => x.Reason, m => m.MapFrom(y => y.Reason ?? string.Empty));
    }
}
