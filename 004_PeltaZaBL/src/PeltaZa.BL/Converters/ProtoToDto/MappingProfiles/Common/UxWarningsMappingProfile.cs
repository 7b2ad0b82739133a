/*
 * Maps a common proto ResponseWarning to UxResponseWarning, copying its code, name and message
 * unchanged; it follows the error profile field for field.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common.Protos;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Common;

public class UxWarningsMappingProfile : Profile
{
    public UxWarningsMappingProfile()
    {
        CreateMap<ResponseWarning, UxResponseWarning>()
            .ForMember(x => x.WarningCode, m => m.MapFrom(y => y.WarningCode))
            .ForMember(x => x.WarningName, m => m.MapFrom(y => y.WarningName))
            .ForMember(x => x.WarningMessage, m => m.MapFrom(y => y.WarningMessage));
    }
}
