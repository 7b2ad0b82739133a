/*
 * Protobuf request carrying a rental kit id and name, where only Name notifies bindings when it
 * changes.
 */
using ProtoBuf;
using System.ComponentModel;

namespace PeltaZa.BL.DTO.BookKeeping.RentalKit
{
    [ProtoContract]
    public class UxManageRentalKitRequest : INotifyPropertyChanged
    {
        [ProtoMember(1)]
        public int RentalKitId { get; set; }

        private string _name;
        [ProtoMember(2)]
        public string Name { get => _name; set { 
                
                _name = value;  
                // The event starts with an empty delegate, so this call never meets a null
                // handler. It fires on every assignment, even when the value is unchanged.
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };
    }
}
