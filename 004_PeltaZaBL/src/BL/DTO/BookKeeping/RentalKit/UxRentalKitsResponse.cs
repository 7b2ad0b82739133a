/*
 * Protobuf response listing rental kits with warnings and errors at tags 101 and 102. None of its
 * lists has an initializer, so each stays null until set.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.RentalKit
{
    [ProtoContract]
    public class UxRentalKitsResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public IList<UxRentalKit> RentalKits { get; set; }
        [ProtoMember(101)]
        public IList<UxResponseWarning>? Warnings { get; set; }
        [ProtoMember(102)]
        public IList<UxResponseError>? Errors { get; set; }


    }
}
