/*
 * Holds the editable fields of one company record for the manage-company page and raises
 * PropertyChanged on every real change so bound controls refresh. LoadAddMode resets all fields to
 * empty or default values. LoadEditMode reads an "id" from AnotherArgs, fetches that company
 * through GetCompanyService, copies it into the properties and then raises ModelLoaded.
 * SaveClicked builds a UxCompany from the backing fields, including the id kept from loading, and
 * sends it through ManageCompanyService. It navigates back only when the response carries a
 * non-zero id, so AnotherArgs must be set before LoadEditMode runs.
 */
using System.ComponentModel;

using PeltaZa.BL.DTO.BookKeeping.Companies;
using PeltaZa.BL.Grpc.BookKeeping.Companies;
using PeltaZa.Navigation.NavigationManagement;

using Microsoft.Extensions.DependencyInjection;

using PeltaZa.BL.DTO.Common;



using BRIRAREN.Libs.BookKeeping;

namespace PeltaZa.Pages.Companies.CompaniesActions.ManageCompanies;

internal class ManageCompanyModel : INotifyPropertyChanged
{
    /// <summary>
    /// Navigation arguments handed to the page; LoadEditMode looks up the "id" key here and
    /// dereferences the list with !, so it must not be null in edit mode.
    /// </summary>
    public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }

    #region PublicEvents
    /// <summary>
    /// Raised at the end of GetCompany whether or not a company came back, so listeners learn that
    /// the fetch finished, not that data was found.
    /// </summary>
    public event EventHandler? ModelLoaded;
    #endregion

    #region Model

    #region Fields
    private string _name;
    /// <summary>
    /// Has no property; GetCompany sets it and SaveCompany sends it back as CompanyId, so a model
    /// that never loaded a company sends 0.
    /// </summary>
    private int _id;
    private string _registrationId;
    private string _shopName;
    private string _shopAddress;
    private string _taxId;
    private string _checkBoxGoodCode;
    private string _checkBoxGoodName;
    private bool _isCheckboxEnabled;
    private int _seniorCashierId;
    private string _seniorCashierPin;
    private EnumPosBankImplementation _posBankImplementation;
    private string _privatBankMerchantId;
    private string _aBankMerchantId;
    #endregion

    #region Validaion
    /// <summary>
    /// True when Name has at least one non-whitespace character, so "" and "  " both give false;
    /// having no setter, it is announced through OnNameChanged.
    /// </summary>
    public bool IsNameValid =>
        !string.IsNullOrWhiteSpace(Name);
    /// <summary>
    /// Tells bindings to re-read IsNameValid; the Name setter calls it right after announcing Name
    /// itself.
    /// </summary>
    public void OnNameChanged()
    {
        PropertyChanged?.Invoke(this, new(nameof(IsNameValid)));
    }
    #endregion

    #region Properties
    public string Name
    {
        get
        {
            return _name;
        }
        set
        {
            // Every setter follows this compare, store, notify pattern, so assigning the value
            // already held raises no event.
            if (_name != value)
            {
                _name = value;
                PropertyChanged?.Invoke(this, new(nameof(Name)));
                OnNameChanged();
            }
        }
    }

    public string RegistrationId
    {
        get
        {
            return _registrationId;
        }
        set
        {
            if (_registrationId != value)
            {
                _registrationId = value;
                PropertyChanged?.Invoke(this, new(nameof(RegistrationId)));
            }
        }
    }

    public string ShopName
    {
        get
        {
            return _shopName;
        }
        set
        {
            if (_shopName != value)
            {
                _shopName = value;
                PropertyChanged?.Invoke(this, new(nameof(ShopName)));
            }
        }
    }

    public string ShopAddress
    {
        get
        {
            return _shopAddress;
        }
        set
        {
            if (_shopAddress != value)
            {
                _shopAddress = value;
                PropertyChanged?.Invoke(this, new(nameof(ShopAddress)));
            }
        }
    }

    public string TaxId
    {
        get
        {
            return _taxId;
        }
        set
        {
            if (_taxId != value)
            {
                _taxId = value;
                PropertyChanged?.Invoke(this, new(nameof(TaxId)));
            }
        }
    }

    public string CheckBoxGoodCode
    {
        get
        {
            return _checkBoxGoodCode;
        }
        set
        {
            if (_checkBoxGoodCode != value)
            {
                _checkBoxGoodCode = value;
                PropertyChanged?.Invoke(this, new(nameof(CheckBoxGoodCode)));
            }
        }
    }

    public string CheckBoxGoodName
    {
        get
        {
            return _checkBoxGoodName;
        }
        set
        {
            if (_checkBoxGoodName != value)
            {
                _checkBoxGoodName = value;
                PropertyChanged?.Invoke(this, new(nameof(CheckBoxGoodName)));
            }
        }
    }

    public bool IsCheckboxEnabled
    {
        get
        {
            return _isCheckboxEnabled;
        }
        set
        {
            if (_isCheckboxEnabled != value)
            {
                _isCheckboxEnabled = value;
                PropertyChanged?.Invoke(this, new(nameof(IsCheckboxEnabled)));
            }
        }
    }

    public int SeniorCashierId
    {
        get
        {
            return _seniorCashierId;
        }
        set
        {
            if (_seniorCashierId != value)
            {
                _seniorCashierId = value;
                PropertyChanged?.Invoke(this, new(nameof(SeniorCashierId)));
            }
        }
    }

    public string SeniorCashierPin
    {
        get
        {
            return _seniorCashierPin;
        }
        set
        {
            if (_seniorCashierPin != value)
            {
                _seniorCashierPin = value;
                PropertyChanged?.Invoke(this, new(nameof(SeniorCashierPin)));
            }
        }
    }

    public EnumPosBankImplementation PosBankImplementation
    {
        get => _posBankImplementation;
        set
        {
            if (_posBankImplementation != value)
            {
                _posBankImplementation = value;
                PropertyChanged?.Invoke(this, new(nameof(PosBankImplementation)));
                // Both Is...Selected flags are computed from this field, so they are announced
                // here too or bound controls would keep showing the previous choice.
                PropertyChanged?.Invoke(this, new(nameof(IsPrivatBankSelected)));
                PropertyChanged?.Invoke(this, new(nameof(IsABankSelected)));
            }
        }
    }

    /// <summary>
    /// Computed flags with no backing field; switching between the two enum values flips both, and
    /// Undefined makes both false.
    /// </summary>
    public bool IsPrivatBankSelected => _posBankImplementation == EnumPosBankImplementation.PrivatBankEcr;
    public bool IsABankSelected => _posBankImplementation == EnumPosBankImplementation.ABankSsi;

    public string PrivatBankMerchantId
    {
        get => _privatBankMerchantId;
        set
        {
            if (_privatBankMerchantId != value)
            {
                _privatBankMerchantId = value;
                PropertyChanged?.Invoke(this, new(nameof(PrivatBankMerchantId)));
            }
        }
    }

    public string ABankMerchantId
    {
        get => _aBankMerchantId;
        set
        {
            if (_aBankMerchantId != value)
            {
                _aBankMerchantId = value;
                PropertyChanged?.Invoke(this, new(nameof(ABankMerchantId)));
            }
        }
    }
    #endregion

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler? PropertyChanged;
    #endregion

    #endregion

    /// <summary>
    /// Executed when save button clicked
    /// </summary>
    public void SaveClicked(object? sender, EventArgs e)
    {
        // Returns at once; SaveCompany runs on its own and the caller never waits for or sees its
        // outcome.
        SaveCompany();
    }

    /// <summary>
    /// Reads the backing fields rather than the properties; only the two merchant ids are trimmed,
    /// and ?. keeps a null id null instead of throwing.
    /// </summary>
    private async void SaveCompany()
    {
        ManageCompanyService manageCompanyService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageCompanyService>();

        UxCompany uxCompany = new()
        {
            Name = _name,
            CompanyId = _id,
            RegistrationId = _registrationId,
            ShopName = _shopName,
            ShopAddress = _shopAddress,
            TaxId = _taxId,
            CheckBoxGoodCode = _checkBoxGoodCode,
            CheckBoxGoodName = _checkBoxGoodName,
            IsCheckboxEnabled = _isCheckboxEnabled,
            SeniorCashierId = _seniorCashierId,
            SeniorCashierPin = _seniorCashierPin,
            PosBankImplementation = _posBankImplementation,
            PrivatBankMerchantId = _privatBankMerchantId?.Trim(),
            ABankMerchantId = _aBankMerchantId?.Trim(),
        };
        // ConfigureAwait(true) resumes on the captured context, so the navigation below runs back
        // on the UI thread.
        var response = await manageCompanyService
            .CallApiHubAsync<UxCommonManageResponse, UxCompany>(uxCompany)
            .ConfigureAwait(true);
        // Success means a first returned id other than 0; a null response, null Ids or an empty
        // list all collapse to 0 and leave the page open.
        if ((response?.Ids?.FirstOrDefault() ?? 0) != 0)
        {
            GlobalNavigationManager.NavigateBack();
        }
    }


    private async void GetCompany(int id)
    {
        GetCompanyService getCompanyService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetCompanyService>();
        // Asks for exactly one company, the id taken from the navigation arguments.
        UxCommonIdsRequest idsRequest = new() { Ids = [id] };
        // Keeps only the first company; a null response, null Companies or an empty list yields
        // null and leaves every field as it was.
        UxCompany? uxCompany = (await getCompanyService.CallApiHubAsync<UxCompanyResponse, UxCommonIdsRequest>(idsRequest).ConfigureAwait(true))?.Companies?.FirstOrDefault();
        if (uxCompany is not null)
        {
            // The id goes straight into the field because it has no property; the rest go through
            // setters so each raises PropertyChanged, and Name also refreshes IsNameValid.
            _id = uxCompany.CompanyId;
            Name = uxCompany.Name;
            RegistrationId = uxCompany.RegistrationId;
            ShopName = uxCompany.ShopName;
            ShopAddress = uxCompany.ShopAddress;
            TaxId = uxCompany.TaxId;
            CheckBoxGoodCode = uxCompany.CheckBoxGoodCode;
            CheckBoxGoodName = uxCompany.CheckBoxGoodName;
            IsCheckboxEnabled = uxCompany.IsCheckboxEnabled;
            SeniorCashierId = uxCompany.SeniorCashierId;
            SeniorCashierPin = uxCompany.SeniorCashierPin;
            PosBankImplementation = uxCompany.PosBankImplementation;
            PrivatBankMerchantId = uxCompany.PrivatBankMerchantId;
            ABankMerchantId = uxCompany.ABankMerchantId;
        }
        // Fired even when nothing was loaded, so a listener cannot tell success from a miss by
        // this event alone.
        ModelLoaded?.Invoke(this, EventArgs.Empty);
    }

    public void LoadEditMode()
    {
        // With no "id" key FirstOrDefault returns a default pair whose Value is null, the int
        // pattern fails and nothing loads, so ModelLoaded is not raised either.
        object? value = AnotherArgs!.FirstOrDefault(x => x.Key == "id").Value;
        if (value is int v)
        {
            GetCompany(v);
        }
    }

    /// <summary>
    /// Goes through the setters so bindings refresh; with Name empty, IsNameValid becomes false.
    /// The _id field is not touched here.
    /// </summary>
    public void LoadAddMode()
    {

        Name = string.Empty;
        RegistrationId = string.Empty;

        ShopName = string.Empty;
        ShopAddress = string.Empty;
        TaxId = string.Empty;

        CheckBoxGoodCode = string.Empty;
        CheckBoxGoodName = string.Empty;
        IsCheckboxEnabled = false;

        SeniorCashierId = 0;
        SeniorCashierPin = string.Empty;

        PosBankImplementation = EnumPosBankImplementation.Undefined;
        PrivatBankMerchantId = string.Empty;
        ABankMerchantId = string.Empty;
    }
}
