/*
 * Defines two protobuf message classes for the book-keeping schema. Supplier is a flat record
 * holding an integer id, a name and an integer branch id. SupplierResponse wraps an optional
 * Supplier together with repeated warning and error messages. Both classes follow the same
 * Google.Protobuf contract: a shared static parser creates empty instances, the public WriteTo and
 * MergeFrom(CodedInputStream) entry points hand off to the explicit InternalWriteTo and
 * InternalMergeFrom methods, and CalculateSize must agree byte for byte with what InternalWriteTo
 * emits. Fields at their default value are never written, and unrecognised tags are kept so that a
 * parse followed by a write preserves them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.BookKeeping {

#region Messages
/// <summary>
/// Message with three scalar fields numbered 1 to 3. A new instance has both ids at 0 and an empty
/// Name, which is exactly the state that serializes to zero bytes.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class Supplier : pb::IMessage<Supplier>
    , pb::IBufferMessage
{
  /// <summary>
  /// Holds fields read from the wire whose tag has no case below. It stays null until such a field
  /// arrives and is written back after the known fields, so unrecognised data survives a
  /// parse-then-write round trip.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Each field number fixes the wire tag used below, computed as (field number &lt;&lt; 3) | wire
  /// type. Field 1 as a varint is 8, field 2 as a length-delimited string is 18, and field 3 as a
  /// varint is 24.
  /// </summary>
  public const int SupplierIdFieldNumber = 1;
  private int supplierId_;
  public const int NameFieldNumber = 2;
  /// <summary>
  /// Starts as an empty string rather than null. Because the Name setter rejects null, code that
  /// reads Name.Length can rely on a non-null value.
  /// </summary>
  private string name_ = "";
  public const int BranchIdFieldNumber = 3;
  private int branchId_;

  /// <summary>
  /// Single shared parser whose factory returns a fresh empty Supplier, into which the parsed bytes
  /// are merged.
  /// </summary>
  private static readonly pb::MessageParser<Supplier> _parser = new pb::MessageParser<Supplier>(() => new Supplier());
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<Supplier> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 must match this type's position in the type list registered by
    // BookKeepingReflection. Reordering that list without updating this index would attach the
    // wrong descriptor.
    get { return global::BRIRAREN.Libs.Protos.BookKeeping.BookKeepingReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public Supplier() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public Supplier(Supplier other) : this() {
    // Scalars and the immutable string are assigned directly; only the unknown-field set goes
    // through a separate Clone call.
    supplierId_ = other.supplierId_;
    name_ = other.name_;
    branchId_ = other.branchId_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public Supplier Clone() {
    return new Supplier(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int SupplierId {
    get { return supplierId_; }
    set {
      supplierId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Name {
    get { return name_; }
    set {
      // CheckNotNull throws ArgumentNullException for null. An absent name must therefore be set
      // as an empty string, which is also the default that is left off the wire.
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int BranchId {
    get { return branchId_; }
    set {
      branchId_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as Supplier);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(Supplier other) {
    // Compares field by field after the null and same-instance shortcuts. Name uses string value
    // equality. Two messages that differ only in retained unknown fields count as unequal.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (SupplierId != other.SupplierId) return false;
    if (Name != other.Name) return false;
    if (BranchId != other.BranchId) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts from 1 and XORs in only non-default fields. An empty message therefore hashes to 1,
    // and setting a field back to its default restores the earlier hash.
    int hash = 1;
    if (SupplierId != 0) hash ^= SupplierId.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (BranchId != 0) hash ^= BranchId.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Renders the message as JSON for logs and for the debugger display attribute on the class,
    // not for transport.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Goes through the buffer-based writer, which in turn calls InternalWriteTo below.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each non-default field is emitted in ascending field-number order as a raw tag byte followed
    // by the value. For example, SupplierId 5 with an empty Name and BranchId 0 writes just the
    // two bytes 8 and 5.
    if (SupplierId != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(SupplierId);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (BranchId != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(BranchId);
    }
    // Unknown fields are written after all known fields, in the form in which they were read.
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Must mirror InternalWriteTo exactly, because buffers and length prefixes are sized from it.
    // The leading 1 counts the one-byte tag, which holds for field numbers up to 15. With only
    // SupplierId 5 set, the size is 1 + 1 = 2, matching the two bytes written.
    int size = 0;
    if (SupplierId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SupplierId);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (BranchId != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(BranchId);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(Supplier other) {
    // A null source is a no-op. Only non-default values overwrite this instance, so a merge can
    // set a field but never clear it: merging a Supplier with SupplierId 0 leaves the current id
    // unchanged.
    if (other == null) {
      return;
    }
    if (other.SupplierId != 0) {
      SupplierId = other.SupplierId;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.BranchId != 0) {
      BranchId = other.BranchId;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Parsing entry point; the stream drives InternalMergeFrom below, and fields are merged into
    // the current values rather than resetting them first.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. A scalar field seen twice keeps
    // the last value read.
    while ((tag = input.ReadTag()) != 0) {
		// Wire type 4 marks the end of a group; returning here lets an enclosing parser deal with
		// that tag instead of treating it as a field.
		if ((tag & 7) == 4) {
		  // Abort on any end group tag.
		  return;
		}
		switch(tag) {
      default:
        // Any tag not matched below is stored rather than dropped. This includes a known field
        // number arriving with an unexpected wire type, such as field 1 sent as tag 10.
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
        break;
      case 8: {
        SupplierId = input.ReadInt32();
        break;
      }
      case 18: {
        Name = input.ReadString();
        break;
      }
      case 24: {
        BranchId = input.ReadInt32();
        break;
      }
    }
  }
}

}

/// <summary>
/// Response envelope: field 1 carries an optional Supplier, and fields 101 and 102 carry lists of
/// warnings and errors from the common protos. Supplier stays null until it is set or parsed.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class SupplierResponse : pb::IMessage<SupplierResponse>
    , pb::IBufferMessage
{
  private pb::UnknownFieldSet _unknownFields;
  public const int SupplierFieldNumber = 1;
  private Supplier supplier_;

  private static readonly pb::MessageParser<SupplierResponse> _parser = new pb::MessageParser<SupplierResponse>(() => new SupplierResponse());
  /// <summary>
  /// The codecs are built with the full tags 810 = (101 &lt;&lt; 3) | 2 and 818 = (102 &lt;&lt; 3)
  /// | 2 for length-delimited messages. Each tag takes two bytes as a varint, and the same codecs
  /// drive writing, sizing and reading of the two lists.
  /// </summary>
  private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> _repeated_warnings_codec
      = pb::FieldCodec.ForMessage(810, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning.Parser);
  /// <summary>
  /// The lists are readonly and exposed without setters, so callers fill them in place and they are
  /// never null.
  /// </summary>
  private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> warnings_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning>();
  private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> _repeated_errors_codec
      = pb::FieldCodec.ForMessage(818, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError.Parser);
  private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> errors_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<SupplierResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::BRIRAREN.Libs.Protos.BookKeeping.BookKeepingReflection.Descriptor.MessageTypes[1]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SupplierResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SupplierResponse(SupplierResponse other) : this() {
    // The nested Supplier is cloned rather than shared, and both lists are replaced by clones.
    // Adding to the copy's lists or editing its Supplier therefore leaves the source's objects
    // untouched.
    supplier_ = other.supplier_ != null ? other.supplier_.Clone() : null;
    warnings_ = other.warnings_.Clone();
    errors_ = other.errors_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public SupplierResponse Clone() {
    return new SupplierResponse(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public Supplier Supplier {
    get { return supplier_; }
    set {
      // Setting null removes field 1 from the output; unlike Supplier.Name, no null check is made
      // here.
      supplier_ = value;
    }
  }

  /// <summary>Field number for the "Warnings" field.</summary>
  public const int WarningsFieldNumber = 101;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> Warnings {
    get { return warnings_; }
  }

  /// <summary>Field number for the "Errors" field.</summary>
  public const int ErrorsFieldNumber = 102;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> Errors {
    get { return errors_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as SupplierResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(SupplierResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals handles a null Supplier on either side and otherwise calls Supplier.Equals.
    // The two lists are then compared element by element, in order.
    if (!object.Equals(Supplier, other.Supplier)) return false;
    if(!warnings_.Equals(other.warnings_)) return false;
    if(!errors_.Equals(other.errors_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // The lists are always hashed, so even empty lists contribute to the result.
    if (supplier_ != null) hash ^= Supplier.GetHashCode();
    hash ^= warnings_.GetHashCode();
    hash ^= errors_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Writes tag 10 and then the nested message with its length prefix. A Supplier whose fields
    // are all default is still written, as the bytes 10 and 0; only a null reference omits field
    // 1.
    if (supplier_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Supplier);
    }
    // Each element goes out as tag 810 or 818 with its own length prefix; an empty list writes
    // nothing.
    warnings_.WriteTo(ref output, _repeated_warnings_codec);
    errors_.WriteTo(ref output, _repeated_errors_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (supplier_ != null) {
      // ComputeMessageSize includes the nested length prefix. With an empty Supplier this adds 1 +
      // 1 = 2, matching the bytes 10 and 0 written above.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Supplier);
    }
    size += warnings_.CalculateSize(_repeated_warnings_codec);
    size += errors_.CalculateSize(_repeated_errors_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(SupplierResponse other) {
    if (other == null) {
      return;
    }
    // A present nested Supplier is merged field by field into this one, creating an empty Supplier
    // first if needed, so values here survive where the source holds defaults. The lists are
    // appended, not replaced: merging a response with two warnings into one with one warning
    // yields three.
    if (other.supplier_ != null) {
      if (supplier_ == null) {
        Supplier = new global::BRIRAREN.Libs.Protos.BookKeeping.Supplier();
      }
      Supplier.MergeFrom(other.Supplier);
    }
    warnings_.Add(other.warnings_);
    errors_.Add(other.errors_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
		if ((tag & 7) == 4) {
		  // Abort on any end group tag.
		  return;
		}
		switch(tag) {
      default:
        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
        break;
      case 10: {
        // A repeated occurrence of field 1 merges into the Supplier already read instead of
        // replacing it, so split occurrences combine.
        if (supplier_ == null) {
          Supplier = new global::BRIRAREN.Libs.Protos.BookKeeping.Supplier();
        }
        input.ReadMessage(Supplier);
        break;
      }
      case 810: {
        // Appends one element per occurrence of tag 810, so warnings from several occurrences
        // accumulate in wire order; tag 818 does the same for errors.
        warnings_.AddEntriesFrom(ref input, _repeated_warnings_codec);
        break;
      }
      case 818: {
        errors_.AddEntriesFrom(ref input, _repeated_errors_codec);
        break;
      }
    }
  }
}

}

#endregion

}

#endregion Designer generated code
