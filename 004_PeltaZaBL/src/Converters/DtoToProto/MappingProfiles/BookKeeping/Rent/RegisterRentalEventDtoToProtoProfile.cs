/*
 * Converts a rental-event request DTO into the matching request type from the Protos accounts
 * namespace. The three maps nest: the request map converts its kit list through the kit map, and
 * each kit converts its asset list through the asset map. All three are registered in this one
 * profile, so the outer map finds its element maps.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using BRIRAREN.Libs.Accounts;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.Rent
{
    public class RegisterRentalEventDtoToProtoProfile : Profile
    {
        public RegisterRentalEventDtoToProtoProfile()
        {
            // The event type is cast numerically into EnumSubscriptionEventType, so a source value
            // outside the enum's named members is carried through without any check.
            this.CreateMap<UxRegisterRentalEventRequest, RegisterRentalEventRequest>().ForMember(d => d.AccountId, o => o.MapFrom(s => s.AccountId))
                .ForMember(d => d.SubscriptionEventType, o => o.MapFrom(s => (EnumSubscriptionEventType)s.SubscriptionEventType))
                .ForMember(d => d.RentalKitsForRegistration, o => o.MapFrom(s => s.RentalKitsForRegistration));

            // Applied to each element of RentalKitsForRegistration when the outer request map
            // runs.
            this.CreateMap<UxRentalKitForRegistration, RentalKitForRegistration>().ForMember(d => d.RateDetailId, o => o.MapFrom(s => s.RateDetailId))
                .ForMember(d => d.AccountSubscriptionDetailId, o => o.MapFrom(s => s.AccountSubscriptionDetailId))
                .ForMember(d => d.RentalKitId, o => o.MapFrom(s => s.RentalKitId))
                .ForMember(d => d.RentalAssetInfos, o => o.MapFrom(s => s.RentalAssetInfos));

            // Applied to each element of a kit's RentalAssetInfos list.
            this.CreateMap<UxRentalAssetInfo, RentalAssetInfo>().ForMember(d => d.AssetId, o => o.MapFrom(s => s.AssetId))
                .ForMember(d => d.AssetGroupId, o => o.MapFrom(s => s.AssetGroupId))
                .ForMember(d => d.AssetName, o => o.MapFrom(s => s.AssetName))
                .ForMember(d => d.AssetIdentifiers, o => o.MapFrom(s => s.AssetIdentifiers));

        }
    }
}
