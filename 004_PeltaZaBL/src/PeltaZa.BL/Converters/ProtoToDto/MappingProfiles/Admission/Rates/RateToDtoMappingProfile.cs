/*
 * Maps a protobuf Rate message onto the UxRate DTO, naming each listed destination member together
 * with its same-named source member. AutoMapper runs this constructor when the profile is added to
 * a configuration, and the map then applies to every Rate it converts.
 */
using AutoMapper;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Admission.Rates
{
    public class RateToDtoMappingProfile : Profile
    {
        public RateToDtoMappingProfile()
        {
            // The types are written fully qualified because this file imports neither of their
            // namespaces.
            CreateMap<BRIRAREN.Libs.Protos.Admission.Rate, PeltaZa.BL.DTO.Admission.Rates.UxRate>()
                .ForMember(dest => dest.RateId, m => m.MapFrom(src => src.RateId))
                .ForMember(dest => dest.RateType, m => m.MapFrom(src => src.RateType))
                .ForMember(dest => dest.Name, m => m.MapFrom(src => src.Name))
                .ForMember(dest => dest.Price, m => m.MapFrom(src => src.Price))
                .ForMember(dest => dest.Code, m => m.MapFrom(src => src.Code))
                .ForMember(dest => dest.Priority, m => m.MapFrom(src => src.Priority))
                .ForMember(dest => dest.RateGroupId, m => m.MapFrom(src => src.RateGroupId))
                .ForMember(dest => dest.RateGroupName, m => m.MapFrom(src => src.RateGroupName))
                .ForMember(dest => dest.OpenDate, m => m.MapFrom(src => src.OpenDate))
                .ForMember(dest => dest.CloseDate, m => m.MapFrom(src => src.CloseDate))
                .ForMember(dest => dest.DurationType, m => m.MapFrom(src => src.DurationType))
                .ForMember(dest => dest.DurationValue, m => m.MapFrom(src => src.DurationValue))
                .ForMember(dest => dest.SellingType, m => m.MapFrom(src => src.SellingType))
                .ForMember(dest => dest.ActivationType, m => m.MapFrom(src => src.ActivationType))
                .ForMember(dest => dest.IsEligibleForSale, m => m.MapFrom(src => src.IsEligibleForSale))
                .ForMember(dest => dest.IsEligibleForExternalSale, m => m.MapFrom(src => src.IsEligibleForExternalSale))
                .ForMember(dest => dest.IsActive, m => m.MapFrom(src => src.IsActive))
                .ForMember(dest => dest.IsGlobalFavourite, m => m.MapFrom(src => src.IsGlobalFavourite))
                .ForMember(dest => dest.IsDeleted, m => m.MapFrom(src => src.IsDeleted))
                .ForMember(dest => dest.RateDetails, m => m.MapFrom(src => src.RateDetails))
                .ForMember(dest => dest.SellLifecycleActions, m => m.MapFrom(src => src.SellLifecycleActions))
                .ForMember(dest => dest.AssignedAssetId, m => m.MapFrom(src => src.AssignedAssetId))
                .ForMember(dest => dest.AssignedAssetName, m => m.MapFrom(src => src.AssignedAssetName));
        }
    }
}
