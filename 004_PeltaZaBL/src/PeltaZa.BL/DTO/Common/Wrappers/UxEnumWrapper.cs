/*
 * Pairs an enum value with a display name, looked up in MessagesRepository under the key that
 * EnumUtils.ToString builds from the value, and raises PropertyChanged when Value changes. MapFrom
 * ignores the instance it is called on and returns new wrappers.
 */
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.Repository;
using ProtoBuf;
using System.ComponentModel;

namespace PeltaZa.BL.DTO.Common.Wrappers
{
    [ProtoContract]
    public class UxEnumWrapper<TEnum> : INotifyPropertyChanged where TEnum : Enum
    {
        private TEnum _value;

        /// <summary>
        /// Starting with a no-op handler keeps the event non-null even before anyone subscribes.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged = (_, _) => { };

        [ProtoMember(1)]
        public TEnum Value
        {
            get => _value;
            set
            {
                // object.Equals boxes both enum values; if they are equal, the setter returns
                // before raising anything.
                if (Equals(_value, value))
                    return;

                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }

        [ProtoMember(2)]
        public string ValueName { get; set; }

        public UxEnumWrapper<TEnum> MapFrom(TEnum enumValue)
        {
            return new UxEnumWrapper<TEnum>
            {
                Value = enumValue,
                ValueName = MessagesRepository.Instance.Get(EnumUtils.ToString(enumValue, true))
            };
        }

        public IList<UxEnumWrapper<TEnum>> MapFrom(IList<TEnum> enumValue)
        {
            // The result keeps the input order; a null list throws from Select.
            return enumValue.Select(MapFrom).ToList();
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
