/*
 * Represents a user group with its permission categories as a protobuf contract that also raises
 * change notifications for a bound view. The model subscribes to each PermissionTypeInGroup in the
 * collection, and any property change one reports is raised here as a change of
 * PermissionTypeInGroups. A listener on the group therefore hears edits made to a single
 * permission deep inside the tree. The subscriptions are refreshed when the initial collection
 * changes or when the property is reassigned.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using PeltaZa.BL.DTO.Common.Wrappers;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Sessions
{
    [ProtoContract]
    public class GroupsAndPermissionsModel : INotifyPropertyChanged
    {
        ObservableCollection<PermissionTypeInGroup> _permissionTypeInGroups { get; set; } = new();

        public GroupsAndPermissionsModel()
        {
            // Subscribes only to the collection the field initialiser creates; the setter does not
            // add this handler to a replacement collection, it only wires that collection's
            // current items.
            PermissionTypeInGroups.CollectionChanged += PermissionTypeInGroups_CollectionChanged;
        }

        private void PermissionTypeInGroups_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Detaching before attaching leaves each item with exactly one handler however often
            // this runs; items removed from the collection are not detached here.
            foreach (PermissionTypeInGroup permission in PermissionTypeInGroups)
            {
                permission.PropertyChanged -= PermissionTypeInGroup_PropertyChanged;
                permission.PropertyChanged += PermissionTypeInGroup_PropertyChanged;
            }
        }

        private void PermissionTypeInGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Reports the collection property rather than the inner property name, so listeners
            // treat the whole permission tree as changed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PermissionTypeInGroups)));
        }

        [ProtoMember(1)]
        public int Id { get; set; }
        [ProtoMember(2)]
        public string Name { get; set; }
        [ProtoMember(3)]
        public bool IsSystem { get; set; }
        [ProtoMember(4)]
        public int NumberOfUsers { get; set; }
        [ProtoMember(5)]
        public IdWrapper? Branch { get; set; }
        [ProtoMember(6)]
        public bool IsDeleted { get; set; }
        [ProtoMember(7)]
        public UxEnumWrapper<BRIRAREN.Libs.Sessions.EnumUserType>? UserType { get; set; }
        [ProtoMember(8)]
        public bool IsSaleEligible { get; set; }
        [ProtoMember(9)]
        public ObservableCollection<PermissionTypeInGroup> PermissionTypeInGroups
        {
            get => _permissionTypeInGroups;
            set 
            {
                _permissionTypeInGroups = value;
                // Null sender and args are passed because the handler ignores both; value must not
                // be null, since the foreach would throw.
                PermissionTypeInGroups_CollectionChanged(null, null);
            }
        }

        /// <summary>
        /// Editable only for a group that is neither deleted nor a system group and has at least
        /// one permission category; for example, a group with zero categories is read-only.
        /// </summary>
        public bool IsEditable 
        { 
            get => 
                !IsDeleted && 
                !IsSystem &&
                PermissionTypeInGroups.Count > 0;
        }

        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
