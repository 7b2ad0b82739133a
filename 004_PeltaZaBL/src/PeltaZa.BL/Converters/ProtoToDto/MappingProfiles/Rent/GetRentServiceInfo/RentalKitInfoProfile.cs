/*
 * Maps a protobuf RentalKitInfo to UxRentalKitInfo by copying the kit id and name.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Rent.GetRentServiceInfo
{
    public class RentalKitInfoProfile : Profile
    {
        public RentalKitInfoProfile() {
          CreateMap<BRIRAREN.Libs.Protos.Accounts.RentalKitInfo, PeltaZa.BL.DTO.BookKeeping.Rent.UxRentalKitInfo>()
          .ForMember(d => d.RentalKitId, m => m.MapFrom(s => s.RentalKitId))
          .ForMember(d => d.RentalKitName, m => m.MapFrom(s => s.RentalKitName))
          .ForMember(d => d.RentalAssetInfos, m => m.MapFrom(s => s.RentalAssetInfos));
        }

    }
}
