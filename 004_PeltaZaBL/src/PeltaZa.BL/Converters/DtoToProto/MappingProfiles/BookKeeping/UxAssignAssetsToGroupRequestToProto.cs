/*
 * Turns the request that assigns assets to an asset group into its protobuf form, carrying the
 * group id, the list of asset ids and the assignment action.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.BookKeeping;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping;

internal class UxAssignAssetsToGroupRequestToProto : Profile
{
    public UxAssignAssetsToGroupRequestToProto()
    {
        // The source type is written fully qualified because its namespace is not imported here.
        CreateMap<PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups.UxAssignAssetsToGroupRequest,
                AssignAssetsToGroupRequest>()
            .ForMember(x => x.AssetGroupId, m => m.MapFrom(y => y.AssetGroupId))
            .ForMember(x => x.AssetIds, m => m.MapFrom(y => y.AssetIds))
            .ForMember(x => x.AssignmentAction, m => m.MapFrom(y => y.AssignmentAction));
    }
}
