/*
 * Defines two protobuf message classes: TarifficationPauseDay, which holds a timestamp and four
 * int32 counters, and TarifficationPauseRequest, which holds a reason string, two timestamps and
 * an int32 count. Each class reads and writes the binary wire format through its IBufferMessage
 * pair, InternalMergeFrom and InternalWriteTo. The public MergeFrom(CodedInputStream) and WriteTo
 * methods route into that pair. CalculateSize must match InternalWriteTo byte for byte, because
 * protobuf writes a nested message's length prefix from it. Fields at their default value (zero,
 * empty string or null timestamp) are skipped when writing, hashing and merging. Tags the class
 * does not recognise are kept in _unknownFields and written back out after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Admission {

  /// <summary>
  /// The debugger shows an instance as its JSON diagnostic string from ToString, with the
  /// surrounding quotes removed by the nq specifier.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class TarifficationPauseDay : pb::IMessage<TarifficationPauseDay>
      , pb::IMessage
      , pb::IBufferMessage
  {
    /// <summary>
    /// A single shared parser whose factory returns a fresh empty instance, so each parse fills a
    /// new object and never one another caller already holds.
    /// </summary>
    private static readonly pb::MessageParser<TarifficationPauseDay> _parser = new pb::MessageParser<TarifficationPauseDay>(() => new TarifficationPauseDay());
    /// <summary>
    /// Holds any tags that InternalMergeFrom did not recognise, so a message read from a newer
    /// schema keeps those bytes when it is written out again.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "date" field.</summary>
    public const int DateFieldNumber = 1;
    /// <summary>
    /// Stays null until it is set or parsed; null means the field is absent, and it is then left
    /// out of the output, the size and the hash.
    /// </summary>
    private global::Google.Protobuf.WellKnownTypes.Timestamp date_;

    /// <summary>Field number for the "pauses_count" field.</summary>
    public const int PausesCountFieldNumber = 2;
    private int pausesCount_;

    /// <summary>Field number for the "paused_seconds" field.</summary>
    public const int PausedSecondsFieldNumber = 3;
    private int pausedSeconds_;

    /// <summary>Field number for the "led_out_count" field.</summary>
    public const int LedOutCountFieldNumber = 4;
    private int ledOutCount_;

    /// <summary>Field number for the "held_rent_count" field.</summary>
    public const int HeldRentCountFieldNumber = 5;
    private int heldRentCount_;

    /// <summary>
    /// Entry point for parsing, for example TarifficationPauseDay.Parser.ParseFrom(bytes), which
    /// builds a new instance and merges the bytes into it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<TarifficationPauseDay> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the message up by its position in the Admission file descriptor, so index 15 only
      // stays correct while the message order in the schema is unchanged.
      get { return global::BRIRAREN.Libs.Protos.Admission.AdmissionReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public TarifficationPauseDay() {
    }

    /// <summary>
    /// Deep copy: the timestamp gets its own clone, so changing the copy's Date does not change the
    /// source, while the int counters are copied by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public TarifficationPauseDay(TarifficationPauseDay other) : this() {
      date_ = other.date_ != null ? other.date_.Clone() : null;
      pausesCount_ = other.pausesCount_;
      pausedSeconds_ = other.pausedSeconds_;
      ledOutCount_ = other.ledOutCount_;
      heldRentCount_ = other.heldRentCount_;
      // Unknown fields are cloned as well, so a copy writes out the same unrecognised bytes as its
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public TarifficationPauseDay Clone() {
      return new TarifficationPauseDay(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp Date {
      get { return date_; }
      // Stores the reference it is given without cloning, so a Timestamp assigned here stays
      // shared with the caller and changes made by either side show in both; null clears the
      // field.
      set {
        date_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int PausesCount {
      get { return pausesCount_; }
      set {
        pausesCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int PausedSeconds {
      get { return pausedSeconds_; }
      set {
        pausedSeconds_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int LedOutCount {
      get { return ledOutCount_; }
      set {
        ledOutCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int HeldRentCount {
      get { return heldRentCount_; }
      set {
        heldRentCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // Any object that is not a TarifficationPauseDay turns into null here and then compares as
      // not equal.
      return Equals(other as TarifficationPauseDay);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(TarifficationPauseDay other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null timestamps as equal and one null against one set as
      // different, so an unset Date and a Date set to the epoch do not match.
      if (!object.Equals(Date, other.Date)) return false;
      if (PausesCount != other.PausesCount) return false;
      if (PausedSeconds != other.PausedSeconds) return false;
      if (LedOutCount != other.LedOutCount) return false;
      if (HeldRentCount != other.HeldRentCount) return false;
      // Unknown fields count toward equality, so two messages with the same known values but
      // different unrecognised bytes are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the fields that are set. Fields at zero add nothing, so a
      // message with all defaults hashes to 1, and equal messages always give equal hashes.
      int hash = 1;
      if (date_ != null) hash ^= Date.GetHashCode();
      if (PausesCount != 0) hash ^= PausesCount.GetHashCode();
      if (PausedSeconds != 0) hash ^= PausedSeconds.GetHashCode();
      if (LedOutCount != 0) hash ^= LedOutCount.GetHashCode();
      if (HeldRentCount != 0) hash ^= HeldRentCount.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces JSON meant for logs and debugging, not a stable serialisation format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage sends the call back into InternalWriteTo below; WriteTo and
      // InternalWriteTo must stay consistent with CalculateSize.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order, and each tag is (field number << 3) | wire type.
      // Date is field 1 with wire type 2 (length-delimited), giving 1<<3|2 = 10.
      if (date_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Date);
      }
      if (PausesCount != 0) {
        // PausesCount is field 2 with wire type 0 (varint): 2<<3 = 16. PausedSeconds, LedOutCount
        // and HeldRentCount follow the same rule and give tags 24, 32 and 40.
        output.WriteRawTag(16);
        output.WriteInt32(PausesCount);
      }
      if (PausedSeconds != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(PausedSeconds);
      }
      if (LedOutCount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(LedOutCount);
      }
      if (HeldRentCount != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(HeldRentCount);
      }
      // Unknown fields go last, after every known field, in the order they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Each field number is below 16, so every tag takes one byte; that is the 1 added before
      // each field's own size.
      int size = 0;
      if (date_ != null) {
        // ComputeMessageSize counts the timestamp's bytes plus its varint length prefix, to match
        // what WriteMessage produces.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Date);
      }
      if (PausesCount != 0) {
        // Int32 is varint-coded, so 300 takes 2 bytes, while a negative value is sign-extended and
        // always takes 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PausesCount);
      }
      if (PausedSeconds != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PausedSeconds);
      }
      if (LedOutCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LedOutCount);
      }
      if (HeldRentCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HeldRentCount);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(TarifficationPauseDay other) {
      // Merging from null does nothing, with no exception.
      if (other == null) {
        return;
      }
      // A set timestamp is merged field by field into the existing one and does not replace it; if
      // this side has none yet, an empty one is created first.
      if (other.date_ != null) {
        if (date_ == null) {
          Date = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        Date.MergeFrom(other.Date);
      }
      // A zero in the other message counts as unset, so a merge can never reset a counter here
      // back to zero; only nonzero values overwrite.
      if (other.PausesCount != 0) {
        PausesCount = other.PausesCount;
      }
      if (other.PausedSeconds != 0) {
        PausedSeconds = other.PausedSeconds;
      }
      if (other.LedOutCount != 0) {
        LedOutCount = other.LedOutCount;
      }
      if (other.HeldRentCount != 0) {
        HeldRentCount = other.HeldRentCount;
      }
      // Appends the other message's unknown fields to this one's, so unrecognised data from both
      // sides survives the merge.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage sends the call back into InternalMergeFrom, which reads fields until the
      // input ends or the message's length runs out.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the end of the current length-delimited
      // message, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group, so returning here hands control back to whatever
      // reader opened that group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not matched below, including a known field number sent with an unexpected
            // wire type, is stored as an unknown field and not dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // left as a switch for consistency with C++/Java rather than an if.
          case 10: {
            // When tag 10 appears more than once, each later timestamp is merged into the one
            // already read, so later values overwrite only the subfields they carry.
            if (date_ == null) {
              Date = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(Date);
            break;
          }
          case 16: {
            // Scalars take the last value read, so when the field number 2 appears twice the
            // second value wins.
            PausesCount = input.ReadInt32();
            break;
          }
          case 24: {
            PausedSeconds = input.ReadInt32();
            break;
          }
          case 32: {
            LedOutCount = input.ReadInt32();
            break;
          }
          case 40: {
            HeldRentCount = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Same wire rules as TarifficationPauseDay, but field 1 here is a string and fields 2 and 3 are
  /// timestamps.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class TarifficationPauseRequest : pb::IMessage<TarifficationPauseRequest>
      , pb::IMessage
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared, stateless parser, the same pattern as in TarifficationPauseDay.
    /// </summary>
    private static readonly pb::MessageParser<TarifficationPauseRequest> _parser = new pb::MessageParser<TarifficationPauseRequest>(() => new TarifficationPauseRequest());
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "reason" field.</summary>
    public const int ReasonFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string, not null; the setter below rejects null, so Reason.Length can
    /// always be read safely.
    /// </summary>
    private string reason_ = "";

    /// <summary>Field number for the "from_date" field.</summary>
    public const int FromDateFieldNumber = 2;
    private global::Google.Protobuf.WellKnownTypes.Timestamp fromDate_;

    /// <summary>Field number for the "to_date" field.</summary>
    public const int ToDateFieldNumber = 3;
    private global::Google.Protobuf.WellKnownTypes.Timestamp toDate_;

    /// <summary>Field number for the "history_count" field.</summary>
    public const int HistoryCountFieldNumber = 4;
    private int historyCount_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<TarifficationPauseRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 16 is the message right after TarifficationPauseDay in the same descriptor, so both
      // indices depend on the declaration order in the schema.
      get { return global::BRIRAREN.Libs.Protos.Admission.AdmissionReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public TarifficationPauseRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public TarifficationPauseRequest(TarifficationPauseRequest other) : this() {
      // Strings are immutable, so sharing the reference is enough; the timestamps are deep-cloned
      // so the copy stays independent.
      reason_ = other.reason_;
      fromDate_ = other.fromDate_ != null ? other.fromDate_.Clone() : null;
      toDate_ = other.toDate_ != null ? other.toDate_.Clone() : null;
      historyCount_ = other.historyCount_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public TarifficationPauseRequest Clone() {
      return new TarifficationPauseRequest(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Reason {
      get { return reason_; }
      set {
        // CheckNotNull throws ArgumentNullException for null; assign "" to clear the reason.
        reason_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp FromDate {
      get { return fromDate_; }
      set {
        fromDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Google.Protobuf.WellKnownTypes.Timestamp ToDate {
      get { return toDate_; }
      set {
        toDate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int HistoryCount {
      get { return historyCount_; }
      set {
        historyCount_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as TarifficationPauseRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(TarifficationPauseRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Ordinal string comparison, so a difference in case or in Unicode normalisation makes two
      // requests unequal.
      if (Reason != other.Reason) return false;
      if (!object.Equals(FromDate, other.FromDate)) return false;
      if (!object.Equals(ToDate, other.ToDate)) return false;
      if (HistoryCount != other.HistoryCount) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // An empty Reason is treated as unset and adds nothing to the hash, which matches how it is
      // written and merged.
      if (Reason.Length != 0) hash ^= Reason.GetHashCode();
      if (fromDate_ != null) hash ^= FromDate.GetHashCode();
      if (toDate_ != null) hash ^= ToDate.GetHashCode();
      if (HistoryCount != 0) hash ^= HistoryCount.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // An empty string is not written at all, so an empty Reason and one never set look the same
      // on the wire.
      if (Reason.Length != 0) {
        // Tag 10 is field 1 with wire type 2: the string is written as a length prefix followed by
        // its UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(Reason);
      }
      if (fromDate_ != null) {
        // FromDate is field 2, length-delimited, giving 2<<3|2 = 18; ToDate is field 3, giving 26;
        // HistoryCount is field 4 as a varint, giving 32.
        output.WriteRawTag(18);
        output.WriteMessage(FromDate);
      }
      if (toDate_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ToDate);
      }
      if (HistoryCount != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(HistoryCount);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Reason.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its length prefix, so a 3-character
        // Cyrillic reason takes 6 bytes of data plus 1 byte of prefix.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Reason);
      }
      if (fromDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FromDate);
      }
      if (toDate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ToDate);
      }
      if (HistoryCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HistoryCount);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(TarifficationPauseRequest other) {
      if (other == null) {
        return;
      }
      // Only a non-empty Reason replaces this one; merging from a message with an empty reason
      // leaves the current text as it is.
      if (other.Reason.Length != 0) {
        Reason = other.Reason;
      }
      // Both dates merge into existing timestamps, or into new empty ones when unset, and do not
      // share the other message's instances.
      if (other.fromDate_ != null) {
        if (fromDate_ == null) {
          FromDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        FromDate.MergeFrom(other.FromDate);
      }
      if (other.toDate_ != null) {
        if (toDate_ == null) {
          ToDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        ToDate.MergeFrom(other.ToDate);
      }
      if (other.HistoryCount != 0) {
        HistoryCount = other.HistoryCount;
      }
      // Unknown fields from both sides are combined in the same way as in TarifficationPauseDay.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until the input or the current message ends; an end-group tag returns early in
      // the same way as in the first class.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // left as a switch for consistency with C++/Java rather than an if.
          case 10: {
            // Goes through the Reason setter; ReadString yields a string and never null, so the
            // null check passes.
            Reason = input.ReadString();
            break;
          }
          // A repeated tag 18 merges into the FromDate already present and does not start a fresh
          // timestamp.
          case 18: {
            if (fromDate_ == null) {
              FromDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(FromDate);
            break;
          }
          case 26: {
            if (toDate_ == null) {
              ToDate = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(ToDate);
            break;
          }
          // HistoryCount is read as a varint; a repeated tag keeps the last value.
          case 32: {
            HistoryCount = input.ReadInt32();
            break;
          }
        }
      }
    }
  }
}

#endregion
