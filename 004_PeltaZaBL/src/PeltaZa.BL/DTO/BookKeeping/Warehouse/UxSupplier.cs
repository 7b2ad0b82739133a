/*
 * Mirrors the manufacturer types for suppliers: a supplier id and name, and a response carrying
 * one supplier plus warnings and errors lists that start empty rather than null.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.Warehouse
{
    [ProtoContract]
    public class UxSupplier
    {
        /// <summary>
        /// The id is tagged GridIgnore for the suppliers page only.
        /// </summary>
        [GridIgnore(EnumPages.EnumSuppliers)]
        [ProtoMember(1)]
        public int SupplierId { get; set; }

        [GridHeaderName("UxSupplier_Name")]
        [ProtoMember(2)]
        public string Name { get; set; }
    }

    [ProtoContract]
    public class UxSupplierResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public UxSupplier Supplier { get; set; }

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
