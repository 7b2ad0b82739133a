/*
 * Defines two protobuf message types in the Admission namespace. The first is a response that
 * carries either a current pause with its history, or day rows with totals and individual
 * segments, plus shared warnings and errors. The second is a request that carries only a venue id.
 * Both follow one pattern. A static parser builds empty instances. InternalMergeFrom reads tags
 * from a ParseContext and fills fields. InternalWriteTo emits the same fields in ascending
 * field-number order, and CalculateSize must agree with it byte for byte. Zero scalars and a null
 * nested message count as unset and are skipped by writing, sizing, hashing and merging.
 * Unrecognised fields are kept so they survive a read-modify-write cycle.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Admission {

  /// <summary>
  /// Response from GetTarifficationPause.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class TarifficationPauseResponse : pb::IMessage<TarifficationPauseResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory creates a blank instance; parsing then fills it through
    /// InternalMergeFrom, so a parsed message's state comes only from the wire bytes.
    /// </summary>
    private static readonly pb::MessageParser<TarifficationPauseResponse> _parser = new pb::MessageParser<TarifficationPauseResponse>(() => new TarifficationPauseResponse());
    /// <summary>
    /// Holds fields whose tags this class does not recognise; it stays null until one is read or
    /// merged, and every method that touches it checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<TarifficationPauseResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 17 is this message's position in the Admission file descriptor's message list; it
      // must match the schema's declaration order, or reflection and JSON formatting would
      // describe the wrong message.
      get { return global::BRIRAREN.Libs.Protos.Admission.AdmissionReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TarifficationPauseResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TarifficationPauseResponse(TarifficationPauseResponse other) : this() {
      // The nested pause is cloned rather than shared, so editing the copy's CurrentPause leaves
      // the source untouched; a null stays null.
      currentPause_ = other.currentPause_ != null ? other.currentPause_.Clone() : null;
      // Each list becomes a new RepeatedField, so adding or removing elements on the copy does not
      // change the original's lists.
      history_ = other.history_.Clone();
      reportRows_ = other.reportRows_.Clone();
      totalPausedSeconds_ = other.totalPausedSeconds_;
      totalPausesCount_ = other.totalPausesCount_;
      reportPauses_ = other.reportPauses_.Clone();
      warnings_ = other.warnings_.Clone();
      errors_ = other.errors_.Clone();
      // Cloning a null set yields null, so a copy of a message with no unknown fields also has
      // none.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public TarifficationPauseResponse Clone() {
      return new TarifficationPauseResponse(this);
    }

    /// <summary>Field number for the "current_pause" field.</summary>
    public const int CurrentPauseFieldNumber = 1;
    /// <summary>
    /// Null means unset: the field is then left out of the wire bytes, the hash and the computed
    /// size.
    /// </summary>
    private global::BRIRAREN.Libs.Protos.Admission.TarifficationPause currentPause_;
    /// <summary>
    /// Current pause row.
    /// Only populated when mode=current.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::BRIRAREN.Libs.Protos.Admission.TarifficationPause CurrentPause {
      get { return currentPause_; }
      set {
        currentPause_ = value;
      }
    }

    /// <summary>Field number for the "history" field.</summary>
    public const int HistoryFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (length-delimited): (2 &lt;&lt; 3) | 2 = 18. The codec
    /// writes that tag before every element, because repeated messages are never packed.
    /// </summary>
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Admission.TarifficationPause> _repeated_history_codec
        = pb::FieldCodec.ForMessage(18, global::BRIRAREN.Libs.Protos.Admission.TarifficationPause.Parser);
    /// <summary>
    /// Readonly with no setter, so callers fill the list in place; it is never null, and an empty
    /// list stands for no entries.
    /// </summary>
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Admission.TarifficationPause> history_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Admission.TarifficationPause>();
    /// <summary>
    /// Pause history.
    /// Only populated when mode=current.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Admission.TarifficationPause> History {
      get { return history_; }
    }

    /// <summary>Field number for the "report_rows" field.</summary>
    public const int ReportRowsFieldNumber = 3;
    /// <summary>
    /// Tag 26 = (3 &lt;&lt; 3) | 2, one length-delimited record per day row.
    /// </summary>
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Admission.TarifficationPauseDay> _repeated_reportRows_codec
        = pb::FieldCodec.ForMessage(26, global::BRIRAREN.Libs.Protos.Admission.TarifficationPauseDay.Parser);
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Admission.TarifficationPauseDay> reportRows_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Admission.TarifficationPauseDay>();
    /// <summary>
    /// Daily report rows.
    /// Only populated when mode=report.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Admission.TarifficationPauseDay> ReportRows {
      get { return reportRows_; }
    }

    /// <summary>Field number for the "total_paused_seconds" field.</summary>
    public const int TotalPausedSecondsFieldNumber = 4;
    /// <summary>
    /// 0 is the proto3 default, so a report whose total is really zero looks the same on the wire
    /// as one where the total was never set.
    /// </summary>
    private int totalPausedSeconds_;
    /// <summary>
    /// Aggregate paused seconds.
    /// Only populated when mode=report.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TotalPausedSeconds {
      get { return totalPausedSeconds_; }
      set {
        totalPausedSeconds_ = value;
      }
    }

    /// <summary>Field number for the "total_pauses_count" field.</summary>
    public const int TotalPausesCountFieldNumber = 5;
    private int totalPausesCount_;
    /// <summary>
    /// Count of pause segments.
    /// Only populated when mode=report.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TotalPausesCount {
      get { return totalPausesCount_; }
      set {
        totalPausesCount_ = value;
      }
    }

    /// <summary>Field number for the "report_pauses" field.</summary>
    public const int ReportPausesFieldNumber = 6;
    /// <summary>
    /// Tag 50 = (6 &lt;&lt; 3) | 2. It uses the same element type and parser as history but a
    /// different tag, so the two lists stay separate on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Admission.TarifficationPause> _repeated_reportPauses_codec
        = pb::FieldCodec.ForMessage(50, global::BRIRAREN.Libs.Protos.Admission.TarifficationPause.Parser);
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Admission.TarifficationPause> reportPauses_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Admission.TarifficationPause>();
    /// <summary>
    /// Individual pause segments.
    /// Only populated when mode=report.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Admission.TarifficationPause> ReportPauses {
      get { return reportPauses_; }
    }

    /// <summary>Field number for the "warnings" field.</summary>
    public const int WarningsFieldNumber = 101;
    /// <summary>
    /// Tag 810 = (101 &lt;&lt; 3) | 2 = 808 + 2. Because it exceeds 127, it takes two varint bytes
    /// per element, and the codec counts these when sizing.
    /// </summary>
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> _repeated_warnings_codec
        = pb::FieldCodec.ForMessage(810, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning.Parser);
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> warnings_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning>();
    /// <summary>Global warnings.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> Warnings {
      get { return warnings_; }
    }

    /// <summary>Field number for the "errors" field.</summary>
    public const int ErrorsFieldNumber = 102;
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> _repeated_errors_codec
        = pb::FieldCodec.ForMessage(818, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError.Parser);
    /// <summary>
    /// Errors also use wire type 2: (102 &lt;&lt; 3) | 2 = 818.
    /// </summary>
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> errors_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> Errors {
      get { return errors_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, which the typed overload then rejects.
      return Equals(other as TarifficationPauseResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(TarifficationPauseResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a single null as unequal; otherwise it defers
      // to the nested message's own Equals.
      if (!object.Equals(CurrentPause, other.CurrentPause)) return false;
      // RepeatedField equality compares element by element in order, so the same pauses in a
      // different order compare unequal.
      if (!history_.Equals(other.history_)) return false;
      if (!reportRows_.Equals(other.reportRows_)) return false;
      if (TotalPausedSeconds != other.TotalPausedSeconds) return false;
      if (TotalPausesCount != other.TotalPausesCount) return false;
      if (!reportPauses_.Equals(other.reportPauses_)) return false;
      if (!warnings_.Equals(other.warnings_)) return false;
      if (!errors_.Equals(other.errors_)) return false;
      // Unknown fields take part in equality, so two messages with identical known fields can
      // still differ.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1, and each set field XORs its hash in. Zero scalars and a null pause are
      // skipped, so an unset field and its default hash the same, which keeps GetHashCode
      // consistent with Equals.
      int hash = 1;
      if (currentPause_ != null) hash ^= CurrentPause.GetHashCode();
      hash ^= history_.GetHashCode();
      hash ^= reportRows_.GetHashCode();
      if (TotalPausedSeconds != 0) hash ^= TotalPausedSeconds.GetHashCode();
      if (TotalPausesCount != 0) hash ^= TotalPausesCount.GetHashCode();
      hash ^= reportPauses_.GetHashCode();
      hash ^= warnings_.GetHashCode();
      hash ^= errors_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON; the class's DebuggerDisplay attribute calls ToString, so the
      // debugger shows this text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes to InternalWriteTo through IBufferMessage, so stream-based and
      // span-based writing share one field-by-field implementation.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 = (1 << 3) | 2; WriteMessage puts the nested message's length in front of its body.
      if (currentPause_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(CurrentPause);
      }
      // Nothing here enforces a split between the current and report fields; whatever lists are
      // non-empty are all written, and an empty list writes no bytes.
      history_.WriteTo(ref output, _repeated_history_codec);
      reportRows_.WriteTo(ref output, _repeated_reportRows_codec);
      // Tag 32 = (4 << 3) | 0, a varint. Skipping zero means a default value costs no bytes.
      if (TotalPausedSeconds != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(TotalPausedSeconds);
      }
      if (TotalPausesCount != 0) {
        // Tag 40 = (5 << 3) | 0, another varint.
        output.WriteRawTag(40);
        output.WriteInt32(TotalPausesCount);
      }
      reportPauses_.WriteTo(ref output, _repeated_reportPauses_codec);
      warnings_.WriteTo(ref output, _repeated_warnings_codec);
      errors_.WriteTo(ref output, _repeated_errors_codec);
      // Unknown fields go last, so bytes this class could not interpret are re-emitted after the
      // known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must add exactly the bytes InternalWriteTo produces, field for field; a mismatch would
      // leave a buffer allocated from this size too small or too large.
      int size = 0;
      if (currentPause_ != null) {
        // 1 is the one-byte tag 10; ComputeMessageSize covers the length prefix plus the nested
        // body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CurrentPause);
      }
      size += history_.CalculateSize(_repeated_history_codec);
      size += reportRows_.CalculateSize(_repeated_reportRows_codec);
      if (TotalPausedSeconds != 0) {
        // One tag byte plus the varint. For example, 3600 seconds needs 2 varint bytes, so 3 bytes
        // in all. Negative values take 10 varint bytes because int32 varints are sign-extended.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalPausedSeconds);
      }
      if (TotalPausesCount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TotalPausesCount);
      }
      size += reportPauses_.CalculateSize(_repeated_reportPauses_codec);
      // The codec counts the two-byte tag 810 once per element, plus each element's length prefix
      // and body.
      size += warnings_.CalculateSize(_repeated_warnings_codec);
      size += errors_.CalculateSize(_repeated_errors_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(TarifficationPauseResponse other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // The nested pause is merged field by field, not replaced; an empty one is created first so
      // the merge has a target.
      if (other.currentPause_ != null) {
        if (currentPause_ == null) {
          CurrentPause = new global::BRIRAREN.Libs.Protos.Admission.TarifficationPause();
        }
        CurrentPause.MergeFrom(other.CurrentPause);
      }
      // Lists are appended, not replaced. For example, 2 history rows merged with 3 from other
      // give 5.
      history_.Add(other.history_);
      reportRows_.Add(other.reportRows_);
      // Only non-zero values overwrite, so a merge can never reset a total back to 0.
      if (other.TotalPausedSeconds != 0) {
        TotalPausedSeconds = other.TotalPausedSeconds;
      }
      if (other.TotalPausesCount != 0) {
        TotalPausesCount = other.TotalPausesCount;
      }
      reportPauses_.Add(other.reportPauses_);
      warnings_.Add(other.warnings_);
      errors_.Add(other.errors_);
      // The result is null only when both sides have no unknown fields.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom; reading into a message that already holds data
      // merges into it instead of resetting it.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; reaching it means this message was embedded as a
      // group and its content is complete.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch (tag) {
          default:
            // Unrecognised tags are stored rather than dropped. This includes a known field number
            // arriving with an unexpected wire type: for example, field 4 sent length-delimited
            // gives tag 34 and lands here.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated occurrence of field 1 merges into the pause already read rather than
            // replacing it.
            if (currentPause_ == null) {
              CurrentPause = new global::BRIRAREN.Libs.Protos.Admission.TarifficationPause();
            }
            input.ReadMessage(CurrentPause);
            break;
          }
          case 18: {
            // AddEntriesFrom appends one element for each occurrence of the tag.
            history_.AddEntriesFrom(ref input, _repeated_history_codec);
            break;
          }
          case 26: {
            reportRows_.AddEntriesFrom(ref input, _repeated_reportRows_codec);
            break;
          }
          case 32: {
            // If field 4 appears more than once, the last value read wins. An explicit 0 on the
            // wire does set 0 here, unlike MergeFrom(other), which ignores zeros.
            TotalPausedSeconds = input.ReadInt32();
            break;
          }
          case 40: {
            TotalPausesCount = input.ReadInt32();
            break;
          }
          case 50: {
            // Segments are appended in wire order, which is the order Equals later compares.
            reportPauses_.AddEntriesFrom(ref input, _repeated_reportPauses_codec);
            break;
          }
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
  }

  /// <summary>
  /// Request message for registering a manual lead-out on all running events in a venue.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ForceLeadOutByVenueRequest : pb::IMessage<ForceLeadOutByVenueRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The same parser pattern as above, for a message whose only field is an int32 venue id.
    /// </summary>
    private static readonly pb::MessageParser<ForceLeadOutByVenueRequest> _parser = new pb::MessageParser<ForceLeadOutByVenueRequest>(() => new ForceLeadOutByVenueRequest());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<ForceLeadOutByVenueRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 18 is the next entry after the response's 17 in the descriptor's message list, so
      // the two indexes must stay in step with the schema's message order.
      get { return global::BRIRAREN.Libs.Protos.Admission.AdmissionReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ForceLeadOutByVenueRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ForceLeadOutByVenueRequest(ForceLeadOutByVenueRequest other) : this() {
      // A plain int copy; apart from the unknown fields there is nothing else to clone.
      venueId_ = other.venueId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ForceLeadOutByVenueRequest Clone() {
      return new ForceLeadOutByVenueRequest(this);
    }

    /// <summary>Field number for the "venue_id" field.</summary>
    public const int VenueIdFieldNumber = 1;
    /// <summary>
    /// 0 means unset, so a venue id of 0 cannot be told apart from an omitted one on the wire.
    /// </summary>
    private int venueId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int VenueId {
      get { return venueId_; }
      set {
        venueId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ForceLeadOutByVenueRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(ForceLeadOutByVenueRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Comparing the value is enough here; both sides always hold an int, never null.
      if (VenueId != other.VenueId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // A zero venue id adds nothing, so a default request hashes to 1 when it has no unknown
      // fields.
      if (VenueId != 0) hash ^= VenueId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (VenueId != 0) {
        // Tag 8 = (1 << 3) | 0, field 1 encoded as a varint.
        output.WriteRawTag(8);
        output.WriteInt32(VenueId);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (VenueId != 0) {
        // For example, VenueId 42 takes 1 tag byte plus 1 varint byte, 2 in all; VenueId 300 takes
        // 1 plus 2, 3 in all.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(VenueId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(ForceLeadOutByVenueRequest other) {
      if (other == null) {
        return;
      }
      // A zero VenueId in other leaves the current value unchanged.
      if (other.VenueId != 0) {
        VenueId = other.VenueId;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // End-group wire type 4 ends parsing of this message, as in the response type.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch (tag) {
          default:
            // Any tag other than 8 is stored in the unknown field set, so the bytes are re-emitted
            // on write.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The last occurrence of field 1 wins, and an explicit 0 on the wire does overwrite an
            // earlier value.
            VenueId = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
