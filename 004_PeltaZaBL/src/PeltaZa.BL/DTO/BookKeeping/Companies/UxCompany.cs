/*
 * Defines a company record and the response that returns a list of them. UxCompany is a plain
 * protobuf contract with auto-properties, so unlike UxCashDesk it raises no change events; most
 * properties carry a GridHeaderName key, while the id and both merchant ids are marked GridIgnore
 * for the companies page. UxCompanyResponse follows the shared response layout: payload at tag 1,
 * warnings at 101 and errors at 102, all lists starting empty.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

using BRIRAREN.Libs.BookKeeping;

using ProtoBuf;

using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.Companies
{
    [ProtoContract]
    public class UxCompany
    {
        [GridIgnore([EnumPages.EnumCompanies])]
        [ProtoMember(1)]
        public int CompanyId { get; set; }

        [GridHeaderName("UxCompany_Name")]
        [ProtoMember(2)]
        public string Name { get; set; }

        [GridHeaderName("UxCompany_RegistrationId")]
        [ProtoMember(3)]
        public string RegistrationId { get; set; }

        [GridHeaderName("UxCompany_ShopName")]
        [ProtoMember(4)]
        public string ShopName { get; set; }

        [GridHeaderName("UxCompany_ShopAddress")]
        [ProtoMember(5)]
        public string ShopAddress { get; set; }

        [GridHeaderName("UxCompany_TaxId")]
        [ProtoMember(6)]
        public string TaxId { get; set; }

        [GridHeaderName("UxCompany_CheckBoxGoodCode")]
        [ProtoMember(7)]
        public string CheckBoxGoodCode { get; set; }

        [GridHeaderName("UxCompany_CheckBoxGoodName")]
        [ProtoMember(8)]
        public string CheckBoxGoodName { get; set; }

        [GridHeaderName("UxCompany_IsCheckboxEnabled")]
        [ProtoMember(9)]
        public bool IsCheckboxEnabled { get; set; }

        [GridHeaderName("UxCompany_SeniorCashierId")]
        [ProtoMember(10)]
        public int SeniorCashierId { get; set; }

        /// <summary>
        /// SeniorCashierPin is a string, so leading zeros survive; this type gives it no special
        /// handling apart from the other fields.
        /// </summary>
        [GridHeaderName("UxCompany_SeniorCashierPin")]
        [ProtoMember(11)]
        public string SeniorCashierPin { get; set; }

        [GridHeaderName("UxCompany_PosBankImplementation")]
        [ProtoMember(12)]
        public EnumPosBankImplementation PosBankImplementation { get; set; }

        /// <summary>
        /// Both merchant ids are stored side by side regardless of PosBankImplementation; nothing
        /// in this type clears the one not in use.
        /// </summary>
        [GridIgnore([EnumPages.EnumCompanies])]
        [ProtoMember(13)]
        public string PrivatBankMerchantId { get; set; }

        [GridIgnore([EnumPages.EnumCompanies])]
        [ProtoMember(14)]
        public string ABankMerchantId { get; set; }
    }

    [ProtoContract]
    public class UxCompanyResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public IList<UxCompany> Companies { get; set; } = new List<UxCompany>();

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();
        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
