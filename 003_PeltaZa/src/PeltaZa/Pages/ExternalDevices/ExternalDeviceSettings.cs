/*
 * Holds the editable connection settings for one external device: a key, a COM port name, a baud
 * rate kept as text and a card reader target. Each setter raises PropertyChanged only when it
 * receives a value different from the current one, so bound controls refresh. The constructor
 * writes the backing fields directly, so creating an instance raises no notifications.
 */
using PeltaZa.BL.Common.LocalSettings;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PeltaZa.Pages.ExternalDevices
{
    internal class ExternalDeviceSettings : INotifyPropertyChanged
    {
        private string _deviceKey;
        private string _comName;
        private string _baudRate;
        private EnumCardReaderTarget _cardReaderTarget;

        public string DeviceKey
        {
            get => _deviceKey;
            set
            {
                if (_deviceKey != value)
                {
                    _deviceKey = value;
                    OnPropertyChanged(nameof(DeviceKey));
                }
            }
        }

        public string ComName
        {
            get => _comName;
            set
            {
                if (_comName != value)
                {
                    _comName = value;
                    OnPropertyChanged(nameof(ComName));
                }
            }
        }

        public string BaudRate
        {
            get => _baudRate;
            set
            {
                if (_baudRate != value)
                {
                    _baudRate = value;
                    OnPropertyChanged(nameof(BaudRate));
                }
            }
        }
        public EnumCardReaderTarget CardReaderTarget
        {
            get => _cardReaderTarget;
            set
            {
                if (_cardReaderTarget != value)
                {
                    _cardReaderTarget = value;
                    OnPropertyChanged(nameof(CardReaderTarget));
                }
            }
        }

        /// <summary>
        /// Starts with an empty handler, so raising the event works even with no subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// Only the key is required. With the defaults, a device starts with an empty port name and
        /// the text "115200" as its baud rate, and CardReaderTarget stays at its enum default.
        /// </summary>
        public ExternalDeviceSettings(
            string deviceKey,
            string comName = "",
            string baudRate = "115200")
        {
            _deviceKey = deviceKey;
            _comName = comName;
            _baudRate = baudRate;
        }

        /// <summary>
        /// CallerMemberName fills name when this is called with no argument; the setters here pass
        /// nameof explicitly.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string? name = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
