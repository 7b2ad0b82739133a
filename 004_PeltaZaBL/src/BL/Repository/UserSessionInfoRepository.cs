using MELNOTIX.Libs.Common.Extensions;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Sessions;

namespace PeltaZa.BL.Repository;

public partial class UserSessionInfoRepository
{
    private static readonly Logger _logger = new(typeof(UserSessionInfoRepository));

    public static UserSessionInfoRepository Instance { get; set; } = new();

    /// <summary>The cashier's open till session for this device — <c>0</c> none.
    /// Persisted to the local settings, so it survives an app restart. Logged on every change.</summary>
    public int CashDeskShiftId
    {
        get => _cashDeskShiftId;
        set
        {
            // Only a real change is logged, but every assignment is written and saved to the
            // settings.
            if (_cashDeskShiftId != value)
                _logger.Info($"UserSessionInfoRepository: CashDeskShiftId {_cashDeskShiftId} -> {value}.");
            _cashDeskShiftId = value;

            // Persist to the local settings — the cross-session cache.
            try
            {
                // Non-positive values are stored as 0, meaning no shift.
                LocalSettingsExtended.CashDeskShiftId = value > 0 ? value : 0;
                LocalSettingsExtended.Save();
            }
            catch (Exception ex)
            {
                _logger.Warn($"UserSessionInfoRepository: saving CashDeskShiftId={value} to the local settings failed: {ex.Message}", ex);
            }
        }
    }

    public UxSessionInfo CurrentSessionInfo { get; set; }

    public UxCashDesk CurrentCashDesk { get; set; }

    public UxAccount SelectedUxAccount { get; set; }

    private int _cashDeskShiftId;

    public void Initialize(UxSessionInfo sessionInfo)
    {
        sessionInfo.NotNull();
        CurrentSessionInfo = sessionInfo;

        // Restore the active till-session id from the local settings — the cross-session cache.
        try
        {
            var restored = 0;
            // An unreadable setting counts as no shift rather than failing the session start.
            try { restored = LocalSettingsExtended.CashDeskShiftId; }
            catch { restored = 0; }

            // Writes the field directly, bypassing the setter, so restoring neither logs a change
            // nor saves the settings again.
            _cashDeskShiftId = restored > 0 ? restored : 0;
            _logger.Info($"UserSessionInfoRepository: session started, CashDeskShiftId restored from the local settings: {_cashDeskShiftId}.");
        }
        catch (Exception ex)
        {
            _logger.Warn("UserSessionInfoRepository: restoring CashDeskShiftId failed: " + ex.Message, ex);
            _cashDeskShiftId = 0;
        }
    }
}
