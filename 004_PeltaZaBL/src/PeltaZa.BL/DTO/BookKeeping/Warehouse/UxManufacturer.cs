/*
 * Defines a manufacturer as an id and name pair, plus a response that wraps one manufacturer with
 * warnings and errors. The response starts both lists empty, so callers can add entries without a
 * null check.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Warehouse
{
    [ProtoContract]
    public class UxManufacturer
    {
        [GridIgnore(EnumPages.EnumManufacturers)]
        [ProtoMember(1)]
        public int ManufacturerId { get; set; }

        [GridHeaderName("UxManufacturer_Name")]
        [ProtoMember(2)]
        public string Name { get; set; }
    }

    [ProtoContract]
    public class UxManufacturerResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public UxManufacturer Manufacturer { get; set; }

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
