/*
 * Registers an AutoMapper profile that copies the proto Account message into the UxAccount DTO,
 * one destination member at a time. The map is created in the constructor, so it takes effect once
 * the profile is added to a mapper configuration. The profile holds no state of its own, and each
 * member reads the source property of the same name.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Accounts
{
    public class UxAccountProtoToDtoMappingProfile : Profile
    {
        public UxAccountProtoToDtoMappingProfile()
        {
            // Every member is listed explicitly even though the names match; where a source
            // property's type differs from the DTO's, AutoMapper needs a converter or map for that
            // pair or mapping fails.
            CreateMap<BRIRAREN.Libs.Protos.Accounts.Account, UxAccount>()
                .ForMember(x => x.AccountId, m => m.MapFrom(y => y.AccountId))
                .ForMember(x => x.BranchId, m => m.MapFrom(y => y.BranchId))
                .ForMember(x => x.UserId, m => m.MapFrom(y => y.UserId))
                .ForMember(x => x.Name, m => m.MapFrom(y => y.Name))
                .ForMember(x => x.Balance, m => m.MapFrom(y => y.Balance))
                .ForMember(x => x.LastTransactionTime, m => m.MapFrom(y => y.LastTransactionTime))
                .ForMember(x => x.LastActivityTime, m => m.MapFrom(y => y.LastActivityTime))
                .ForMember(x => x.IsMain, m => m.MapFrom(y => y.IsMain))
                .ForMember(x => x.CreatedTime, m => m.MapFrom(y => y.CreatedTime))
                .ForMember(x => x.LastModifiedTime, m => m.MapFrom(y => y.LastModifiedTime))
                .ForMember(x => x.IsDeleted, m => m.MapFrom(y => y.IsDeleted))
                .ForMember(x => x.AccountIdentifiers, m => m.MapFrom(y => y.AccountIdentifiers))
                .ForMember(x => x.PersonName, m => m.MapFrom(y => y.PersonName))
                .ForMember(x => x.PersonEmail, m => m.MapFrom(y => y.PersonEmail))
                .ForMember(x => x.PersonPhone, m => m.MapFrom(y => y.PersonPhone))
                .ForMember(x => x.DayOfBirth, m => m.MapFrom(y => y.DayOfBirth))
                .ForMember(x => x.BonusBalance, m => m.MapFrom(y => y.BonusBalance))
                .ForMember(x => x.AccountStatus, m => m.MapFrom(y => y.AccountStatus));
        }
    }
}
