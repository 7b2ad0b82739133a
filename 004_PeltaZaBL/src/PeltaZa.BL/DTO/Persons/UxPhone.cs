/*
 * Holds one phone number with primary and verified flags and raises PropertyChanged when any of
 * them changes, which UxPerson can relay as a change to its Phones property. PhoneNumber starts as
 * an empty string.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PeltaZa.BL.DTO.Persons
{
    [ProtoContract]
    public class UxPhone : INotifyPropertyChanged
    {
        private string _phoneNumber = "";
        private bool _isPrimary;
        private bool _isVerified;

        [ProtoMember(1)]
        public string PhoneNumber
        {
            get => _phoneNumber;
            set => SetField(ref _phoneNumber, value);
        }

        [ProtoMember(2)]
        public bool IsPrimary
        {
            get => _isPrimary;
            set => SetField(ref _isPrimary, value);
        }

        [ProtoMember(3)]
        public bool IsVerified
        {
            get => _isVerified;
            set => SetField(ref _isVerified, value);
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            // object.Equals boxes the flags; the bool result tells the caller whether anything
            // changed.
            if (Equals(field, value)) return false;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }
    }
}
