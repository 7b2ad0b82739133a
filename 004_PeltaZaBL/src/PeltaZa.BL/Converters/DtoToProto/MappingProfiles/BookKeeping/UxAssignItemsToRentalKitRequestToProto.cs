/*
 * Turns the rental-kit assignment request into its protobuf form. It carries individual asset ids
 * and asset group ids side by side, plus one assignment action and the target kit id.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping;

internal class UxAssignItemsToRentalKitRequestToProto : Profile
{
    public UxAssignItemsToRentalKitRequestToProto()
    {
        // The two id lists are mapped independently, element by element. Under AutoMapper's
        // default settings, a null source list becomes an empty collection.
        CreateMap<UxAssignItemsToRentalKitRequest, AssignItemsToRentalKitRequest>()
            .ForMember(x => x.AssetIds, m => m.MapFrom(y => y.AssetIds))
            .ForMember(x => x.AssetGroupIds, m => m.MapFrom(y => y.AssetGroupIds))
            .ForMember(x => x.AssignmentAction, m => m.MapFrom(y => y.AssignmentAction))
            .ForMember(x => x.RentalKitId, m => m.MapFrom(y => y.RentalKitId));
    }
}
