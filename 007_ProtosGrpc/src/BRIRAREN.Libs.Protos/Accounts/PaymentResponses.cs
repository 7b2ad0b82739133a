/*
 * Defines two protobuf messages: one reports the state of an initiated payment (account, payment
 * and fiscalization status, receipt availability and two URLs), and the other carries a fiscal
 * receipt file as raw bytes with its content type and file name. Both keep their scalar fields
 * behind properties. Both also hold two repeated lists, warnings at field 101 and errors at field
 * 102, plus an unknown-field set that keeps unrecognised wire data so it is written back
 * unchanged. Writing goes from WriteTo into InternalWriteTo, and CalculateSize must count exactly
 * the bytes that InternalWriteTo emits. Parsing goes through the static Parser or MergeFrom into
 * the tag loop of InternalMergeFrom. A field holding its default (zero, false, empty) is neither
 * written nor merged, so it cannot be told apart from an unset one.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Accounts {
  #region Messages
  /// <summary>
  /// -------------------- PaymentStatusResponse --------------------
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class PaymentStatusResponse : pb::IMessage<PaymentStatusResponse>
      , pb::IBufferMessage {
    /// <summary>
    /// The factory only creates an empty instance; the parser then fills it through the merge path,
    /// so parsing and MergeFrom share one code path.
    /// </summary>
    private static readonly pb::MessageParser<PaymentStatusResponse> _parser = new pb::MessageParser<PaymentStatusResponse>(() => new PaymentStatusResponse());
    /// <summary>
    /// Stays null until the parser meets a tag it does not know or a merge brings unknown data in;
    /// every use below either checks for null or goes through static UnknownFieldSet helpers that
    /// take the null case.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<PaymentStatusResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 32 is this message's position in the descriptor's list of message types, and
      // reflection and JSON formatting reach the field layout through it.
      get { return global::BRIRAREN.Libs.Protos.Accounts.AccountReflection.Descriptor.MessageTypes[32]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public PaymentStatusResponse() {
    }

    /// <summary>
    /// Strings are immutable, so they are shared by reference; the two lists are cloned so that
    /// adding to the copy's lists never changes the source's.
    /// </summary>
    public PaymentStatusResponse(PaymentStatusResponse other) : this() {
      accountId_ = other.accountId_;
      initiatedPaymentId_ = other.initiatedPaymentId_;
      paymentStatus_ = other.paymentStatus_;
      fiscalizationStatus_ = other.fiscalizationStatus_;
      fiscalReceiptAvailable_ = other.fiscalReceiptAvailable_;
      fiscalReceiptUrl_ = other.fiscalReceiptUrl_;
      fiscalTaxUrl_ = other.fiscalTaxUrl_;
      warnings_ = other.warnings_.Clone();
      errors_ = other.errors_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public PaymentStatusResponse Clone() {
      return new PaymentStatusResponse(this);
    }

    /// <summary>Field number for the "AccountId" field.</summary>
    public const int AccountIdFieldNumber = 1;
    private int accountId_;
    public int AccountId {
      get { return accountId_; }
      set {
        accountId_ = value;
      }
    }

    /// <summary>Field number for the "InitiatedPaymentId" field.</summary>
    public const int InitiatedPaymentIdFieldNumber = 2;
    private int initiatedPaymentId_;
    public int InitiatedPaymentId {
      get { return initiatedPaymentId_; }
      set {
        initiatedPaymentId_ = value;
      }
    }

    /// <summary>Field number for the "PaymentStatus" field.</summary>
    public const int PaymentStatusFieldNumber = 3;
    /// <summary>
    /// InternalMergeFrom casts the raw integer read from the wire, so a number with no named member
    /// in the enum is still kept and written back.
    /// </summary>
    private global::BRIRAREN.Libs.BookKeeping.EnumPaymentStatus paymentStatus_;
    public global::BRIRAREN.Libs.BookKeeping.EnumPaymentStatus PaymentStatus {
      get { return paymentStatus_; }
      set {
        paymentStatus_ = value;
      }
    }

    /// <summary>Field number for the "FiscalizationStatus" field.</summary>
    public const int FiscalizationStatusFieldNumber = 4;
    private global::BRIRAREN.Libs.BookKeeping.EnumFiscalizationStatus fiscalizationStatus_;
    public global::BRIRAREN.Libs.BookKeeping.EnumFiscalizationStatus FiscalizationStatus {
      get { return fiscalizationStatus_; }
      set {
        fiscalizationStatus_ = value;
      }
    }

    /// <summary>Field number for the "FiscalReceiptAvailable" field.</summary>
    public const int FiscalReceiptAvailableFieldNumber = 5;
    private bool fiscalReceiptAvailable_;
    public bool FiscalReceiptAvailable {
      get { return fiscalReceiptAvailable_; }
      set {
        fiscalReceiptAvailable_ = value;
      }
    }

    /// <summary>Field number for the "FiscalReceiptUrl" field.</summary>
    public const int FiscalReceiptUrlFieldNumber = 6;
    /// <summary>
    /// The empty string is the unset value; InternalWriteTo skips it and MergeFrom does not copy
    /// it.
    /// </summary>
    private string fiscalReceiptUrl_ = "";
    public string FiscalReceiptUrl {
      get { return fiscalReceiptUrl_; }
      set {
        // Null is rejected with an exception, so the getter never returns null and the Length
        // checks elsewhere are safe; assign an empty string to clear the field.
        fiscalReceiptUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "FiscalTaxUrl" field.</summary>
    public const int FiscalTaxUrlFieldNumber = 7;
    private string fiscalTaxUrl_ = "";
    public string FiscalTaxUrl {
      get { return fiscalTaxUrl_; }
      set {
        fiscalTaxUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// Tag 810 is (101 &lt;&lt; 3) | 2: field 101 with the length-delimited wire type used for
    /// embedded messages. Because 810 is above 127, each tag takes two varint bytes.
    /// </summary>
    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> _repeated_warnings_codec
        = pb::FieldCodec.ForMessage(810, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning.Parser);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers add or remove items in place; the
    /// list object itself is never replaced.
    /// </summary>
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> warnings_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning>();
    /// <summary>Field number for the "Warnings" field.</summary>
    public const int WarningsFieldNumber = 101;
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> Warnings {
      get { return warnings_; }
    }

    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> _repeated_errors_codec
        = pb::FieldCodec.ForMessage(818, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError.Parser);
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> errors_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError>();
    /// <summary>Field number for the "Errors" field.</summary>
    public const int ErrorsFieldNumber = 102;
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> Errors {
      get { return errors_; }
    }

    public override bool Equals(object other) {
      return Equals(other as PaymentStatusResponse);
    }

    /// <summary>
    /// Field-by-field value equality. Reference checks come first so that a null argument returns
    /// false and the same instance returns true without comparing anything.
    /// </summary>
    public bool Equals(PaymentStatusResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (AccountId != other.AccountId) return false;
      if (InitiatedPaymentId != other.InitiatedPaymentId) return false;
      if (PaymentStatus != other.PaymentStatus) return false;
      if (FiscalizationStatus != other.FiscalizationStatus) return false;
      if (FiscalReceiptAvailable != other.FiscalReceiptAvailable) return false;
      if (FiscalReceiptUrl != other.FiscalReceiptUrl) return false;
      if (FiscalTaxUrl != other.FiscalTaxUrl) return false;
      // List equality compares element by element in order, so the same warnings in a different
      // order make two messages unequal.
      if (!warnings_.Equals(other.warnings_)) return false;
      if (!errors_.Equals(other.errors_)) return false;
      // Unknown fields take part in equality, so two messages with equal known fields but
      // different unparsed data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Folds each non-default field into the hash with XOR, starting from 1. Defaults are skipped
    /// so that they contribute nothing, and two messages that Equals accepts get the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = 1;
      if (AccountId != 0) hash ^= AccountId.GetHashCode();
      if (InitiatedPaymentId != 0) hash ^= InitiatedPaymentId.GetHashCode();
      if ((int)PaymentStatus != 0) hash ^= PaymentStatus.GetHashCode();
      if ((int)FiscalizationStatus != 0) hash ^= FiscalizationStatus.GetHashCode();
      if (FiscalReceiptAvailable != false) hash ^= FiscalReceiptAvailable.GetHashCode();
      if (FiscalReceiptUrl.Length != 0) hash ^= FiscalReceiptUrl.GetHashCode();
      if (FiscalTaxUrl.Length != 0) hash ^= FiscalTaxUrl.GetHashCode();
      hash ^= warnings_.GetHashCode();
      hash ^= errors_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON for debugging; the debugger display attribute on the class shows
    /// this string.
    /// </summary>
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes the set fields in ascending field-number order, each as a precomputed tag followed by
    /// its value. For example, tag 8 is (1 &lt;&lt; 3) | 0, field 1 as a varint.
    /// </summary>
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (AccountId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(AccountId);
      }
      if (InitiatedPaymentId != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(InitiatedPaymentId);
      }
      // The enum is compared and written as its integer value, so member 0 counts as the default
      // and is never written.
      if ((int)PaymentStatus != 0) {
        output.WriteRawTag(24);
        output.WriteEnum((int)PaymentStatus);
      }
      if ((int)FiscalizationStatus != 0) {
        output.WriteRawTag(32);
        output.WriteEnum((int)FiscalizationStatus);
      }
      if (FiscalReceiptAvailable != false) {
        output.WriteRawTag(40);
        output.WriteBool(FiscalReceiptAvailable);
      }
      if (FiscalReceiptUrl.Length != 0) {
        // Tag 50 is (6 << 3) | 2, a length-delimited field; WriteString emits the UTF-8 byte
        // length followed by the bytes.
        output.WriteRawTag(50);
        output.WriteString(FiscalReceiptUrl);
      }
      if (FiscalTaxUrl.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(FiscalTaxUrl);
      }
      // Each list element is written with its own two-byte tag and length prefix; an empty list
      // writes nothing.
      warnings_.WriteTo(ref output, _repeated_warnings_codec);
      errors_.WriteTo(ref output, _repeated_errors_codec);
      // Unknown fields go last, after all known ones, so data this type could not read survives a
      // parse-and-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must mirror InternalWriteTo exactly, because the output buffer is sized from this result.
    /// For example, AccountId = 300 adds 1 tag byte plus 2 varint bytes, 3 in all; a negative int32
    /// is sign-extended and takes 10 value bytes.
    /// </summary>
    public int CalculateSize() {
      int size = 0;
      if (AccountId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(AccountId);
      }
      if (InitiatedPaymentId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(InitiatedPaymentId);
      }
      if ((int)PaymentStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)PaymentStatus);
      }
      if ((int)FiscalizationStatus != 0) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)FiscalizationStatus);
      }
      if (FiscalReceiptAvailable != false) {
        // One tag byte plus one byte for the encoded true; false is never written.
        size += 1 + 1;
      }
      if (FiscalReceiptUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FiscalReceiptUrl);
      }
      if (FiscalTaxUrl.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FiscalTaxUrl);
      }
      // Adds, for each element, the two-byte tag, a length prefix and the element's own size.
      size += warnings_.CalculateSize(_repeated_warnings_codec);
      size += errors_.CalculateSize(_repeated_errors_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only the fields of the other message that hold non-default values, so a merge can set
    /// a field but can never reset one to zero, false or empty.
    /// </summary>
    public void MergeFrom(PaymentStatusResponse other) {
      if (other == null) {
        return;
      }
      if (other.AccountId != 0) {
        AccountId = other.AccountId;
      }
      if (other.InitiatedPaymentId != 0) {
        InitiatedPaymentId = other.InitiatedPaymentId;
      }
      if ((int)other.PaymentStatus != 0) {
        PaymentStatus = other.PaymentStatus;
      }
      if ((int)other.FiscalizationStatus != 0) {
        FiscalizationStatus = other.FiscalizationStatus;
      }
      if (other.FiscalReceiptAvailable != false) {
        FiscalReceiptAvailable = other.FiscalReceiptAvailable;
      }
      if (other.FiscalReceiptUrl.Length != 0) {
        FiscalReceiptUrl = other.FiscalReceiptUrl;
      }
      if (other.FiscalTaxUrl.Length != 0) {
        FiscalTaxUrl = other.FiscalTaxUrl;
      }
      // Repeated fields are appended, not replaced: merging two messages with 2 and 3 warnings
      // leaves 5.
      warnings_.Add(other.warnings_);
      errors_.Add(other.errors_);
      // Joins the unknown fields of both messages; the result stays null only if both sides are
      // null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of input. When a tag is repeated on the wire,
    /// the last value wins for scalar fields.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // Wire type 4 marks the end of a group; returning here stops this message's parse when it
        // is nested inside a group.
        if ((tag & 7) == 4) {
          return;
        }
        switch(tag) {
          default:
            // Any tag not listed below, including a known field number sent with an unexpected
            // wire type, is stored in the unknown-field set instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            AccountId = input.ReadInt32();
            break;
          }
          case 16: {
            InitiatedPaymentId = input.ReadInt32();
            break;
          }
          case 24: {
            // Reads the raw varint and casts it with no range check, matching how the property
            // keeps unnamed values.
            PaymentStatus = (global::BRIRAREN.Libs.BookKeeping.EnumPaymentStatus) input.ReadEnum();
            break;
          }
          case 32: {
            FiscalizationStatus = (global::BRIRAREN.Libs.BookKeeping.EnumFiscalizationStatus) input.ReadEnum();
            break;
          }
          case 40: {
            FiscalReceiptAvailable = input.ReadBool();
            break;
          }
          case 50: {
            FiscalReceiptUrl = input.ReadString();
            break;
          }
          case 58: {
            FiscalTaxUrl = input.ReadString();
            break;
          }
          case 810: {
            // Reads one embedded message per occurrence of tag 810 and appends it, so warnings may
            // arrive spread across the stream.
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
  /// -------------------- FiscalReceiptResponse --------------------
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class FiscalReceiptResponse : pb::IMessage<FiscalReceiptResponse>
      , pb::IBufferMessage {
    private static readonly pb::MessageParser<FiscalReceiptResponse> _parser = new pb::MessageParser<FiscalReceiptResponse>(() => new FiscalReceiptResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<FiscalReceiptResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Index 33 is this message's position in the same descriptor list that the status message
      // reads at index 32.
      get { return global::BRIRAREN.Libs.Protos.Accounts.AccountReflection.Descriptor.MessageTypes[33]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public FiscalReceiptResponse() {
    }

    /// <summary>
    /// ByteString is immutable, so the receipt bytes are shared by reference while the warning and
    /// error lists are cloned.
    /// </summary>
    public FiscalReceiptResponse(FiscalReceiptResponse other) : this() {
      initiatedPaymentId_ = other.initiatedPaymentId_;
      content_ = other.content_;
      contentType_ = other.contentType_;
      fileName_ = other.fileName_;
      warnings_ = other.warnings_.Clone();
      errors_ = other.errors_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public FiscalReceiptResponse Clone() {
      return new FiscalReceiptResponse(this);
    }

    /// <summary>Field number for the "InitiatedPaymentId" field.</summary>
    public const int InitiatedPaymentIdFieldNumber = 1;
    private int initiatedPaymentId_;
    public int InitiatedPaymentId {
      get { return initiatedPaymentId_; }
      set {
        initiatedPaymentId_ = value;
      }
    }

    /// <summary>Field number for the "Content" field.</summary>
    public const int ContentFieldNumber = 2;
    /// <summary>
    /// An empty ByteString is the unset value, so a receipt with no content is neither written nor
    /// merged.
    /// </summary>
    private pb::ByteString content_ = pb::ByteString.Empty;
    public pb::ByteString Content {
      get { return content_; }
      set {
        // Null is rejected with an exception; assign ByteString.Empty to clear the content.
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ContentType" field.</summary>
    public const int ContentTypeFieldNumber = 3;
    private string contentType_ = "";
    public string ContentType {
      get { return contentType_; }
      set {
        contentType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "FileName" field.</summary>
    public const int FileNameFieldNumber = 4;
    private string fileName_ = "";
    public string FileName {
      get { return fileName_; }
      set {
        fileName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> _repeated_warnings_codec
        = pb::FieldCodec.ForMessage(810, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning.Parser);
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> warnings_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning>();
    /// <summary>Field number for the "Warnings" field.</summary>
    public const int WarningsFieldNumber = 101;
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> Warnings {
      get { return warnings_; }
    }

    private static readonly pb::FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> _repeated_errors_codec
        = pb::FieldCodec.ForMessage(818, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError.Parser);
    private readonly pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> errors_ = new pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError>();
    /// <summary>Field number for the "Errors" field.</summary>
    public const int ErrorsFieldNumber = 102;
    public pbc::RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> Errors {
      get { return errors_; }
    }

    public override bool Equals(object other) {
      return Equals(other as FiscalReceiptResponse);
    }

    public bool Equals(FiscalReceiptResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (InitiatedPaymentId != other.InitiatedPaymentId) return false;
      // ByteString equality compares the byte contents, not the references, so two copies of the
      // same file count as equal.
      if (Content != other.Content) return false;
      if (ContentType != other.ContentType) return false;
      if (FileName != other.FileName) return false;
      if (!warnings_.Equals(other.warnings_)) return false;
      if (!errors_.Equals(other.errors_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1;
      if (InitiatedPaymentId != 0) hash ^= InitiatedPaymentId.GetHashCode();
      // An empty content adds nothing to the hash, the same way the writer omits it.
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      if (ContentType.Length != 0) hash ^= ContentType.GetHashCode();
      if (FileName.Length != 0) hash ^= FileName.GetHashCode();
      hash ^= warnings_.GetHashCode();
      hash ^= errors_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (InitiatedPaymentId != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(InitiatedPaymentId);
      }
      if (Content.Length != 0) {
        // Tag 18 is (2 << 3) | 2; WriteBytes emits the length as a varint followed by the raw
        // bytes.
        output.WriteRawTag(18);
        output.WriteBytes(Content);
      }
      if (ContentType.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ContentType);
      }
      if (FileName.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(FileName);
      }
      warnings_.WriteTo(ref output, _repeated_warnings_codec);
      errors_.WriteTo(ref output, _repeated_errors_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    public int CalculateSize() {
      int size = 0;
      if (InitiatedPaymentId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(InitiatedPaymentId);
      }
      if (Content.Length != 0) {
        // For example, a 1000-byte file adds 1 tag byte, 2 bytes for the varint length 1000, and
        // the 1000 content bytes, 1003 in all.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(Content);
      }
      if (ContentType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ContentType);
      }
      if (FileName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(FileName);
      }
      size += warnings_.CalculateSize(_repeated_warnings_codec);
      size += errors_.CalculateSize(_repeated_errors_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    public void MergeFrom(FiscalReceiptResponse other) {
      if (other == null) {
        return;
      }
      if (other.InitiatedPaymentId != 0) {
        InitiatedPaymentId = other.InitiatedPaymentId;
      }
      // A non-empty content from the other message replaces this one's bytes as a whole; the two
      // are not concatenated.
      if (other.Content.Length != 0) {
        Content = other.Content;
      }
      if (other.ContentType.Length != 0) {
        ContentType = other.ContentType;
      }
      if (other.FileName.Length != 0) {
        FileName = other.FileName;
      }
      warnings_.Add(other.warnings_);
      errors_.Add(other.errors_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    /// <summary>
    /// Same tag loop as the status message, with tags 8, 18, 26 and 34 for fields 1 to 4 and the
    /// shared tags 810 and 818 for the lists.
    /// </summary>
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) {
          return;
        }
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            InitiatedPaymentId = input.ReadInt32();
            break;
          }
          case 18: {
            // The whole length-delimited payload is read into one ByteString, so a large receipt
            // is held in memory in full.
            Content = input.ReadBytes();
            break;
          }
          case 26: {
            ContentType = input.ReadString();
            break;
          }
          case 34: {
            FileName = input.ReadString();
            break;
          }
          case 810: {
            warnings_.AddEntriesFrom(ref input, _repeated_warnings_codec);
            break;
          }
          case 818: {
            // Reads one embedded error per occurrence of tag 818, (102 << 3) | 2, and appends it
            // to the list.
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
