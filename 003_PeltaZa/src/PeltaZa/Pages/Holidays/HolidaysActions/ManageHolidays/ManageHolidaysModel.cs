/*
 * Holds the state of the holiday add/edit form, checks it, and sends it to or loads it from
 * services resolved from the app's service provider. The Name, BeginTime and EndTime setters raise
 * change notifications for themselves and for the derived validity flags. The begin and end
 * setters keep the range ordered by pulling the other bound along. LoadAddMode or LoadEditMode is
 * meant to run after AnotherArgs is set. Edit mode loads asynchronously and raises ModelLoaded
 * when the fetch ends, and SaveClicked sends only a valid form, navigating back when the reply's
 * first id is nonzero.
 */
using PeltaZa.BL.DTO.Admission.Holidays;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.Admission.Holidays;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PeltaZa.Pages.Holidays.HolidaysActions.ManageHolidays
{
    internal class ManageHolidaysModel : INotifyPropertyChanged
    {
        #region Fields
        string _name;
        int _id;
        DateTime _beginTime;
        DateTime _endTime;
        #endregion

        #region Properties
        /// <summary>
        /// Navigation arguments; LoadEditMode reads the "id" entry from it, so it must be non-null
        /// before that call.
        /// </summary>
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
        public bool IsNameValid => !string.IsNullOrWhiteSpace(Name);
        /// <summary>
        /// Equal begin and end count as valid, and the setters below keep this true after any
        /// assignment made through the properties.
        /// </summary>
        public bool IsDateRangeValid => BeginTime <= EndTime;
        public bool IsFormValid => IsNameValid && IsDateRangeValid;
        #endregion

        #region Events
        public event EventHandler ModelLoaded;
        /// <summary>
        /// The validity flags are computed and have no setters, so their change notices are raised
        /// here after Name changes.
        /// </summary>
        public void OnNameChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNameValid)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsFormValid)));
        }

        public void OnDateRangeChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDateRangeValid)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsFormValid)));
        }
        #endregion

        #region INotifyPropertyChanged Properties
        public string Name
        {
            get => _name;
            set
            {
                if (_name != value)
                {
                    _name = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
                    OnNameChanged();
                }
            }
        }

        public DateTime BeginTime
        {
            get => _beginTime;
            set
            {
                if (_beginTime != value)
                {
                    _beginTime = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(BeginTime)));

                    // Moving begin past end drags end to the same value, e.g. begin 5 Jan with end
                    // 3 Jan sets end to 5 Jan; the nested EndTime setter then finds end not
                    // earlier than begin and does not call back.
                    if (_beginTime > _endTime)
                    {
                        EndTime = _beginTime;
                    }
                    OnDateRangeChanged();
                }
            }
        }

        public DateTime EndTime
        {
            get => _endTime;
            set
            {
                if (_endTime != value)
                {
                    _endTime = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EndTime)));

                    // Mirror of BeginTime: an end earlier than begin pulls begin down to it, and
                    // the nested BeginTime setter finds begin <= end and stops.
                    if (_endTime < _beginTime)
                    {
                        BeginTime = _endTime;
                    }
                    OnDateRangeChanged();
                }
            }
        }
        #endregion

        #region Commands / Actions
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region WS Client Actions
        public void SaveClicked(object sender, EventArgs e)
        {
            if (IsFormValid)
            {
                SaveHoliday();
            }
        }

        async void SaveHoliday()
        {
            ManageHolidayService manageHolidayService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageHolidayService>();
            // Built from the backing fields, so HolidayId is 0 unless GetHoliday loaded a holiday.
            UxHoliday uxHoliday = new UxHoliday { Name = this._name, HolidayId = this._id, BeginTime = this._beginTime, EndTime = this._endTime };
            UxCommonManageResponse response = await manageHolidayService.CallApiHubAsync<UxCommonManageResponse, UxHoliday>(uxHoliday).ConfigureAwait(true);

            // Success is judged only by a nonzero first id; a null response, null or empty Ids, or
            // an id of 0 leaves the page open.
            if ((response?.Ids?.FirstOrDefault() ?? 0) != 0)
            {

                GlobalNavigationManager.NavigateBack(null);
            }
        }

        async void GetHoliday(int id)
        {
            GetHolidayService getHolidayService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetHolidayService>();
            UxCommonIdsRequest uxCommonIdsRequest = new UxCommonIdsRequest { Ids = new List<int> { id } };
            // Only the first holiday in the response is used; a null response or empty list leaves
            // the fields unchanged.
            UxHoliday uxHoliday = (await getHolidayService.CallApiHubAsync<UxHolidayResponse, UxCommonIdsRequest>(uxCommonIdsRequest).ConfigureAwait(true))?.Holidays?.FirstOrDefault();

            if (uxHoliday != null)
            {
                // _id is set directly because nothing binds to it, so no notification is needed.
                _id = uxHoliday.HolidayId;
                Name = uxHoliday.Name;
                BeginTime = uxHoliday.BeginTime;
                EndTime = uxHoliday.EndTime;
            }

            // Raised even when nothing was found, so the view restarts change tracking once
            // loading has ended.
            ModelLoaded?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        

        public void LoadEditMode()
        {
            int id;
            // A missing key yields a default pair whose Value is null, so nothing is loaded and
            // ModelLoaded never fires.
            object objectId = AnotherArgs.FirstOrDefault(x => x.Key == "id").Value;

            if (objectId is int intId)
            {
                id = intId;
                GetHoliday(id);
            }
        }
        public void LoadAddMode()
        {
            // Begin is set first: it exceeds the default end, so end is pulled to today, then
            // moved on to tomorrow.
            BeginTime = DateTime.Today;
            EndTime = DateTime.Today.AddDays(1);
        }
    }
}
