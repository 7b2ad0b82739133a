/*
 * Converts a subscription-event request DTO into the matching request type from the Protos
 * accounts namespace. It copies the account, rate detail and subscription detail ids, and it
 * converts the event type to the enum.
 */
using AutoMapper;
using PeltaZa.BL.DTO.BookKeeping.Rent;
using BRIRAREN.Libs.Accounts;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.BookKeeping.Rent
{
    public class RegisterSubscriptionEventDtoToProtoProfile : Profile
    {
        public RegisterSubscriptionEventDtoToProtoProfile()
        {
            // A cast to EnumSubscriptionEventType keeps the raw number, so an undefined value is
            // not rejected here.
            this.CreateMap<UxRegisterSubscriptionEventRequest, RegisterSubscriptionEventRequest>().ForMember(d => d.AccountId, o => o.MapFrom(s => s.AccountId))
                .ForMember(d => d.RateDetailId, o => o.MapFrom(s => s.RateDetailId))
                .ForMember(d => d.AccountSubscriptionDetailId, o => o.MapFrom(s => s.AccountSubscriptionDetailId))
                .ForMember(d => d.SubscriptionEventType, o => o.MapFrom(s =>(EnumSubscriptionEventType)s.SubscriptionEventType));
        }
    }
}
