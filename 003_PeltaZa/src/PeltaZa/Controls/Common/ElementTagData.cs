using System.Windows.Controls;

namespace PeltaZa.Controls.Common;

/// <summary>
/// Model for basic tags of the element
/// </summary>
internal class ElementTagDataModel
{
    // Client right check
    internal BRIRAREN.Libs.Sessions.EnumUserPermission AccessEnumUserPermission;
    /// <summary>
    /// Holds a user type from EnumUserType, not a permission value like the field above.
    /// </summary>
    internal BRIRAREN.Libs.Sessions.EnumUserType AdminLevelPermission;

    // Global Getter
    internal string HelpMessageKey;
}
