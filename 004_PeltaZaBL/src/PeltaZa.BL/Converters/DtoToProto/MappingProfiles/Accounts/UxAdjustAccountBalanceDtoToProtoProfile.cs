/*
 * Configures the AutoMapper map from UxAdjustAccountBalanceRequest to AdjustAccountBalanceRequest,
 * copying AccountId and Amount directly and Reason only when it is filled in.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Accounts;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.DtoToProto.MappingProfiles.Accounts
{

    public class UxAdjustAccountBalanceDtoToProtoProfile : Profile
    {
        public UxAdjustAccountBalanceDtoToProtoProfile()
        {
            CreateMap<UxAdjustAccountBalanceRequest, AdjustAccountBalanceRequest>()
                .ForMember(x => x.AccountId, m => m.MapFrom(y => y.AccountId))
                .ForMember(x => x.Amount, m => m.MapFrom(y => y.Amount))
                .ForMember(x => x.Reason, m =>
                {
                    // A null, empty or whitespace-only Reason is not mapped, so the destination's
                    // Reason keeps its existing value instead of receiving blank text.
                    m.PreCondition(y => !string.IsNullOrWhiteSpace(y.Reason));
                    m.MapFrom(y => y.Reason);
                });
            
        }
        
    }
}
