/*
 * Shared UI enums; EnumTheme.Dark is zero and the default. PrinterPageSize members carry explicit
 * values, so casts and stored numbers follow those values rather than declaration order.
 */
namespace PeltaZa.BL.Enums;

public enum EnumEditWindowMode
{
    View,
    Edit,
    Add
}

public enum EnumInfoMessageType
{
    Error,
    Warning,
    Info,
    Success
}

public enum EnumMultiButton
{
    FirstState,
    SecondState,
    MultiState
}

public enum EnumTheme
{
    Dark,
    Light
}

public enum NavigationRouteItemEnums
{
    GroupsAndPermissions, 
    GroupsAndManagement,
    UserPage,
    GroupsAndPermissions_AddGroup,
    AddBranch,
    Sales
}

public enum PrinterPageSize
{
    Pos58 = 58,
    Pos76 = 79,
    Pos80 = 80,
    A5 = 148,
    A4 = 210
}
