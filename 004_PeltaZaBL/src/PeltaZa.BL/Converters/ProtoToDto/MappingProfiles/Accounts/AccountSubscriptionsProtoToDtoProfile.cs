/*
 * Registers AutoMapper maps that turn account subscription protobuf messages into Ux DTOs, one
 * nesting level per map: a subscriptions response holds subscriptions, each subscription holds
 * details, and each detail holds events. Every destination member is mapped explicitly from its
 * same-named source member. The nested collections are filled through the other maps declared
 * here, so together the four maps convert the whole tree.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Accounts.Subscriptions;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Accounts;

/// <summary>
/// The constructor is the entire configuration; its maps take effect once a mapper configuration
/// includes this profile.
/// </summary>
public class AccountSubscriptionsProtoToDtoProfile : Profile
{
    public AccountSubscriptionsProtoToDtoProfile()
    {
        // Leaf of the tree: events carry only ids and their activity window, with no nested
        // collections.
        CreateMap<BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionEvent, UxAccountSubscriptionEvent>()
            .ForMember(d => d.AccountSubscriptionEventId, o => o.MapFrom(s => s.AccountSubscriptionEventId))
            .ForMember(d => d.AccountSubscriptionDetailId, o => o.MapFrom(s => s.AccountSubscriptionDetailId))
            .ForMember(d => d.AccountId, o => o.MapFrom(s => s.AccountId))
            .ForMember(d => d.ActivityStartTime, o => o.MapFrom(s => s.ActivityStartTime))
            .ForMember(d => d.ActivityEndTime, o => o.MapFrom(s => s.ActivityEndTime));

        // VisitType goes through an explicit cast to EnumVisitType, so the value carries over by
        // its number and is not checked against the enum's named members.
        // AccountSubscriptionEvents is filled element by element through the event map above.
        CreateMap<BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionDetail, UxAccountSubscriptionDetail>()
            .ForMember(d => d.AccountSubscriptionDetailId, o => o.MapFrom(s => s.AccountSubscriptionDetailId))
            .ForMember(d => d.AccountSubscriptionId, o => o.MapFrom(s => s.AccountSubscriptionId))
            .ForMember(d => d.AccountId, o => o.MapFrom(s => s.AccountId))
            .ForMember(d => d.RateDetailId, o => o.MapFrom(s => s.RateDetailId))
            .ForMember(d => d.InitialAmount, o => o.MapFrom(s => s.InitialAmount))
            .ForMember(d => d.UtilizedAmount, o => o.MapFrom(s => s.UtilizedAmount))
            .ForMember(d => d.VisitType, o => o.MapFrom(s => (BRIRAREN.Libs.Admission.EnumVisitType)s.VisitType))
            .ForMember(d => d.LastUtilizationTime, o => o.MapFrom(s => s.LastUtilizationTime))
            .ForMember(d => d.SourceName, o => o.MapFrom(s => s.SourceName))
            .ForMember(d => d.IsRent, o => o.MapFrom(s => s.IsRent))
            .ForMember(d => d.AccountSubscriptionEvents, o => o.MapFrom(s => s.AccountSubscriptionEvents));

        // CancellationReason is cast the same way; details go through the detail map, so changing
        // a detail or event mapping changes every subscription that contains one.
        CreateMap<BRIRAREN.Libs.Protos.Accounts.AccountSubscription, UxAccountSubscription>()
            .ForMember(d => d.AccountSubscriptionId, o => o.MapFrom(s => s.AccountSubscriptionId))
            .ForMember(d => d.AccountId, o => o.MapFrom(s => s.AccountId))
            .ForMember(d => d.RateId, o => o.MapFrom(s => s.RateId))
            .ForMember(d => d.RateName, o => o.MapFrom(s => s.RateName))
            .ForMember(d => d.PurchaseTime, o => o.MapFrom(s => s.PurchaseTime))
            .ForMember(d => d.ActivationTime, o => o.MapFrom(s => s.ActivationTime))
            .ForMember(d => d.ExpiryTime, o => o.MapFrom(s => s.ExpiryTime))
            .ForMember(d => d.IsClosed, o => o.MapFrom(s => s.IsClosed))
            .ForMember(d => d.CancellationReason, o => o.MapFrom(s => (BRIRAREN.Libs.Accounts.EnumSubscriptionCancellationReason)s.CancellationReason))
            .ForMember(d => d.AccountSubscriptionDetails, o => o.MapFrom(s => s.AccountSubscriptionDetails))
            .ForMember(d => d.CsvReport, o => o.MapFrom(s => s.CsvReport));

        // Top of the tree; the order of the CreateMap calls does not matter, because AutoMapper
        // resolves nested maps from the finished configuration.
        CreateMap<BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse, UxAccountSubscriptionsResponse>()
            .ForMember(d => d.AccountSubscriptions, o => o.MapFrom(s => s.AccountSubscriptions))
            .ForMember(d => d.PageResponse, o => o.MapFrom(s => s.PageResponse))
            .ForMember(d => d.Warnings, o => o.MapFrom(s => s.Warnings))
            .ForMember(d => d.Errors, o => o.MapFrom(s => s.Errors));
    }
}
