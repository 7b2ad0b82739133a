/*
 * Declares AutoMapper conversions from the account DTOs to the account message types: one for a
 * single account identifier and one for a whole account. Most members are copied by name through
 * MapFrom, while the optional text members carry a precondition instead. The account map hands its
 * identifier collection to AutoMapper, which can convert the items with the identifier map
 * declared alongside it.
 */
using AutoMapper;
using BRIRAREN.Libs.Accounts;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Accounts;

public class UxAccountDtoToProtoMappingProfile : Profile
{
    public UxAccountDtoToProtoMappingProfile()
    {
        // Name, IdentifierData and Reason have a PreCondition but no MapFrom, so AutoMapper maps
        // them by matching name only when the source string is non-empty. For null or empty input
        // the member is skipped and the destination keeps its default value.
        CreateMap<DTO.Accounts.UxAccountIdentifier, AccountIdentifier>()
            .ForMember(x => x.AccountIdentifierId, m => m.MapFrom(y => y.AccountIdentifierId))
            .ForMember(x => x.AccountId, m => m.MapFrom(y => y.AccountId))
            .ForMember(x => x.Name, m => m.PreCondition(y => !string.IsNullOrEmpty(y.Name)))
            .ForMember(x => x.IdentifierData, m => m.PreCondition(y => !string.IsNullOrEmpty(y.IdentifierData)))
            .ForMember(x => x.IsDeleted, m => m.MapFrom(y => y.IsDeleted))
            .ForMember(x => x.CreatedTime, m => m.MapFrom(y => y.CreatedTime))
            .ForMember(x => x.CreatedUserId, m => m.MapFrom(y => y.CreatedUserId))
            .ForMember(x => x.DeletedTime, m => m.MapFrom(y => y.DeletedTime))
            .ForMember(x => x.DeletedUserId, m => m.MapFrom(y => y.DeletedUserId))
            .ForMember(x => x.Reason, m => m.PreCondition(y => !string.IsNullOrEmpty(y.Reason)));

        CreateMap<DTO.Accounts.UxAccount, Account>()
            .ForMember(x => x.AccountId, m => m.MapFrom(y => y.AccountId))
            .ForMember(x => x.BranchId, m => m.MapFrom(y => y.BranchId))
            .ForMember(x => x.UserId, m => m.MapFrom(y => y.UserId))
            .ForMember(x => x.Name, m => m.PreCondition(y => !string.IsNullOrEmpty(y.Name)))
            .ForMember(x => x.Balance, m => m.MapFrom(y => y.Balance))
            .ForMember(x => x.LastTransactionTime, m => m.MapFrom(y => y.LastTransactionTime))
            .ForMember(x => x.LastActivityTime, m => m.MapFrom(y => y.LastActivityTime))
            .ForMember(x => x.IsMain, m => m.MapFrom(y => y.IsMain))
            .ForMember(x => x.CreatedTime, m => m.MapFrom(y => y.CreatedTime))
            .ForMember(x => x.LastModifiedTime, m => m.MapFrom(y => y.LastModifiedTime))
            .ForMember(x => x.IsDeleted, m => m.MapFrom(y => y.IsDeleted))
            .ForMember(x => x.AccountIdentifiers, m => m.MapFrom(y => y.AccountIdentifiers))
            .ForMember(x => x.PersonName, m => m.PreCondition(y => !string.IsNullOrEmpty(y.PersonName)))
            .ForMember(x => x.PersonEmail, m => m.PreCondition(y => !string.IsNullOrEmpty(y.PersonEmail)))
            .ForMember(x => x.PersonPhone, m => m.PreCondition(y => !string.IsNullOrEmpty(y.PersonPhone)))
            .ForMember(x => x.DayOfBirth, m => m.MapFrom(y => y.DayOfBirth))
            .ForMember(x => x.BonusBalance, m => m.MapFrom(y => y.BonusBalance))
            .ForMember(x => x.AccountStatus, m => m.MapFrom(y => y.AccountStatus));
    }
}
