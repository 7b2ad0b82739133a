/*
 * Bindable e-mail address with a verified flag; both setters go through SetField, which raises
 * PropertyChanged only on an actual change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.Common.Wrappers;
using ProtoBuf;
namespace PeltaZa.BL.DTO.Persons;

[ProtoContract()]
public class UxEmail : INotifyPropertyChanged
{
    private string _emailAddress;
    private bool _isVerified;

    [ProtoMember(1)]
    public string EmailAddress { get => _emailAddress; set => SetField(ref _emailAddress, value); }

    [ProtoMember(2)]
    public bool IsVerified { get => _isVerified; set => SetField(ref _isVerified, value); }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Takes the property name explicitly, unlike SetField, which fills it in from the calling
    /// property.
    /// </summary>
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Compares with the default equality comparer, e.g. setting IsVerified to true twice raises
    /// one notification, and the second call returns false.
    /// </summary>
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
            return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
}
