/*
 * Holds one UxCheckboxSettings instance for binding and raises PropertyChanged for Settings when a
 * different instance is assigned.
 */
using PeltaZa.BL.DTO.Settings;
using System.ComponentModel;

namespace PeltaZa.Pages.CheckBoxSettingsPage
{
    internal class CheckBoxSettingsModel : INotifyPropertyChanged
    {
        public new event PropertyChangedEventHandler? PropertyChanged = (a, b) => { };

        public UxCheckboxSettings Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                // Assigning null while a value is held still passes this check, stores a fresh
                // default UxCheckboxSettings and notifies, so the getter never returns null.
                if (_settings != value)
                {
                    _settings = value ?? new UxCheckboxSettings();
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Settings)));
                }
            }
        }
        UxCheckboxSettings _settings = new ();
    }
}
