/*
 * Registers AutoMapper conversions from the common id request DTOs to their proto forms, one
 * carrying a list of ids and one a single id.
 */
using AutoMapper;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Common
{
    class UxCommonIdRequestToCommonIdRequestProfile : Profile
    {
        public UxCommonIdRequestToCommonIdRequestProfile()
        {
            CreateMap<PeltaZa.BL.DTO.Common.UxCommonIdsRequest, CommonIdsRequest>()
                .ForMember(x => x.Ids, m => m.MapFrom(y => y.Ids));

            CreateMap<PeltaZa.BL.DTO.Common.UxCommonIdRequest, CommonIdRequest>()
                .ForMember(x => x.Id, m => m.MapFrom(y => y.Id));
        }
    }
}
