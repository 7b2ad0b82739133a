// Stand-in for Syncfusion's SfAvatarView (used by the program from Syncfusion.Windows.Shared): a circle with the
// initials of AvatarName.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Syncfusion.Windows.Shared;

public enum AvatarInitialsType
{
    SingleCharacter,
    DoubleCharacter,
}

public class SfAvatarView : UserControl
{
    private readonly TextBlock _initials = new() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, FontWeight = FontWeights.SemiBold, Foreground = Brushes.Black };
    private readonly Border _circle = new() { CornerRadius = new CornerRadius(1000), MinWidth = 24, MinHeight = 24 };
    private string _avatarName = string.Empty;
    private AvatarInitialsType _initialsType = AvatarInitialsType.SingleCharacter;

    public SfAvatarView()
    {
        _circle.SetBinding(Border.BackgroundProperty, new System.Windows.Data.Binding(nameof(Background)) { Source = this });
        _circle.Child = _initials;
        Content = _circle;
    }

    public string AvatarName
    {
        get => _avatarName;
        set
        {
            _avatarName = value ?? string.Empty;
            ShowInitials();
        }
    }

    public AvatarInitialsType InitialsType
    {
        get => _initialsType;
        set
        {
            _initialsType = value;
            ShowInitials();
        }
    }

    /// <summary>The first letter of the name, or of its first and last words.</summary>
    private void ShowInitials()
    {
        var words = _avatarName.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        _initials.Text = words.Length == 0 ? string.Empty
            : InitialsType == AvatarInitialsType.DoubleCharacter && words.Length > 1 ? $"{char.ToUpper(words[0][0])}{char.ToUpper(words[^1][0])}"
            : char.ToUpper(words[0][0]).ToString();
    }
}
