/*
 * Checks that adding a language through GlobalSettingsModel first sends the updated settings to
 * the server, then reloads GlobalSettingsRepository from the InitializeUx answer for the current
 * cash desk. The test runs against BlFixture's fake gRPC server: Replies sets each answer, and
 * Received holds each request.
 */
using BRIRAREN.Libs.Protos.Api;
using BRIRAREN.Libs.Protos.Common.Protos;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.Repository;
using PeltaZa.Pages.GlobalSettingsPage;
using PeltaZa.Tests.BL;
using Xunit;

namespace PeltaZa.Tests.App;

[Collection("BL")]
public class GlobalSettingsModelTests(BlFixture fx)
{
    [Fact]
    public async Task AddingALanguage_SavesTheSettings_ThenRefreshesTheRepositoryForTheCurrentCashDesk()
    {
        ServiceProviderSingleton.Instance.Initialize(fx.Host.Services);
        // Cash desk id 7 is the id that InitializeUx must be asked with, as the second assertion
        // checks.
        UserSessionInfoRepository.Instance.CurrentCashDesk = new UxCashDesk { CashDeskId = 7 };
        BlFixture.Replies["UpdateGlobalSettings"] = new CommonManageResponse { Ids = { 1 } };
        // The repository values checked at the end can only come from this reply: version 3,
        // default language uk, and the languages uk and pl.
        BlFixture.Replies["InitializeUx"] = new InitializeUxResponse { GlobalSettings = new GlobalSettings { SettingsVersion = 3, DefaultLanguage = "uk", SupportedLanguages = { "uk", "pl" } } };

        // As the add-language page does: the typed name, then the save it waits for before going back.
        await new GlobalSettingsModel { LanguageName = "pl" }.AddLanguageFromField();

        Assert.Contains("pl", ((GlobalSettings)BlFixture.Received["UpdateGlobalSettings"]).SupportedLanguages);
        Assert.Equal(7, ((CommonIdRequest)BlFixture.Received["InitializeUx"]).Id);
        Assert.Equal((3, "uk"), (GlobalSettingsRepository.Instance.SettingsVersion, GlobalSettingsRepository.Instance.DefaultLanguage));
        Assert.Equal(["uk", "pl"], GlobalSettingsRepository.Instance.SupportedLanguages);
    }
}
