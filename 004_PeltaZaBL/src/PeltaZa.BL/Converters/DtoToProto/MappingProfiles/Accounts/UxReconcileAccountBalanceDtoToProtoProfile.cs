/*
 * Configures the AutoMapper map from UxReconcileAccountBalanceRequest to
 * ReconcileAccountBalanceRequest, copying AccountId directly.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Accounts;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Accounts
{
    public class UxReconcileAccountBalanceDtoToProtoProfile : Profile
    {
        public UxReconcileAccountBalanceDtoToProtoProfile()
        {
            CreateMap<UxReconcileAccountBalanceRequest, ReconcileAccountBalanceRequest>()
                .ForMember(x => x.AccountId, m => m.MapFrom(y => y.AccountId))
                .ForMember(x => x.Reason, m =>
                {
                    // A null, empty or whitespace-only reason is not mapped, so the destination
                    // keeps its existing Reason rather than receiving null or spaces.
                    m.PreCondition(y => !string.IsNullOrWhiteSpace(y.Reason));
                    m.MapFrom(y => y.Reason);
                });

        }
        
    }
}
