/*
 * Maps a request naming one user by id from the DTO to the users service message.
 */
using BRIRAREN.Libs.Protos.Users;
using AutoMapper;
using PeltaZa.BL.DTO.Users;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Users;

public class UxUserRequestMappingProfile : Profile
{
    public UxUserRequestMappingProfile()
    {
	    CreateMap<UxUserRequest, UserRequest>()
		    .ForMember(x => x.UserId, m => m.MapFrom(y => y.UserId));
    }
}
