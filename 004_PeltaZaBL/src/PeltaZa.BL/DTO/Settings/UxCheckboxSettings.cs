/*
 * Protobuf contract for checkbox settings that a bound view can edit. Each property setter goes
 * through SetField, which stores the value and raises PropertyChanged only when the new value
 * differs from the old one. The tags start at 2 and skip 3 and 4, and encoded messages depend on
 * these exact numbers.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Settings;

[ProtoContract]
public class UxCheckboxSettings : INotifyPropertyChanged
{
    private bool _waitCahDeskIsOpenedStatus;
    private int _accessTokenExpirationTime;
    private int _numberOfAttempts;
    private int _attemptsTimeOut;
    private bool _enableExtendedLogging;
    private string _apiKey;
    
    [ProtoMember(2)]
    public bool WaitCahDeskIsOpenedStatus
    {
        get => _waitCahDeskIsOpenedStatus;
        set => SetField(ref _waitCahDeskIsOpenedStatus, value);
    }

    [ProtoMember(5)]
    public int AccessTokenExpirationTime
    {
        get => _accessTokenExpirationTime;
        set => SetField(ref _accessTokenExpirationTime, value);
    }

    [ProtoMember(6)]
    public int NumberOfAttempts
    {
        get => _numberOfAttempts;
        set => SetField(ref _numberOfAttempts, value);
    }

    [ProtoMember(7)]
    public int AttemptsTimeOut
    {
        get => _attemptsTimeOut;
        set => SetField(ref _attemptsTimeOut, value);
    }

    [ProtoMember(8)]
    public bool EnableExtendedLogging
    {
        get => _enableExtendedLogging;
        set => SetField(ref _enableExtendedLogging, value);
    }

    [ProtoMember(9)]
    public string ApiKey
    {
        get => _apiKey;
        set => SetField(ref _apiKey, value);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// CallerMemberName fills propertyName with the calling property's name, for example ApiKey.
    /// </summary>
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        // Uses object.Equals, so strings compare by content; for example, setting NumberOfAttempts
        // from 3 to 3 returns false and raises nothing.
        if (Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
}
