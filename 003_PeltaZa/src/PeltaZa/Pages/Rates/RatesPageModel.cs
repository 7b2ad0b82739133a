/*
 * Holds three selection lists for a rates page and raises PropertyChanged under a list's property
 * name both when that list is replaced and when its contents change, so bindings on the property
 * re-read it after any add, remove or clear. Each list has its own handler. The constructor
 * attaches each handler to the list created by its field initializer. Each setter detaches the
 * handler from the old list before attaching it to the new one, so only the current instance
 * drives notifications. Assigning null stores a fresh empty collection instead, so the getters
 * never return null.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace PeltaZa.Pages.Rates
{
    internal class RatesPageModel : INotifyPropertyChanged
    {
        public RatesPageModel()
        {
            // Field initializers have already run, so the three collections exist here; the
            // initial lists never pass through the setters and need their handlers attached
            // explicitly.
            _selectedRateItems.CollectionChanged += SelectedRateItems_CollectionChanged;
            _selectedRateDetailItems.CollectionChanged += SelectedRateDetailItems_CollectionChanged;
            _selectedRateDetailScheduleItems.CollectionChanged += SelectedRateDetailScheduleItems_CollectionChanged;
        }

        private ObservableCollection<object> _selectedRateItems = new ObservableCollection<object>();
        public ObservableCollection<object> SelectedRateItems
        {
            get => _selectedRateItems;
            set
            {
                // Assigning the list already held does nothing, which keeps the handler from being
                // attached twice and suppresses a redundant notification.
                if (!ReferenceEquals(_selectedRateItems, value))
                {
                    // Without detaching, a list that was replaced would keep raising
                    // SelectedRateItems notifications for changes no longer relevant to this
                    // model.
                    if (_selectedRateItems != null)
                        _selectedRateItems.CollectionChanged -= SelectedRateItems_CollectionChanged;
                    _selectedRateItems = value ?? new ObservableCollection<object>();
                    _selectedRateItems.CollectionChanged += SelectedRateItems_CollectionChanged;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedRateItems)));
                }
            }
        }
        /// <summary>
        /// Reports a content change as a change of the whole property, so each single add or remove
        /// raises one notification; adding three items one at a time raises three.
        /// </summary>
        private void SelectedRateItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedRateItems)));
        }

        /// <summary>
        /// Same replace-and-resubscribe pattern as SelectedRateItems, with its own handler and
        /// property name.
        /// </summary>
        private ObservableCollection<object> _selectedRateDetailItems = new ObservableCollection<object>();
        public ObservableCollection<object> SelectedRateDetailItems
        {
            get => _selectedRateDetailItems;
            set
            {
                if (!ReferenceEquals(_selectedRateDetailItems, value))
                {
                    if (_selectedRateDetailItems != null)
                        _selectedRateDetailItems.CollectionChanged -= SelectedRateDetailItems_CollectionChanged;
                    _selectedRateDetailItems = value ?? new ObservableCollection<object>();
                    _selectedRateDetailItems.CollectionChanged += SelectedRateDetailItems_CollectionChanged;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedRateDetailItems)));
                }
            }
        }
        private void SelectedRateDetailItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedRateDetailItems)));
        }

        /// <summary>
        /// Same pattern again; the handler must be the one for this property so notifications carry
        /// the right name.
        /// </summary>
        private ObservableCollection<object> _selectedRateDetailScheduleItems = new ObservableCollection<object>();
        public ObservableCollection<object> SelectedRateDetailScheduleItems
        {
            get => _selectedRateDetailScheduleItems;
            set
            {
                if (!ReferenceEquals(_selectedRateDetailScheduleItems, value))
                {
                    if (_selectedRateDetailScheduleItems != null)
                        _selectedRateDetailScheduleItems.CollectionChanged -= SelectedRateDetailScheduleItems_CollectionChanged;
                    _selectedRateDetailScheduleItems = value ?? new ObservableCollection<object>();
                    _selectedRateDetailScheduleItems.CollectionChanged += SelectedRateDetailScheduleItems_CollectionChanged;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedRateDetailScheduleItems)));
                }
            }
        }
        private void SelectedRateDetailScheduleItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedRateDetailScheduleItems)));
        }
        /// <summary>
        /// The empty delegate means the event is never null even before anyone subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

    }
}
