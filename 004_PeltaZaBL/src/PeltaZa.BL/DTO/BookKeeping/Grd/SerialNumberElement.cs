/*
 * Holds one editable serial number with change notification.
 */
using System.ComponentModel;

namespace PeltaZa.BL.DTO.BookKeeping.Grd
{
    public class SerialNumberElement : INotifyPropertyChanged
    {
        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                _serialNumber = value;
                // Raises on every assignment, even of the same value; the event starts with an
                // empty handler, so this call never meets null.
                this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(SerialNumber)));
            }
        }
        string _serialNumber = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged = (sender, e) => { };
    }
}
