/*
 * Protobuf user contract that raises change notifications for its language and person and, by
 * relaying, for the person's own properties. PropertyChanged starts as an empty delegate, so the
 * setters invoke it without a null check.
 */
using System.ComponentModel;
using PeltaZa.BL.DTO.Common.Wrappers;
using PeltaZa.BL.DTO.Persons;
using BRIRAREN.Libs.Sessions;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Users;

[ProtoContract]
public class UxUser : INotifyPropertyChanged
{
    private string _languageCode;

    [ProtoMember(1)]
    public int UserId { get; set; }

    [ProtoMember(2)]
    public string UserName { get; set; }

    [ProtoMember(3)]
    public UxEnumWrapper<EnumUserType> UserType { get; set; }

    [ProtoMember(4)]
    public IdWrapper UserGroup { get; set; }

    [ProtoMember(5)]
    public UxPerson Person
    {
        get => _person;
        set
        {
            // Compares references, so assigning the same person does nothing; a new person is
            // subscribed, but the old one is not unsubscribed.
            if (value != _person)
            {
                _person = value;
                _person.PropertyChanged += _person_PropertyChanged;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(Person)));
            }
        }
    }

    private void _person_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Raises the event again with the person's property name, so a listener sees, for example,
        // FirstName as if it were a property of UxUser.
        PropertyChanged(this, new PropertyChangedEventArgs(e.PropertyName));
    }

    UxPerson _person { get; set; }

    [ProtoMember(6)]
    public UxEnumWrapper<EnumUserStatus> UserStatus { get; set; }

    [ProtoMember(7)]
    public string UserAvatar { get; set; }

    [ProtoMember(8)]
    public string LanguageCode
    {
        get => _languageCode;
        set
        {
            // Raises the event even when the value is unchanged.
            _languageCode = value;
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(LanguageCode)));
        }
    }

    [ProtoMember(9)]
    public IList<UxEnumWrapper<EnumUserPermission>> UserPermissions { get; set; } = new List<UxEnumWrapper<EnumUserPermission>>();

    [ProtoMember(10)]
    public DateTime CreatedTime { get; set; }

    public event PropertyChangedEventHandler PropertyChanged = delegate { };
}
