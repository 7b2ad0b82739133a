/*
 * Tells whether a tracked object, or the items of a tracked collection, differs from its state
 * when tracking started. StartTrack stores a fingerprint of the normalized object and subscribes
 * to PropertyChanged on the object or on each collection item. Every such notification recomputes
 * the fingerprint and updates HasChanges. Call StopTrack before tracking another object, because
 * StartTrack does not detach handlers from the previous one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace PeltaZa.BL.Common
{
    public sealed class ObjectsChangeTracker<T> : INotifyPropertyChanged where T : class
    {
        private string _originalHash;
        private T _trackedObject;
        private bool _hasChanges;

        public bool HasChanges
        {
            get { return _hasChanges; }
            private set
            {
                _hasChanges = value;
                // Raised on every assignment, even when the value is unchanged, so listeners hear
                // about each recomputation.
                OnPropertyChanged(nameof(HasChanges));
            }
        }

        public void StopTrack()
        {
            HasChanges = false;

            if (_trackedObject is ICollection collection)
            {
                foreach (var item in collection)
                {
                    if (item is INotifyPropertyChanged itemNotify)
                    {
                        itemNotify.PropertyChanged -= OnTrackedPropertyChanged;
                    }
                }
            }
            else if (_trackedObject is INotifyPropertyChanged notify)
            {
                notify.PropertyChanged -= OnTrackedPropertyChanged;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnTrackedPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            CheckForChanges();
        }

        public void StartTrack(T tracked)
        {
            _originalHash = GetObjectHash(tracked);
            _trackedObject = tracked;

            // Only items present now are subscribed, and adding or removing items raises nothing
            // here; such changes show up only at the next recomputation triggered by an item.
            if (_trackedObject is ICollection collection)
            {
                foreach (var item in collection)
                {
                    if (item is INotifyPropertyChanged itemNotify)
                    {
                        itemNotify.PropertyChanged += OnTrackedPropertyChanged;
                    }
                }
            }
            else if (_trackedObject is INotifyPropertyChanged notify)
            {
                notify.PropertyChanged += OnTrackedPropertyChanged;
            }

            // Start by reviewing the current status
            CheckForChanges();
        }

        private void CheckForChanges()
        {
            // Update the HasChanges property by comparing the hash values
            HasChanges = GetObjectHash(_trackedObject) != _originalHash;
        }

        private static string GetObjectHash(T obj)
        {            
            // The fingerprint is the Base64 of the normalized JSON, so two states compare equal
            // exactly when their normalized JSON is identical.
            string serialized = System.Text.Json.JsonSerializer.Serialize(NormalizeObject(obj));

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(serialized));
        }


        private static object NormalizeObject(object obj)
        {
            if (obj == null)
                return null;

            Type type = obj.GetType();

            // Special types normalized to canonical wire representation
            if (obj is string) return obj;

            if (obj is Guid g) return g.ToString("D", CultureInfo.InvariantCulture);
            if (obj is TimeSpan ts) return ts.ToString("c", CultureInfo.InvariantCulture);
            // Fractions of a second are dropped, so 10:00:00.2 and 10:00:00.9 normalize alike, and
            // such edits do not count as changes.
            if (obj is DateTime dt) return dt.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            if (obj is DateOnly dOnly) return dOnly.ToString("O", CultureInfo.InvariantCulture);

            if (type.IsPrimitive || obj is decimal) return obj;
            if (type.IsEnum) return (int)obj;  // Enum -> integer

            if (obj is IEnumerable enumerable and not IDictionary)
            {
                var normalized = new List<object>();
                foreach (var item in enumerable)
                    normalized.Add(NormalizeObject(item));

                // Items are ordered by their own JSON, so reordering a collection alone is not a
                // change: [2, 1] and [1, 2] both become [1, 2].
                return normalized.OrderBy(x => System.Text.Json.JsonSerializer.Serialize(x)).ToList();
            }

            // Object, sort properties alphabetically
            var sortedDict = new SortedDictionary<string, object>();

            // Public readable properties go into a SortedDictionary keyed by name, so declaration
            // order does not affect the output; values are normalized recursively.
            foreach (var prop in type.GetProperties().Where(p => p.CanRead))
            {
                var val = prop.GetValue(obj);
                sortedDict[prop.Name] = NormalizeObject(val);
            }
            return sortedDict;
        }
               
        public void ResetChanges()
        {
            // Makes a deep clone by a JSON round trip of the current object; each writable
            // property of T is then assigned from the clone, and HasChanges is recomputed.
            T deepClone = System.Text.Json.JsonSerializer
                    .Deserialize<T>(System.Text.Json.JsonSerializer.Serialize(_trackedObject));

            foreach (var prop in typeof(T).GetProperties())
            {
                if (prop.CanWrite)
                    prop.SetValue(_trackedObject, prop.GetValue(deepClone));
            }

            CheckForChanges();
        }

    }

}
