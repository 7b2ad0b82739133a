/*
 * Carries one turnstile over protobuf and as a bindable grid row: a device key, a name, the owning
 * venue and three access flags. Each setter writes its field and raises PropertyChanged with a
 * name taken from nameof, so renaming a property keeps the event name in step.
 */
using PeltaZa.BL.Attributes;
using ProtoBuf;
using System.ComponentModel;

namespace PeltaZa.BL.DTO.Admission.Turnstiles
{
    [ProtoContract]
    public class UxTurnstile : INotifyPropertyChanged
    {
        private int _turnstileId;
        /// <summary>
        /// The string fields start null, so Name, VenueName and DeviceKey read null until they are
        /// set or deserialized.
        /// </summary>
        private string _name;
        private int _venueId;
        private string _venueName;
        private string _deviceKey;
        private bool _isTwoWayAccess;
        private bool _isReversed;
        private bool _isAllowed;

        /// <summary>
        /// Starts null until a handler subscribes, which is why every setter raises it through the
        /// null-conditional operator.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// TurnstileId is marked GridIgnore for the turnstiles page, while the other seven
        /// properties carry a GridHeaderName key.
        /// </summary>
        [GridIgnore(PeltaZa.BL.Attributes.EnumPages.EnumTurnstiles)]
        [ProtoMember(1)]
        public int TurnstileId
        {
            get => _turnstileId;
            // Setters raise PropertyChanged on every assignment, even when the new value equals
            // the old one. Re-assigning the same values still notifies every handler.
            set { _turnstileId = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TurnstileId))); }
        }

        [GridHeaderName("UxTurnstile_Name")]
        [ProtoMember(2)]
        public string Name
        {
            get => _name;
            set { _name = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name))); }
        }

        [GridHeaderName("UxTurnstile_VenueId")]
        [ProtoMember(3)]
        public int VenueId
        {
            get => _venueId;
            set { _venueId = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(VenueId))); }
        }

        [GridHeaderName("UxTurnstile_VenueName")]
        [ProtoMember(4)]
        public string VenueName
        {
            get => _venueName;
            set { _venueName = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(VenueName))); }
        }

        [GridHeaderName("UxTurnstile_DeviceKey")]
        [ProtoMember(5)]
        public string DeviceKey
        {
            get => _deviceKey;
            set { _deviceKey = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DeviceKey))); }
        }

        [GridHeaderName("UxTurnstile_IsTwoWayAccess")]
        [ProtoMember(6)]
        public bool IsTwoWayAccess
        {
            get => _isTwoWayAccess;
            set { _isTwoWayAccess = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsTwoWayAccess))); }
        }

        [GridHeaderName("UxTurnstile_IsReversed")]
        [ProtoMember(7)]
        public bool IsReversed
        {
            get => _isReversed;
            set { _isReversed = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsReversed))); }
        }

        [GridHeaderName("UxTurnstile_IsAllowed")]
        [ProtoMember(8)]
        public bool IsAllowed
        {
            get => _isAllowed;
            set { _isAllowed = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAllowed))); }
        }
    }
}
