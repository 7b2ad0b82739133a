/*
 * Venue row sent over protobuf with an id, a name and a description. The id is marked GridIgnore
 * for the venues page.
 */
using PeltaZa.BL.Attributes;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Admission.Venues
{
    [ProtoContract]
    public class UxVenue
    {
        [GridIgnore(PeltaZa.BL.Attributes.EnumPages.EnumVenues)]
        [ProtoMember(1)]
        public int VenueId { get; set; }

        [GridHeaderName("UxVenue_Name")]
        [ProtoMember(2)]
        public string Name { get; set; }

        [GridHeaderName("UxVenue_Description")]
        [ProtoMember(3)]
        public string Description { get; set; }
    }
}
