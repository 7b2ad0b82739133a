/*
 * Registers a single AutoMapper map from the protobuf UserResponse to UxUserResponse that copies
 * user, settings, warnings and errors by explicit member mapping, with nested values converted by
 * whichever maps AutoMapper holds for their types.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Users;
using BRIRAREN.Libs.Protos.Common.Protos;
using BRIRAREN.Libs.Protos.Users;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Users;

public class UserResponseMappingProfile : Profile
{
    public UserResponseMappingProfile()
    {
        CreateMap<UserResponse, UxUserResponse>()
            .ForMember(x => x.User, m => m.MapFrom(y => y.User))
            .ForMember(x => x.UserSettings, m => m.MapFrom(y => y.UserSettings))
            .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
            .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors));
    }
}
