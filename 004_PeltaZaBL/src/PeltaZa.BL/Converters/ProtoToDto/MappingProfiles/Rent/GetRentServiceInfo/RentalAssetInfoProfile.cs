/*
 * Converts a protobuf RentalAssetInfo into UxRentalAssetInfo by copying its asset id, group id and
 * name member by member.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Rent.GetRentServiceInfo
{
    public class RentalAssetInfoProfile : Profile
    {
        public RentalAssetInfoProfile()
        {
            CreateMap<BRIRAREN.Libs.Protos.Accounts.RentalAssetInfo, PeltaZa.BL.DTO.BookKeeping.Rent.UxRentalAssetInfo> ()
           .ForMember(d => d.AssetId, m => m.MapFrom(s => s.AssetId))
           .ForMember(d => d.AssetGroupId, m => m.MapFrom(s => s.AssetGroupId))
           .ForMember(d => d.AssetName, m => m.MapFrom(s => s.AssetName))
           .ForMember(d => d.AssetIdentifiers, m => m.MapFrom(s => s.AssetIdentifiers));
        }
    }
}
