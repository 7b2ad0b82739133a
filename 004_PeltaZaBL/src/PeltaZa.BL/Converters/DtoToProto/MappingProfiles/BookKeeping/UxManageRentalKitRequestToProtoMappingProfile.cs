/*
 * Maps UxManageRentalKitRequest onto ManageRentalKitRequest. RentalKitId is always copied, while
 * Name is written only when the source Name is neither null nor empty; otherwise the destination
 * keeps its current value.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping;

internal class UxManageRentalKitRequestToProtoMappingProfile : Profile
{
    public UxManageRentalKitRequestToProtoMappingProfile()
    {
        _ = CreateMap<UxManageRentalKitRequest, ManageRentalKitRequest>()
            .ForMember(x => x.Name, m => {
                m.PreCondition(y => !string.IsNullOrEmpty(y.Name));
            })
            .ForMember(x => x.RentalKitId, m => m.MapFrom(y => y.RentalKitId));
    }
}
