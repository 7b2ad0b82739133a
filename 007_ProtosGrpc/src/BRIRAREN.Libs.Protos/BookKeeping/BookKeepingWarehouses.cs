/*
 * Holds a goods receipt document as a protobuf message with integer ids, an enum transaction type,
 * three strings, a repeated list of GrdEntry items, three Timestamp submessages and a GrdSettings
 * submessage. Values come in through the property setters, through MergeFrom with another
 * instance, or through InternalMergeFrom while Parser or MergeFrom(CodedInputStream) reads wire
 * bytes. They go out through InternalWriteTo, which WriteTo drives, and CalculateSize gives the
 * matching byte count. A scalar or string at its default (zero, Undefined or empty) is never
 * written, hashed or merged, so on the wire a default value and an absent one look the same.
 * Submessages use null for absent, and unrecognized tags are kept in _unknownFields and written
 * back out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace BRIRAREN.Libs.Protos.BookKeeping {
  #region Messages
  /// <summary>
  /// Message: GoodsReceiptDocument
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GoodsReceiptDocument : pb::IMessage<GoodsReceiptDocument>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory builds an empty instance, so callers can parse bytes through
    /// Parser without first constructing a message.
    /// </summary>
    private static readonly pb::MessageParser<GoodsReceiptDocument> _parser = new pb::MessageParser<GoodsReceiptDocument>(() => new GoodsReceiptDocument());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged; every use below either checks for
    /// null or hands it to an UnknownFieldSet helper.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GoodsReceiptDocument> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Picks the fourth message type from the reflection descriptor, so the index must agree with
      // the order of message types in that descriptor or reflection and JSON output describe the
      // wrong type.
      get { return global::BRIRAREN.Libs.Protos.BookKeeping.BookKeepingReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GoodsReceiptDocument() {
    }

    /// <summary>
    /// Deep copy: ints and strings are copied by value (strings are immutable), and the list and
    /// each non-null submessage are cloned so edits to the copy never reach the source. Null
    /// submessages stay null, which keeps absent distinct from empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GoodsReceiptDocument(GoodsReceiptDocument other) : this() {
      goodsReceiptDocumentId_ = other.goodsReceiptDocumentId_;
      transactionType_ = other.transactionType_;
      warehouseId_ = other.warehouseId_;
      sourceWarehouseId_ = other.sourceWarehouseId_;
      externalDocumentNumber_ = other.externalDocumentNumber_;
      supplierId_ = other.supplierId_;
      grdEntries_ = other.grdEntries_.Clone();
      notes_ = other.notes_;
      deliveryNoteNumber_ = other.deliveryNoteNumber_;
      transactionDate_ = other.transactionDate_ != null ? other.transactionDate_.Clone() : null;
      deliveryDate_ = other.deliveryDate_ != null ? other.deliveryDate_.Clone() : null;
      documentDate_ = other.documentDate_ != null ? other.documentDate_.Clone() : null;
      grdSettings_ = other.grdSettings_ != null ? other.grdSettings_.Clone() : null;
      // Unknown fields are copied too, so the clone serializes to the same bytes as the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GoodsReceiptDocument Clone() {
      return new GoodsReceiptDocument(this);
    }

    /// <summary>Field number for the "GoodsReceiptDocumentId" field.</summary>
    public const int GoodsReceiptDocumentIdFieldNumber = 1;
    /// <summary>
    /// Zero is the default; at zero this field is skipped by InternalWriteTo, CalculateSize,
    /// GetHashCode and MergeFrom.
    /// </summary>
    private int goodsReceiptDocumentId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int GoodsReceiptDocumentId {
      get { return goodsReceiptDocumentId_; }
      set {
        goodsReceiptDocumentId_ = value;
      }
    }

    /// <summary>Field number for the "TransactionType" field.</summary>
    public const int TransactionTypeFieldNumber = 3;
    /// <summary>
    /// Starts at Undefined, which is handled as the default: it is never written, never hashed and
    /// never overwrites a value during MergeFrom.
    /// </summary>
    private global::BRIRAREN.Libs.Protos.Common.Protos.EnumAssetTransactionType transactionType_ = global::BRIRAREN.Libs.Protos.Common.Protos.EnumAssetTransactionType.Undefined;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::BRIRAREN.Libs.Protos.Common.Protos.EnumAssetTransactionType TransactionType {
      get { return transactionType_; }
      set {
        transactionType_ = value;
      }
    }

    /// <summary>Field number for the "WarehouseId" field.</summary>
    public const int WarehouseIdFieldNumber = 4;
    private int warehouseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int WarehouseId {
      get { return warehouseId_; }
      set {
        warehouseId_ = value;
      }
    }

    /// <summary>Field number for the "SourceWarehouseId" field.</summary>
    public const int SourceWarehouseIdFieldNumber = 5;
    private int sourceWarehouseId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int SourceWarehouseId {
      get { return sourceWarehouseId_; }
      set {
        sourceWarehouseId_ = value;
      }
    }

    /// <summary>Field number for the "ExternalDocumentNumber" field.</summary>
    public const int ExternalDocumentNumberFieldNumber = 6;
    /// <summary>
    /// Starts empty and the setter rejects null, so the code below can read Length without a null
    /// check.
    /// </summary>
    private string externalDocumentNumber_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ExternalDocumentNumber {
      get { return externalDocumentNumber_; }
      set {
        // CheckNotNull throws ArgumentNullException for null; use an empty string to clear the
        // field instead.
        externalDocumentNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "SupplierId" field.</summary>
    public const int SupplierIdFieldNumber = 7;
    private int supplierId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int SupplierId {
      get { return supplierId_; }
      set {
        supplierId_ = value;
      }
    }

    /// <summary>Field number for the "GrdEntries" field.</summary>
    public const int GrdEntriesFieldNumber = 8;
    /// <summary>
    /// Codec for field 8 with tag 66, which is (8 &lt;&lt; 3) | 2, a length-delimited element; each
    /// GrdEntry is read through GrdEntry.Parser and written with this tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.BookKeeping.GrdEntry> _repeated_grdEntries_codec
        = pb::FieldCodec.ForMessage(66, global::BRIRAREN.Libs.Protos.BookKeeping.GrdEntry.Parser);
    /// <summary>
    /// Readonly with no property setter, so the list is never null and callers change its contents
    /// in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.BookKeeping.GrdEntry> grdEntries_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.BookKeeping.GrdEntry>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.BookKeeping.GrdEntry> GrdEntries {
      get { return grdEntries_; }
    }

    /// <summary>Field number for the "Notes" field.</summary>
    public const int NotesFieldNumber = 9;
    private string notes_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Notes {
      get { return notes_; }
      set {
        notes_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DeliveryNoteNumber" field.</summary>
    public const int DeliveryNoteNumberFieldNumber = 10;
    private string deliveryNoteNumber_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string DeliveryNoteNumber {
      get { return deliveryNoteNumber_; }
      set {
        deliveryNoteNumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "TransactionDate" field.</summary>
    public const int TransactionDateFieldNumber = 11;
    /// <summary>
    /// Null means the timestamp is absent; because presence is tested by null, an assigned
    /// Timestamp is written even when its seconds and nanos are both zero.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp transactionDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp TransactionDate {
      get { return transactionDate_; }
      set {
        // No null check here, unlike the string setters, so assigning null clears the field.
        transactionDate_ = value;
      }
    }

    /// <summary>Field number for the "DeliveryDate" field.</summary>
    public const int DeliveryDateFieldNumber = 12;
    private global::Google.Protobuf.WellKnownTypes.Timestamp deliveryDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp DeliveryDate {
      get { return deliveryDate_; }
      set {
        deliveryDate_ = value;
      }
    }

    /// <summary>Field number for the "DocumentDate" field.</summary>
    public const int DocumentDateFieldNumber = 13;
    private global::Google.Protobuf.WellKnownTypes.Timestamp documentDate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp DocumentDate {
      get { return documentDate_; }
      set {
        documentDate_ = value;
      }
    }

    /// <summary>Field number for the "GrdSettings" field.</summary>
    public const int GrdSettingsFieldNumber = 15;
    /// <summary>
    /// Same null-means-absent rule as the Timestamp fields; it is serialized under field number 15.
    /// </summary>
    private global::BRIRAREN.Libs.Protos.BookKeeping.GrdSettings grdSettings_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::BRIRAREN.Libs.Protos.BookKeeping.GrdSettings GrdSettings {
      get { return grdSettings_; }
      set {
        grdSettings_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // Any argument that is not a GoodsReceiptDocument becomes null through the as cast and
      // compares unequal.
      return Equals(other as GoodsReceiptDocument);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GoodsReceiptDocument other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings compare with ordinal ==, the list compares element by element through
      // RepeatedField.Equals, and submessages compare with object.Equals, so two nulls are equal
      // while a null and an empty instance are not.
      if (GoodsReceiptDocumentId != other.GoodsReceiptDocumentId) return false;
      if (TransactionType != other.TransactionType) return false;
      if (WarehouseId != other.WarehouseId) return false;
      if (SourceWarehouseId != other.SourceWarehouseId) return false;
      if (ExternalDocumentNumber != other.ExternalDocumentNumber) return false;
      if (SupplierId != other.SupplierId) return false;
      if(!grdEntries_.Equals(other.grdEntries_)) return false;
      if (Notes != other.Notes) return false;
      if (DeliveryNoteNumber != other.DeliveryNoteNumber) return false;
      if (!object.Equals(TransactionDate, other.TransactionDate)) return false;
      if (!object.Equals(DeliveryDate, other.DeliveryDate)) return false;
      if (!object.Equals(DocumentDate, other.DocumentDate)) return false;
      if (!object.Equals(GrdSettings, other.GrdSettings)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each field under the same skip rules as InternalWriteTo, so two
      // messages that Equals accepts get the same hash.
      int hash = 1;
      if (GoodsReceiptDocumentId != 0) hash ^= GoodsReceiptDocumentId.GetHashCode();
      if (TransactionType != global::BRIRAREN.Libs.Protos.Common.Protos.EnumAssetTransactionType.Undefined) hash ^= TransactionType.GetHashCode();
      if (WarehouseId != 0) hash ^= WarehouseId.GetHashCode();
      if (SourceWarehouseId != 0) hash ^= SourceWarehouseId.GetHashCode();
      if (ExternalDocumentNumber.Length != 0) hash ^= ExternalDocumentNumber.GetHashCode();
      if (SupplierId != 0) hash ^= SupplierId.GetHashCode();
      // The list is hashed unconditionally, even when empty, since it has no default check.
      hash ^= grdEntries_.GetHashCode();
      if (Notes.Length != 0) hash ^= Notes.GetHashCode();
      if (DeliveryNoteNumber.Length != 0) hash ^= DeliveryNoteNumber.GetHashCode();
      if (transactionDate_ != null) hash ^= TransactionDate.GetHashCode();
      if (deliveryDate_ != null) hash ^= DeliveryDate.GetHashCode();
      if (documentDate_ != null) hash ^= DocumentDate.GetHashCode();
      if (grdSettings_ != null) hash ^= GrdSettings.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces diagnostic JSON through JsonFormatter, which is also what the DebuggerDisplay
      // attribute on the class shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes into InternalWriteTo through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields go out in ascending field number order. Each tag is (field number << 3) | wire
      // type, for example 8 is field 1 as varint, 50 is field 6 as length-delimited ((6 << 3) | 2)
      // and 122 is field 15 as length-delimited.
      if (GoodsReceiptDocumentId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(GoodsReceiptDocumentId);
      }
      if (TransactionType != global::BRIRAREN.Libs.Protos.Common.Protos.EnumAssetTransactionType.Undefined) {
        output.WriteRawTag(24);
        output.WriteEnum((int) TransactionType);
      }
      if (WarehouseId != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(WarehouseId);
      }
      if (SourceWarehouseId != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(SourceWarehouseId);
      }
      if (ExternalDocumentNumber.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(ExternalDocumentNumber);
      }
      if (SupplierId != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(SupplierId);
      }
      // Writes one tag-66 record per entry in list order; an empty list writes nothing.
      grdEntries_.WriteTo(ref output, _repeated_grdEntries_codec);
      if (Notes.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(Notes);
      }
      if (DeliveryNoteNumber.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(DeliveryNoteNumber);
      }
      // Tests the backing field rather than the property, so an absent timestamp is skipped
      // instead of being written as empty.
      if (transactionDate_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(TransactionDate);
      }
      if (deliveryDate_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(DeliveryDate);
      }
      if (documentDate_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(DocumentDate);
      }
      if (grdSettings_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(GrdSettings);
      }
      // Unknown fields go last, after all known fields, in the order they were collected.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must agree byte for byte with InternalWriteTo, because this count is used to size output
      // and length prefixes; a field added to one method has to be added to the other with the
      // same skip condition.
      int size = 0;
      if (GoodsReceiptDocumentId != 0) {
        // The 1 is the tag byte, since every tag used here is below 128 and fits in one varint
        // byte. For example, an id of 300 costs 1 + 2 = 3 bytes, while a negative int32 is
        // sign-extended and costs 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GoodsReceiptDocumentId);
      }
      if (TransactionType != global::BRIRAREN.Libs.Protos.Common.Protos.EnumAssetTransactionType.Undefined) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) TransactionType);
      }
      if (WarehouseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WarehouseId);
      }
      if (SourceWarehouseId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SourceWarehouseId);
      }
      if (ExternalDocumentNumber.Length != 0) {
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so "AB" costs 1 tag + 1
        // length + 2 data = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExternalDocumentNumber);
      }
      if (SupplierId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SupplierId);
      }
      // The codec includes each element's tag and length prefix, so no separate tag byte is added
      // here.
      size += grdEntries_.CalculateSize(_repeated_grdEntries_codec);
      if (Notes.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Notes);
      }
      if (DeliveryNoteNumber.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DeliveryNoteNumber);
      }
      if (transactionDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TransactionDate);
      }
      if (deliveryDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DeliveryDate);
      }
      if (documentDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DocumentDate);
      }
      if (grdSettings_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GrdSettings);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GoodsReceiptDocument other) {
      if (other == null) {
        return;
      }
      if (other.GoodsReceiptDocumentId != 0) {
        GoodsReceiptDocumentId = other.GoodsReceiptDocumentId;
      }
      if (other.TransactionType != global::BRIRAREN.Libs.Protos.Common.Protos.EnumAssetTransactionType.Undefined) {
        TransactionType = other.TransactionType;
      }
      if (other.WarehouseId != 0) {
        WarehouseId = other.WarehouseId;
      }
      if (other.SourceWarehouseId != 0) {
        SourceWarehouseId = other.SourceWarehouseId;
      }
      if (other.ExternalDocumentNumber.Length != 0) {
        ExternalDocumentNumber = other.ExternalDocumentNumber;
      }
      if (other.SupplierId != 0) {
        SupplierId = other.SupplierId;
      }
      // Appends other's entries after the existing ones instead of replacing the list; the same
      // GrdEntry references are added, not clones.
      grdEntries_.Add(other.grdEntries_);
      if (other.Notes.Length != 0) {
        Notes = other.Notes;
      }
      if (other.DeliveryNoteNumber.Length != 0) {
        DeliveryNoteNumber = other.DeliveryNoteNumber;
      }
      if (other.transactionDate_ != null) {
        // An empty Timestamp is created only when this side has none, and then other's values are
        // merged into it, so an existing instance is updated in place.
        if (transactionDate_ == null) {
          TransactionDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        TransactionDate.MergeFrom(other.TransactionDate);
      }
      if (other.deliveryDate_ != null) {
        if (deliveryDate_ == null) {
          DeliveryDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        DeliveryDate.MergeFrom(other.DeliveryDate);
      }
      if (other.documentDate_ != null) {
        if (documentDate_ == null) {
          DocumentDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        DocumentDate.MergeFrom(other.DocumentDate);
      }
      if (other.grdSettings_ != null) {
        if (grdSettings_ == null) {
          GrdSettings = new global::BRIRAREN.Libs.Protos.BookKeeping.GrdSettings();
        }
        // GrdSettings merges recursively through its own MergeFrom rules, the same way as the
        // timestamps.
        GrdSettings.MergeFrom(other.GrdSettings);
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom on the current state without clearing it first, so
      // parsing into a filled message appends list entries and overwrites scalars.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited submessage,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        if((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        // Cases match whole tags, so a known field number arriving with a different wire type
        // falls to default and is kept as unknown.
        switch(tag) {
          default:
            // Unknown tags are stored rather than skipped, so InternalWriteTo can write them back
            // out.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            GoodsReceiptDocumentId = input.ReadInt32();
            break;
          }
          case 24: {
            // The cast accepts any number, including ones outside the declared enum members; such
            // values are stored as they are and written back unchanged.
            TransactionType = (global::BRIRAREN.Libs.Protos.Common.Protos.EnumAssetTransactionType) input.ReadEnum();
            break;
          }
          case 32: {
            WarehouseId = input.ReadInt32();
            break;
          }
          case 40: {
            SourceWarehouseId = input.ReadInt32();
            break;
          }
          case 50: {
            // If a scalar or string tag appears more than once, each occurrence overwrites the
            // previous one, so the last value on the wire wins.
            ExternalDocumentNumber = input.ReadString();
            break;
          }
          case 56: {
            SupplierId = input.ReadInt32();
            break;
          }
          case 66: {
            // Each tag-66 record parses one GrdEntry and appends it to the existing list.
            grdEntries_.AddEntriesFrom(ref input, _repeated_grdEntries_codec);
            break;
          }
          case 74: {
            Notes = input.ReadString();
            break;
          }
          case 82: {
            DeliveryNoteNumber = input.ReadString();
            break;
          }
          case 90: {
            // A repeated tag for a submessage merges into the instance already present instead of
            // replacing it; a new instance is created only on first sight.
            if (transactionDate_ == null) {
              TransactionDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(TransactionDate);
            break;
          }
          case 98: {
            if (deliveryDate_ == null) {
              DeliveryDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(DeliveryDate);
            break;
          }
          case 106: {
            if (documentDate_ == null) {
              DocumentDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(DocumentDate);
            break;
          }
          case 122: {
            if (grdSettings_ == null) {
              GrdSettings = new global::BRIRAREN.Libs.Protos.BookKeeping.GrdSettings();
            }
            // Reads a length-delimited GrdSettings body into the existing or newly created
            // instance, just as the timestamps are read.
            input.ReadMessage(GrdSettings);
            break;
          }
        }
      }
    }
  }
  #endregion
}
