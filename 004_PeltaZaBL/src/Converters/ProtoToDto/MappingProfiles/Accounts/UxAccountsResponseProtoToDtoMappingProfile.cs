/*
 * Maps an accounts response message to UxAccountsResponse; its Accounts list is converted element
 * by element through the separate Account-to-UxAccount map, so both profiles must be registered
 * together.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Accounts
{
    public class UxAccountsResponseProtoToDtoMappingProfile : Profile
    {
        public UxAccountsResponseProtoToDtoMappingProfile()
        {
            CreateMap<BRIRAREN.Libs.Protos.Accounts.AccountsResponse, UxAccountsResponse>()
                .ForMember(x => x.Accounts, m => m.MapFrom(y => y.Accounts))
                .ForMember(x => x.Warnings, m => m.MapFrom(y => y.Warnings))
                .ForMember(x => x.Errors, m => m.MapFrom(y => y.Errors));
        }
    }
}
