/*
 * Target desk for card reader input; CashDesk is zero, so unset values mean CashDesk.
 */
namespace PeltaZa.BL.Common.LocalSettings;

public enum EnumCardReaderTarget
{
    CashDesk,
    RentDesk,
    AccountsDesk,
    None
}
