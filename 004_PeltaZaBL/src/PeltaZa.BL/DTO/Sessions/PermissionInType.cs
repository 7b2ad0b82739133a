/*
 * Protobuf contract for a single permission and whether it is granted. Setting IsGranted raises
 * PropertyChanged every time, even when the value is unchanged, and PermissionTypeInGroup forwards
 * that event upward.
 */
using System.ComponentModel;
using PeltaZa.BL.DTO.Common.Wrappers;
using BRIRAREN.Libs.Sessions;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Sessions
{
    [ProtoContract]
    public class PermissionInType : INotifyPropertyChanged
    {
        bool _isGranted;

        [ProtoMember(1)]
        public UxEnumWrapper<EnumUserPermission> UserPermission { get; set; }
        [ProtoMember(2)]
        public bool IsGranted
        {
            get => _isGranted;
            set
            {
                _isGranted = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsGranted"));
            }
        }
        public event PropertyChangedEventHandler? PropertyChanged;
    }
}
