/*
 * An AutoMapper profile whose empty constructor registers no type maps.
 */
using AutoMapper;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.Rent
{
    public class AccountRentServiceInfoProfile : Profile
    {
        public AccountRentServiceInfoProfile()
        {
        }
    }
}
