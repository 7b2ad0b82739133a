/*
 * Tests three shared library helpers. The first is VatUtils.CalculateVat splitting a price into
 * VAT and net by VAT type, and the second is EnumUtils.ToStringList naming enum values with or
 * without keys. The third is ConfigUtils.GetAppSetting reading settings with an environment
 * override and a default.
 */
using BRIRAREN.Libs.Protos.Common.Protos;
using MELNOTIX.Libs.Common.Logging;
using MELNOTIX.Libs.Common.Utils;
using Xunit;

namespace PeltaZa.Tests.Common;

public class VatUtilsTests
{
    [Theory]
    [InlineData(121, EnumVatType.Inclusive, 21, 100)]
    [InlineData(100, EnumVatType.Exclusive, 21, 100)]
    [InlineData(121, EnumVatType.NoVat, 0, 121)]
    [InlineData(-121, EnumVatType.Inclusive, -21, -100)]
    [InlineData(-100, EnumVatType.Exclusive, -21, -100)]
    public void CalculateVat_SplitsPriceByVatType(decimal price, EnumVatType vatType, decimal expectedVat, decimal expectedNet)
    {
        // The rate is fixed at 21. An inclusive price of 121 gives net 100 and VAT 21, while an
        // exclusive price of 100 keeps 100 as net and adds VAT 21. NoVat returns the price as net
        // with zero VAT, and negative prices mirror the signs.
        var (vat, net) = VatUtils.CalculateVat(21, price, vatType);

        Assert.Equal(expectedVat, vat);
        Assert.Equal(expectedNet, net);
    }
}

public class EnumUtilsTests
{
    [Fact]
    public void ToStringList_GivesTheValueNames_OrTheirKeys()
    {
        // removeUndefined leaves out the Undefined value; addKey prefixes each name with VatType_.
        Assert.Equal(["NoVat", "Inclusive", "Exclusive"], EnumUtils.ToStringList<EnumVatType>(removeUndefined: true));
        Assert.Equal(["VatType_NoVat", "VatType_Inclusive", "VatType_Exclusive"], EnumUtils.ToStringList<EnumVatType>(removeUndefined: true, addKey: true));
    }
}

// The LB_ variables and AppSettingsUtils.AppSettings are shared with the BL host: run in its collection.
[Collection("BL")]
public class ConfigUtilsTests
{
    [Fact]
    public void GetAppSetting_ReadsAppSettingsJson()
    {
        // Expects the configured value 300 rather than the default 0.
        Assert.Equal(300, ConfigUtils.GetAppSetting("ApiGrpcTimeoutSeconds", 0));
    }

    [Fact]
    public void GetAppSetting_EnvironmentVariableWithPrefixWins()
    {
        // With the LB_ prefix and a reload, the variable overrides the setting; it stays set for
        // later tests in the process.
        Environment.SetEnvironmentVariable("LB_CommonTestsSetting", "from-env");
        MELNOTIX.Libs.Common.Config.AppSettingsUtils.AppSettings.Reload();

        Assert.Equal("from-env", ConfigUtils.GetAppSetting("CommonTestsSetting", "default"));
    }

    [Fact]
    public void GetAppSetting_MissingKeyGivesDefault()
    {
        // A key found in no source returns the supplied default, 42.
        Assert.Equal(42, ConfigUtils.GetAppSetting("NoSuchSettingAnywhere", 42, warnOnMissingFromConfig: false));
    }
}
