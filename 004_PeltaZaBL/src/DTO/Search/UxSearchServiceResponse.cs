/*
 * Single response shape for searches across many entity kinds: Result and Type describe the
 * outcome, Items carries short hits, and one typed list per entity kind (tags 4 to 16) carries
 * full rows. Every typed list starts empty, so a reader can iterate whichever one matches Type
 * without a null check. The trailing members, which hold additional field values, paging, the
 * criteria, warnings and errors, have no initializers and are null until the producer assigns
 * them.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Admission.Holidays;
using PeltaZa.BL.DTO.Admission.RateGroups;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using PeltaZa.BL.DTO.Admission.Venues;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.BookKeeping.Companies;
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using BRIRAREN.Libs.Protos.Common;
using ProtoBuf;
using System;
using System.Collections;
using System.Collections.Generic;
namespace PeltaZa.BL.DTO.Search;

[ProtoContract()]
public class UxSearchServiceResponse : IWarningsErrorsApiHubResponse
{
    [ProtoMember(1)]
    public BRIRAREN.Libs.Protos.Common.Protos.EnumSearchServiceResponse Result { get; set; }
    [ProtoMember(2)]
    public BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType Type { get; set; }
    [ProtoMember(3)]
    public IList<UxLiteSearchItem> Items { get; set; } = new List<UxLiteSearchItem>();

    [ProtoMember(4)]
    public IList<UxManufacturer> Manufacturers { get; set; } = new List<UxManufacturer>();
    [ProtoMember(5)]
    public IList<UxSupplier> Suppliers { get; set; } = new List<UxSupplier>();
    [ProtoMember(6)]
    public IList<UxAsset> Assets { get; set; } = new List<UxAsset>();
    [ProtoMember(7)] 
    public IList<UxAssetGroup> AssetGroups { get; set; } = new List<UxAssetGroup>();
    [ProtoMember(8)]
    public IList<UxHoliday> Holidays { get; set; } = new List<UxHoliday>();
    [ProtoMember(9)]
    public IList<UxVenue> Venues { get; set; } = new List<UxVenue>();
    [ProtoMember(10)]
    public IList<UxRateGroup> RateGroups { get; set; } = new List<UxRateGroup>();
    [ProtoMember(11)]
    public IList<UxRentalKit> RentalKits { get; set; } = new List<UxRentalKit>();
    [ProtoMember(12)]
    public IList<UxRate> Rates { get; set; } = new List<UxRate>();
    [ProtoMember(13)]
    public IList<UxCashDesk> CashDesks { get; set; } = new List<UxCashDesk>();
    [ProtoMember(14)]
    public IList<UxAccount> Accounts { get; set; } = new List<UxAccount>();
    [ProtoMember(15)]
    public IList<UxCompany> Companies { get; set; } = new List<UxCompany>();
    [ProtoMember(16)]
    public IList<UxTurnstile> Turnstiles { get; set; } = new List<UxTurnstile>();

    /// <summary>
    /// Numbers 17 to 50 are unused, so a new entity list can take one without changing existing
    /// tags, since changing a tag would break data already serialized.
    /// </summary>
    [ProtoMember(51)]
    public IList<UxAdditionalFieldValue> AdditionalFieldValues { get; set; }

    [ProtoMember(52)]
    public UxPageResponse Page { get; set; }

    [ProtoMember(53)]
    public UxSearchCriteria SearchCriteria { get; set; }

    /// <summary>
    /// Unlike most response types here, Warnings and Errors are not pre-created, so code adding to
    /// them must create the list first.
    /// </summary>
    [ProtoMember(101)]
    public IList<UxResponseWarning> Warnings { get; set; }
    
    [ProtoMember(102)]
    public IList<UxResponseError> Errors { get; set; }
}
