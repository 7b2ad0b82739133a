/*
 * Registers AutoMapper maps from three account subscription UI requests to protobuf requests:
 * account activity over a date span, a single subscription, and a subscription deletion. Most
 * members are copied by name. The activity request's time zone offset is not taken from the
 * request; DateTimeUtils.GetOffset computes it from the from and to dates.
 */
using AutoMapper;
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.DTO.Accounts.Subscriptions;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Accounts
{
    public class UxAccountSubscriptionsDtoToProtoProfile : Profile
    {
        public UxAccountSubscriptionsDtoToProtoProfile()
        {
            CreateMap<UxAccountActivityRequest, AccountActivityRequest>()
                .ForMember(x => x.AccountId, m => m.MapFrom(y => y.AccountId))
                .ForMember(x => x.FromDate, m => m.MapFrom(y => y.FromDate))
                .ForMember(x => x.ToDate, m => m.MapFrom(y => y.ToDate))
                .ForMember(x => x.TimeZoneOffset, m => m.MapFrom(y => DateTimeUtils.GetOffset(y.FromDate, y.ToDate)))
                .ForMember(x => x.IsCsvRequired, m => m.MapFrom(y => y.IsCsvRequired))
                .ForMember(x => x.PageRequest, m => m.MapFrom(y => y.PageRequest));

            // Unlike the activity map, this map copies the time zone offset as the request holds
            // it.
            CreateMap<UxAccountSubscriptionRequest, AccountSubscriptionRequest>()
                .ForMember(x => x.SubscriptionId, m => m.MapFrom(y => y.SubscriptionId))
                .ForMember(x => x.TimeZoneOffset, m => m.MapFrom(y => y.TimeZoneOffset));

            CreateMap<UxDeleteSubscriptionRequest, DeleteSubscriptionRequest>()
                .ForMember(x => x.SubscriptionId, m => m.MapFrom(y => y.SubscriptionId))
                .ForMember(x => x.CancellationReason, m => m.MapFrom(y => y.CancellationReason))
                .ForMember(x => x.RefundBalance, m => m.MapFrom(y => y.RefundBalance));
        }
    }
}
