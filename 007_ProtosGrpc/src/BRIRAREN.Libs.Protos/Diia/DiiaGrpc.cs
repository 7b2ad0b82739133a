/*
 * Defines a protobuf message for a tracking result: an upload flag, first and last name, an
 * optional date-of-birth timestamp, a failure flag, a share status, and repeated warning and error
 * lists. Values live in private fields behind properties. InternalWriteTo and CalculateSize emit
 * only fields that differ from their defaults. InternalMergeFrom reads tags back into those same
 * fields and routes unrecognized tags into _unknownFields, so that data survives a round trip.
 * Clone, Equals and GetHashCode all cover the same fields plus the unknown set, and the static
 * Parser creates empty instances that InternalMergeFrom then fills.
 */
#pragma warning disable 0414, 1591, 8981, 0612
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace BRIRAREN.Libs.Protos.Diia {
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class TrackDocumentResponse : pb::IMessage<TrackDocumentResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Holds fields read from the wire whose tags this type does not recognize; it stays null until
    /// one arrives and is written back out after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    private string firstName_ = "";
    private string lastName_ = "";
    /// <summary>
    /// The field is readonly and its property is getter-only, so callers add and remove entries in
    /// place rather than replacing the list; the copy constructor is the one place it is
    /// reassigned, to a clone.
    /// </summary>
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> warnings_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning>();
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> errors_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<TrackDocumentResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by position in the Diia file descriptor's message list,
      // so the index has to match where the message is declared in that file.
      get { return global::BRIRAREN.Libs.Protos.Diia.DiiaReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public TrackDocumentResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public TrackDocumentResponse(TrackDocumentResponse other) : this() {
      // The strings and the enum are copied by value, but the timestamp and both lists are cloned
      // so the copy shares no mutable state with the original.
      isUploaded_ = other.isUploaded_;
      firstName_ = other.firstName_;
      lastName_ = other.lastName_;
      dateOfBirth_ = other.dateOfBirth_ != null ? other.dateOfBirth_.Clone() : null;
      isFailed_ = other.isFailed_;
      status_ = other.status_;
      warnings_ = other.warnings_.Clone();
      errors_ = other.errors_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public TrackDocumentResponse Clone() {
      return new TrackDocumentResponse(this);
    }

    /// <summary>Field number for the "is_uploaded" field.</summary>
    public const int IsUploadedFieldNumber = 1;
    private bool isUploaded_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsUploaded {
      get { return isUploaded_; }
      set {
        isUploaded_ = value;
      }
    }

    /// <summary>Field number for the "first_name" field.</summary>
    public const int FirstNameFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string FirstName {
      get { return firstName_; }
      set {
        // Null is rejected here. An unset name is the empty string, which is also what keeps it
        // off the wire.
        firstName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "last_name" field.</summary>
    public const int LastNameFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string LastName {
      get { return lastName_; }
      set {
        lastName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "date_of_birth" field.</summary>
    public const int DateOfBirthFieldNumber = 4;
    /// <summary>
    /// Unlike the scalar fields, absence here means null rather than a default value, and that null
    /// check decides whether the field is written, hashed or merged.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp dateOfBirth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp DateOfBirth {
      get { return dateOfBirth_; }
      set {
        dateOfBirth_ = value;
      }
    }

    /// <summary>Field number for the "is_failed" field.</summary>
    public const int IsFailedFieldNumber = 5;
    private bool isFailed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsFailed {
      get { return isFailed_; }
      set {
        isFailed_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 6;
    /// <summary>
    /// Pending is treated as the default: it is never serialized, and it never overwrites another
    /// status during a merge.
    /// </summary>
    private global::BRIRAREN.Libs.Protos.Diia.EnumDiiaShareStatus status_ = global::BRIRAREN.Libs.Protos.Diia.EnumDiiaShareStatus.Pending;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::BRIRAREN.Libs.Protos.Diia.EnumDiiaShareStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "warnings" field.</summary>
    public const int WarningsFieldNumber = 101;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> Warnings {
      get { return warnings_; }
    }

    /// <summary>Field number for the "errors" field.</summary>
    public const int ErrorsFieldNumber = 102;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> Errors {
      get { return errors_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TrackDocumentResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(TrackDocumentResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (IsUploaded != other.IsUploaded) return false;
      if (FirstName != other.FirstName) return false;
      if (LastName != other.LastName) return false;
      // object.Equals handles one or both timestamps being null, so two messages without a date of
      // birth compare equal.
      if (!object.Equals(DateOfBirth, other.DateOfBirth)) return false;
      if (IsFailed != other.IsFailed) return false;
      if (Status != other.Status) return false;
      if(!warnings_.Equals(other.warnings_)) return false;
      if(!errors_.Equals(other.errors_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Default-valued fields are skipped so an unset field and an explicitly defaulted one hash
      // the same, matching Equals; the two lists are folded in unconditionally.
      if (IsUploaded != false) hash ^= IsUploaded.GetHashCode();
      if (FirstName.Length != 0) hash ^= FirstName.GetHashCode();
      if (LastName.Length != 0) hash ^= LastName.GetHashCode();
      if (dateOfBirth_ != null) hash ^= DateOfBirth.GetHashCode();
      if (IsFailed != false) hash ^= IsFailed.GetHashCode();
      if (Status != global::BRIRAREN.Libs.Protos.Diia.EnumDiiaShareStatus.Pending) hash ^= Status.GetHashCode();
      hash ^= warnings_.GetHashCode();
      hash ^= errors_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (IsUploaded != false) {
        // Each tag is the field number shifted left three bits, OR'd with the wire type. Field 1
        // as a varint gives 1<<3|0 = 8, field 2 as length-delimited gives 2<<3|2 = 18, and field 4
        // as an embedded message gives 4<<3|2 = 34.
        output.WriteRawTag(8);
        output.WriteBool(IsUploaded);
      }
      if (FirstName.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(FirstName);
      }
      if (LastName.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(LastName);
      }
      if (dateOfBirth_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(DateOfBirth);
      }
      if (IsFailed != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsFailed);
      }
      if (Status != global::BRIRAREN.Libs.Protos.Diia.EnumDiiaShareStatus.Pending) {
        output.WriteRawTag(48);
        output.WriteEnum((int) Status);
      }
      // Repeated fields follow the scalars, and each element gets its own tag from its codec;
      // unknown fields go last so unrecognized data is preserved.
      warnings_.WriteTo(ref output, _repeated_warnings_codec);
      errors_.WriteTo(ref output, _repeated_errors_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (IsUploaded != false) {
        // One byte for tag 8 plus one byte for the encoded bool. This count must agree with what
        // InternalWriteTo emits, or the length prefix of an enclosing message would be wrong.
        size += 1 + 1;
      }
      if (FirstName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FirstName);
      }
      if (LastName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(LastName);
      }
      if (dateOfBirth_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DateOfBirth);
      }
      if (IsFailed != false) {
        size += 1 + 1;
      }
      if (Status != global::BRIRAREN.Libs.Protos.Diia.EnumDiiaShareStatus.Pending) {
        // Enum size depends on the numeric value because it is written as a varint, and a negative
        // value takes ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      // Tags 810 and 818 each need two varint bytes, and the codec accounts for those along with
      // each element's length prefix and body.
      size += warnings_.CalculateSize(_repeated_warnings_codec);
      size += errors_.CalculateSize(_repeated_errors_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(TrackDocumentResponse other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge cannot reset a flag to false, a name to
      // empty or the status back to Pending.
      if (other.IsUploaded != false) {
        IsUploaded = other.IsUploaded;
      }
      if (other.FirstName.Length != 0) {
        FirstName = other.FirstName;
      }
      if (other.LastName.Length != 0) {
        LastName = other.LastName;
      }
      if (other.dateOfBirth_ != null) {
        // The date of birth is merged field by field into any existing timestamp rather than
        // replaced; a new timestamp is created first if this message has none.
        if (dateOfBirth_ == null) {
          DateOfBirth = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        DateOfBirth.MergeFrom(other.DateOfBirth);
      }
      if (other.IsFailed != false) {
        IsFailed = other.IsFailed;
      }
      if (other.Status != global::BRIRAREN.Libs.Protos.Diia.EnumDiiaShareStatus.Pending) {
        Status = other.Status;
      }
      // Lists are appended, not replaced, so merging the same message twice duplicates its
      // warnings and errors.
      warnings_.Add(other.warnings_);
      errors_.Add(other.errors_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; returning here hands control back to whatever caller
      // opened that group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not listed below is kept in the unknown set instead of being dropped. This
            // includes a known field number sent with an unexpected wire type, such as field 1
            // arriving as tag 9.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            IsUploaded = input.ReadBool();
            break;
          }
          case 18: {
            // A repeated occurrence of a scalar tag overwrites the earlier value, so the last one
            // on the wire wins.
            FirstName = input.ReadString();
            break;
          }
          case 26: {
            LastName = input.ReadString();
            break;
          }
          case 34: {
            // Multiple occurrences of tag 34 merge into the same timestamp rather than replacing
            // it.
            if (dateOfBirth_ == null) {
              DateOfBirth = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(DateOfBirth);
            break;
          }
          case 40: {
            IsFailed = input.ReadBool();
            break;
          }
          case 48: {
            // The raw number is cast without a range check, so a status value this enum does not
            // name is kept as its number.
            Status = (global::BRIRAREN.Libs.Protos.Diia.EnumDiiaShareStatus) input.ReadEnum();
            break;
          }
          // 810 is field 101 with wire type 2 (101<<3|2 = 810), and 818 below is 102<<3|2. Each
          // occurrence adds entries to the existing list.
          case 810: {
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
    /// <summary>
    /// The factory creates an empty instance, which parsing then fills through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<TrackDocumentResponse> _parser = new pb::MessageParser<TrackDocumentResponse>(() => new TrackDocumentResponse());
    /// <summary>
    /// The codecs carry the full tags 810 and 818 together with the element parsers, so writing,
    /// sizing and reading the lists all use the same encoding.
    /// </summary>
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> _repeated_warnings_codec
        = pb::FieldCodec.ForMessage(810, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning.Parser);
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> _repeated_errors_codec
        = pb::FieldCodec.ForMessage(818, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError.Parser);
  }

}

#endregion Designer generated code
