/*
 * Maps a common proto ResponseError to UxResponseError, copying its code, name and message
 * unchanged so the DTO reports the same error details.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Common;

public class UxErrorsMappingProfile : Profile
{
    public UxErrorsMappingProfile()
    {
        CreateMap<ResponseError, UxResponseError>()
            .ForMember(x => x.ErrorCode, m => m.MapFrom(y => y.ErrorCode))
            .ForMember(x => x.ErrorName, m => m.MapFrom(y => y.ErrorName))
            .ForMember(x => x.ErrorMessage, m => m.MapFrom(y => y.ErrorMessage));
    }
}
