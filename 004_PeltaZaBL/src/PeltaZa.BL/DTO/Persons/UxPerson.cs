/*
 * Holds a person's names, birth date, optional email, phones, photo and document as a protobuf-net
 * message that reports edits through INotifyPropertyChanged. Every property goes through SetField,
 * which stores the value and raises PropertyChanged only when EqualityComparer reports a
 * difference. Phones is kept non-empty: both its getter and its setter replace a null or empty
 * list with one holding a single blank UxPhone. The setter also relays each phone's own changes as
 * a change to Phones.
 */
using ProtoBuf;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PeltaZa.BL.DTO.Persons
{
    [ProtoContract]
    public class UxPerson : INotifyPropertyChanged
    {
        private int _personId;
        private string _firstName;
        private string _lastName;
        private DateOnly _dateOfBirth;
        private UxEmail? _email;
        private IList<UxPhone> _phones = [new UxPhone()];
        private string _photo;
        private string _document;

        [ProtoMember(1)]
        public int PersonId
        {
            get => _personId;
            set => SetField(ref _personId, value);
        }

        [ProtoMember(2)]
        public string FirstName
        {
            get => _firstName;
            set => SetField(ref _firstName, value);
        }

        [ProtoMember(3)]
        public string LastName
        {
            get => _lastName;
            set => SetField(ref _lastName, value);
        }

        [ProtoMember(4)]
        public DateOnly DateOfBirth
        {
            get => _dateOfBirth;
            set => SetField(ref _dateOfBirth, value);
        }

        [ProtoMember(5)]
        public UxEmail? Email
        {
            get => _email;
            set => SetField(ref _email, value);
        }

        /// <summary>
        /// OverwriteList makes deserialization replace the list instead of appending to it; without
        /// it, two incoming phones would follow the default blank phone, giving three entries.
        /// </summary>
        [ProtoMember(6, OverwriteList = true)]
        public IList<UxPhone> Phones
        {
            get
            {
                // The getter repairs the field without raising PropertyChanged.
                if (_phones == null || _phones.Count == 0)
                    _phones = [new UxPhone()];
                return _phones;
            }
            set
            {
                var newValue = value;
                if (newValue == null || newValue.Count == 0)
                    newValue = new List<UxPhone> { new UxPhone() };

                // Assigning the list that is already stored does nothing, so it gains no second
                // set of forwarding handlers.
                if (Equals(newValue, _phones)) return;
                if (SetField(ref _phones, newValue))
                {
                    // Only phones in a list passed through this setter relay their changes; the
                    // initial blank phone and any phones added to the list later do not.
                    foreach (var phone in _phones)
                        phone.PropertyChanged += (_, _) => { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Phones))); };
                }
            }
        }

        [ProtoMember(7)]
        public string Photo
        {
            get => _photo;
            set => SetField(ref _photo, value);
        }

        [ProtoMember(8)]
        public string Document
        {
            get => _document;
            set => SetField(ref _document, value);
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Returns false without raising anything when the values match, so callers such as the
            // Phones setter act only on real changes.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName ?? GetCallerName());
            return true;
        }

        private string GetCallerName([CallerMemberName] string name = null)
        {
            return name;
        }
    }
}
