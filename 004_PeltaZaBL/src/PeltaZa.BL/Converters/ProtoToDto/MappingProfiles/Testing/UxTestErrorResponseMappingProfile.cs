/*
 * AutoMapper profile that copies the Errors and Warnings collections of an API ErrorResponse proto
 * onto the matching members of a UxTestErrorResponse DTO.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Testing;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Testing;

public class UxTestErrorResponseMappingProfile : Profile
{
    public UxTestErrorResponseMappingProfile()
    {
        CreateMap<BRIRAREN.Libs.Protos.Api.ErrorResponse, UxTestErrorResponse>()
            .ForMember(x => x.Errors, m => { m.MapFrom(f => f.Errors); })
            .ForMember(x => x.Warnings, m => { m.MapFrom(f => f.Warnings); });
    }
}
