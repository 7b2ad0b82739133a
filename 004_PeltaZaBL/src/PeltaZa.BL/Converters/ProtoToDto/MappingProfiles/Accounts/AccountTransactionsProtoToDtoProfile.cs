/*
 * Registers AutoMapper maps that turn account-transaction protobuf messages into Ux DTOs: one map
 * for a single transaction and one for the paged response that carries a list of transactions. The
 * response map relies on the transaction map for its AccountTransactions list, so both maps must
 * be in the same configuration.
 */
using AutoMapper;
using PeltaZa.BL.DTO.Accounts.Transactions;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using BRIRAREN.Libs.Protos.Accounts;

namespace PeltaZa.BL.Converters.ProtoToDto.MappingProfiles.Accounts;

public class AccountTransactionsProtoToDtoProfile : Profile
{
    public AccountTransactionsProtoToDtoProfile()
    {
        // Every member is named explicitly even where the names match, so renaming either side
        // breaks the build instead of silently leaving a field unmapped.
        CreateMap<AccountTransaction, UxAccountTransaction>()
            .ForMember(d => d.AccountTransactionId,
                o => o.MapFrom(s => s.AccountTransactionId))
            .ForMember(d => d.AccountSubscriptionId,
                o => o.MapFrom(s => s.AccountSubscriptionId))
            .ForMember(d => d.RateName,
                o => o.MapFrom(s => s.RateName))
            .ForMember(d => d.CashAmount,
                o => o.MapFrom(s => s.CashAmount))
            .ForMember(d => d.BonusAmount,
                o => o.MapFrom(s => s.BonusAmount))
            .ForMember(d => d.PaymentType,
                o => o.MapFrom(s => s.PaymentType))
            .ForMember(d => d.TransactionType,
                o => o.MapFrom(s => s.TransactionType))
            .ForMember(d => d.TransactionTime,
                o => o.MapFrom(s => s.TransactionTime))
            .ForMember(d => d.Description,
                o => o.MapFrom(s => s.Description));

        // AccountTransactions is converted item by item through the AccountTransaction map above.
        // CsvReport, PageResponse, Warnings and Errors go through whatever the configuration holds
        // for their types.
        CreateMap<AccountTransactionsResponse, UxAccountTransactionsResponse>()
            .ForMember(d => d.AccountTransactions,
                o => o.MapFrom(s => s.AccountTransactions))
            .ForMember(d => d.CsvReport,
                o => o.MapFrom(s => s.CsvReport))
            .ForMember(d => d.PageResponse,
                o => o.MapFrom(s => s.PageResponse))
            .ForMember(d => d.Warnings,
                o => o.MapFrom(s => s.Warnings))
            .ForMember(d => d.Errors,
                o => o.MapFrom(s => s.Errors));
    }
}
