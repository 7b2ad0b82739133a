/*
 * Registers no maps, so adding this profile leaves the mapper configuration unchanged.
 */
using AutoMapper;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.BookKeeping.Rent;

public class UxAccountRentProtoToDtoProfile : Profile
{
    public UxAccountRentProtoToDtoProfile()
    {
    }
}
