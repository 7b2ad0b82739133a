/*
 * Converts a confirm-account response message into UxConfirmAccountResponse, carrying over the
 * success flag along with the warning and error collections, which go through whatever maps exist
 * for their element types.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Accounts;

public class UxConfirmAccountResponseProtoToDtoMappingProfile : Profile
{
    public UxConfirmAccountResponseProtoToDtoMappingProfile()
    {
        CreateMap<BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse, UxConfirmAccountResponse>()
            .ForMember(x => x.IsSuccess, m => m.MapFrom(y => y.IsSuccess))
            .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
            .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors));
    }
}
