/*
 * Calls PeltaZa.BL services through CallApiHubAsync against BlFixture's fake gRPC server and
 * checks what the shared answer handling does. Warnings and errors reach the callbacks that the
 * fixture passed to UxWarningsManagerConnector.Init. Saved ids reach the completed callback. An
 * Unauthenticated status gives a null result and raises the fixture's counter. The call's
 * x-request-id header ends up in RequestLogsRepository. Replies are keyed by gRPC method name, and
 * the call that answers with one removes it.
 */
using BRIRAREN.Libs.Protos.Admission;
using BRIRAREN.Libs.Protos.Common.Protos;
using Grpc.Core;
using PeltaZa.BL.DTO.Admission.Holidays;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Admission.Venues;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.Admission.Holidays;
using PeltaZa.BL.Grpc.Admission.Rates;
using PeltaZa.BL.Grpc.Admission.Venues;
using PeltaZa.BL.Repository;
using Xunit;

namespace PeltaZa.Tests.BL;

/// <summary>What ApiHubConnectorBase does with every answer: warnings, errors, completed saves, the expired session.</summary>
[Collection("BL")]
public class ApiHubRulesTests(BlFixture fx)
{
    /// <summary>
    /// Asks the venue service for venue 1; the answer comes from Replies["GetVenue"], or is an
    /// empty VenuesResponse if none was set.
    /// </summary>
    private Task<UxVenueResponse> GetVenue() =>
        fx.Service<GetVenueService>().CallApiHubAsync<UxVenueResponse, UxCommonIdsRequest>(new UxCommonIdsRequest { Ids = [1] });

    [Fact]
    public async Task WarningsAndErrorsOfTheAnswer_ReachTheWarningsManager()
    {
        // These lists belong to the fixture that the whole BL collection shares, so they are
        // cleared before the test counts single entries.
        fx.Warnings.Clear();
        fx.Errors.Clear();
        BlFixture.Replies["GetVenue"] = new VenuesResponse
        {
            Warnings = { new ResponseWarning { WarningCode = "W1", WarningMessage = "almost full" } },
            Errors = { new ResponseError { ErrorCode = "E1", ErrorName = "internal", ErrorMessage = "closed" } }
        };

        await GetVenue();

        Assert.Equal("almost full", Assert.Single(fx.Warnings).WarningMessage);
        var error = Assert.Single(fx.Errors);
        // The reply set ErrorName to internal, but the test expects it to arrive empty; only the
        // code and the message carry over.
        Assert.Equal(("E1", "closed", ""), (error.ErrorCode, error.ErrorMessage, error.ErrorName));
    }

    [Fact]
    public async Task SavedIds_AreReportedCompleted()
    {
        // The list is cleared first so that Assert.Single counts only this save.
        fx.Completed.Clear();
        BlFixture.Replies["ManageHoliday"] = new CommonManageResponse { Ids = { 2 } };

        var result = await fx.Service<ManageHolidayService>().CallApiHubAsync<UxCommonManageResponse, UxHoliday>(new UxHoliday { Name = "May day", BeginTime = DateTime.Now, EndTime = DateTime.Now });

        Assert.Equal([2], result.Ids);
        Assert.Single(fx.Completed);
    }

    [Fact]
    public async Task ExpiredSession_CallsTheUnauthenticatedAction()
    {
        // The counter lives on the shared fixture and other tests may already have raised it, so
        // the test compares against the value it had before instead of against zero.
        int before = fx.Unauthenticated;
        BlFixture.Replies["GetVenue"] = new RpcException(new Status(StatusCode.Unauthenticated, "session expired"));

        var result = await GetVenue();

        Assert.Null(result);
        Assert.Equal(before + 1, fx.Unauthenticated);

        // A rate action's service hands the failure on to the same rule.
        BlFixture.Replies["ManageRateAction"] = new RpcException(new Status(StatusCode.Unauthenticated, "session expired"));

        // A second Unauthenticated failure, from a different service, must raise the counter once
        // more, to before + 2.
        Assert.Null(await fx.Service<ManageRateActionService>().CallApiHubAsync<UxCommonManageResponse, UxManageRateActionRequest>(new UxManageRateActionRequest { RateId = 3 }));
        Assert.Equal(before + 2, fx.Unauthenticated);
    }

    [Fact]
    public async Task RequestLog_HoldsTheIdTheCallWasSentWith()
    {
        // An empty reply is enough here, because only the request id that the fake server saw in
        // the headers matters.
        BlFixture.Replies["GetVenue"] = new VenuesResponse();

        await GetVenue();

        Assert.Equal(BlFixture.Headers["GetVenue"].GetValue("x-request-id"), RequestLogsRepository.Instance.Get().First().RequestId);
    }
}
