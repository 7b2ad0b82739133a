/*
 * Bindable user-group record in which each scalar property raises PropertyChanged through
 * SetProperty only when its value actually changes. The two composite members forward inner
 * changes as changes of the owning property. GroupPermissions relays any change to its collection,
 * and UserType relays any property change of its wrapper, so a bound view sees one notification
 * name per member. Branch is a plain auto-property and raises nothing when assigned.
 */
using PeltaZa.BL.DTO.Common.Wrappers;
using BRIRAREN.Libs.Protos.Common;
using BRIRAREN.Libs.Sessions;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace PeltaZa.BL.DTO.Sessions;

[ProtoContract]
public class UxUserGroup : INotifyPropertyChanged, IUserFacingEntity
{
    [ProtoMember(1)]
    public int Id
    {
        get => _id;
        set => SetProperty(ref _id, value);
    }

    [ProtoMember(2)]
    public string Name
    {
        get => _name;
        set => SetProperty(ref _name, value);
    }

    [ProtoMember(3)]
    public bool IsSystem
    {
        get => _isSystem;
        set => SetProperty(ref _isSystem, value);
    }

    [ProtoMember(4)]
    public bool IsSaleEligible
    {
        get => _isSaleEligible;
        set => SetProperty(ref _isSaleEligible, value);
    }

    [ProtoMember(5)]
    public int NumberOfUsers
    {
        get => _numberOfUsers;
        set => SetProperty(ref _numberOfUsers, value);
    }

    [ProtoMember(6)]
    public IdWrapper Branch { get; set; }

    [ProtoMember(7)]
    public ObservableCollection<EnumUserPermission> GroupPermissions
    {
        get => _groupPermissions;
        // Detaches the handler from the old collection before swapping, so the old one stops
        // raising events for this group; value must not be null, because the handler is attached
        // to it directly.
        set
        {
            if (_groupPermissions != value)
            {
                _groupPermissions.CollectionChanged -= GroupPermissions_CollectionChanged;
                _groupPermissions = value;
                _groupPermissions.CollectionChanged += GroupPermissions_CollectionChanged;
                OnPropertyChanged(nameof(GroupPermissions));
            }
        }
    }

    [ProtoMember(8)]
    public UxEnumWrapper<EnumUserType> UserType
    {
        get => _userType;
        set
        {
            // Compares references; both the old and the new wrapper may be null, and the handler
            // moves with the reference.
            if (_userType != value)
            {
                if (_userType != null)
                {
                    _userType.PropertyChanged -= UserType_PropertyChanged;
                }
                _userType = value;
                if (_userType != null)
                {
                    _userType.PropertyChanged += UserType_PropertyChanged;
                }
                OnPropertyChanged(nameof(UserType));
            }
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns whether the field changed, using the default equality comparer; e.g. setting Name
    /// from "A" to "A" returns false and raises nothing.
    /// </summary>
    private bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (!EqualityComparer<T>.Default.Equals(field, value))
        {
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        return false;
    }

    private void GroupPermissions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        OnPropertyChanged(nameof(GroupPermissions));
    }

    /// <summary>
    /// Raises the event directly rather than through OnPropertyChanged, so an override of that
    /// method is not called for these forwarded changes.
    /// </summary>
    private void UserType_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UserType)));
    }

    private int _id;
    private string _name;
    private string _branchName;
    private bool _isSystem;
    private int _numberOfUsers;
    private bool _isSaleEligible;
    /// <summary>
    /// Starts as an empty collection, so the getter does not return null before the first
    /// assignment.
    /// </summary>
    private ObservableCollection<EnumUserPermission> _groupPermissions = new ObservableCollection<EnumUserPermission>();
    private UxEnumWrapper<EnumUserType> _userType;
}
