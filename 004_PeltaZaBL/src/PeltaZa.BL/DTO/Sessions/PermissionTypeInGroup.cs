/*
 * Groups the permissions of one named category and relays their change notifications upward. The
 * object subscribes to each PermissionInType in PermissionsInType and raises that item's
 * PropertyChanged again here with the original arguments. GroupsAndPermissionsModel then turns the
 * event into a change of its own collection.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Sessions
{
    [ProtoContract]
    public class PermissionTypeInGroup : INotifyPropertyChanged
    {
        ObservableCollection<PermissionInType> _permissionsInType = new();

        public PermissionTypeInGroup() 
        {
            PermissionsInType.CollectionChanged += PermissionsInType_CollectionChanged;
        }

         private void PermissionsInType_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Detaching and then attaching means repeated calls never stack handlers on the same
            // item.
            foreach (PermissionInType permission in PermissionsInType)
            {
                permission.PropertyChanged -= PermissionInType_PropertyChanged;
                permission.PropertyChanged += PermissionInType_PropertyChanged;
            }
        }

        private void PermissionInType_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards the inner args unchanged, so a listener sees, for example, IsGranted with
            // this category as the sender.
            PropertyChanged?.Invoke(this, e);
        }

        [ProtoMember(1)]
        public string PermissionTypeName { get; set; }    
        [ProtoMember(2)]
        public ObservableCollection<PermissionInType> PermissionsInType
        {
            get => _permissionsInType;
            set
            {
                _permissionsInType = value;
                // Wires the items of the replacement collection; its CollectionChanged event is
                // not hooked, so items added later are not wired.
                PermissionsInType_CollectionChanged(null, null);
            }
        }
        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
