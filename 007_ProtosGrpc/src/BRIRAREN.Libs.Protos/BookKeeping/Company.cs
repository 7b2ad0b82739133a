/*
 * Defines the Company protobuf message: fourteen scalar, string and enum fields, plus a set that
 * keeps fields the parser did not recognise. Writing goes through WriteTo into InternalWriteTo,
 * reading through MergeFrom(CodedInputStream) into InternalMergeFrom, and sizing through
 * CalculateSize. These three must agree on the same field numbers, wire tags and "skip when
 * default" tests. A field left at zero, false, empty string or Undefined is never written, so it
 * reads back as that same default. Equals, GetHashCode and MergeFrom follow the same default
 * rules, so each field works the same way through comparing, hashing, merging and round-trips.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.BookKeeping {

  #region Messages
  /// <summary>
  /// The ToString output shown in the debugger is the JSON diagnostic text built by ToString below.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public sealed class Company : pb::IMessage<Company>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser whose factory makes an empty Company for each parse. Parsed values are
    /// then merged into that fresh instance.
    /// </summary>
    private static readonly pb::MessageParser<Company> _parser = new pb::MessageParser<Company>(() => new Company());
    /// <summary>
    /// Holds fields read from the wire whose tag matched no case in InternalMergeFrom. It stays
    /// null until such a field arrives, and the write, size, equality and hash code all check for
    /// null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<Company> Parser { get { return _parser; } }

    /// <summary>
    /// Reflection metadata for this message, used by JSON formatting and other descriptor-driven
    /// code.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The index picks this message out of the file descriptor's message list by position. It
      // must match where Company sits in that list, or reflection would describe a different
      // message.
      get { return global::BRIRAREN.Libs.Protos.BookKeeping.BookKeepingReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// All fields start at their proto3 defaults: 0, false, "" or Undefined.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public Company() {
    }

    /// <summary>
    /// A deep copy. Strings are immutable, so sharing the references is enough, while the
    /// unknown-field set is cloned so the two messages do not share it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public Company(Company other) : this() {
      companyId_ = other.companyId_;
      name_ = other.name_;
      registrationId_ = other.registrationId_;
      shopName_ = other.shopName_;
      shopAddress_ = other.shopAddress_;
      taxId_ = other.taxId_;
      isCheckboxEnabled_ = other.isCheckboxEnabled_;
      seniorCashierId_ = other.seniorCashierId_;
      seniorCashierPin_ = other.seniorCashierPin_;
      checkBoxGoodCode_ = other.checkBoxGoodCode_;
      checkBoxGoodName_ = other.checkBoxGoodName_;
      posBankImplementation_ = other.posBankImplementation_;
      privatBankMerchantId_ = other.privatBankMerchantId_;
      aBankMerchantId_ = other.aBankMerchantId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns an independent copy through the copy constructor above. Changes to either message do
    /// not show in the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public Company Clone() {
      return new Company(this);
    }

    /// <summary>Field number for the "companyId" field.</summary>
    public const int CompanyIdFieldNumber = 1;
    /// <summary>
    /// Field 1 is encoded as a varint with tag (1 &lt;&lt; 3) | 0 = 8. A negative value still costs
    /// ten bytes on the wire.
    /// </summary>
    private int companyId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CompanyId {
      get { return companyId_; }
      set {
        companyId_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// String fields start as "" rather than null. The getters never return null, and the .Length
    /// tests elsewhere rely on that.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Name {
      get { return name_; }
      set {
        // Assigning null throws ArgumentNullException instead of storing it. To clear the field,
        // assign "".
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "registrationId" field.</summary>
    public const int RegistrationIdFieldNumber = 3;
    private string registrationId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string RegistrationId {
      get { return registrationId_; }
      set {
        registrationId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "shopName" field.</summary>
    public const int ShopNameFieldNumber = 4;
    private string shopName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ShopName {
      get { return shopName_; }
      set {
        shopName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "shopAddress" field.</summary>
    public const int ShopAddressFieldNumber = 5;
    private string shopAddress_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ShopAddress {
      get { return shopAddress_; }
      set {
        shopAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "taxId" field.</summary>
    public const int TaxIdFieldNumber = 6;
    private string taxId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string TaxId {
      get { return taxId_; }
      set {
        taxId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "isCheckboxEnabled" field.</summary>
    public const int IsCheckboxEnabledFieldNumber = 7;
    /// <summary>
    /// A bool field equal to false counts as unset: it is not written, not hashed and cannot be
    /// merged over a true value.
    /// </summary>
    private bool isCheckboxEnabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsCheckboxEnabled {
      get { return isCheckboxEnabled_; }
      set {
        isCheckboxEnabled_ = value;
      }
    }

    /// <summary>Field number for the "seniorCashierId" field.</summary>
    public const int SeniorCashierIdFieldNumber = 8;
    private int seniorCashierId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int SeniorCashierId {
      get { return seniorCashierId_; }
      set {
        seniorCashierId_ = value;
      }
    }

    /// <summary>Field number for the "seniorCashierPin" field.</summary>
    public const int SeniorCashierPinFieldNumber = 9;
    private string seniorCashierPin_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string SeniorCashierPin {
      get { return seniorCashierPin_; }
      set {
        seniorCashierPin_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "checkBoxGoodCode" field.</summary>
    public const int CheckBoxGoodCodeFieldNumber = 10;
    private string checkBoxGoodCode_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string CheckBoxGoodCode {
      get { return checkBoxGoodCode_; }
      set {
        checkBoxGoodCode_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "checkBoxGoodName" field.</summary>
    public const int CheckBoxGoodNameFieldNumber = 11;
    private string checkBoxGoodName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string CheckBoxGoodName {
      get { return checkBoxGoodName_; }
      set {
        checkBoxGoodName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "posBankImplementation" field.</summary>
    public const int PosBankImplementationFieldNumber = 12;
    /// <summary>
    /// The default is Undefined, the enum member that serialization, hashing and merging all treat
    /// as "not set".
    /// </summary>
    private global::BRIRAREN.Libs.BookKeeping.EnumPosBankImplementation posBankImplementation_ = global::BRIRAREN.Libs.BookKeeping.EnumPosBankImplementation.Undefined;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::BRIRAREN.Libs.BookKeeping.EnumPosBankImplementation PosBankImplementation {
      get { return posBankImplementation_; }
      set {
        posBankImplementation_ = value;
      }
    }

    /// <summary>Field number for the "privatBankMerchantId" field.</summary>
    public const int PrivatBankMerchantIdFieldNumber = 13;
    private string privatBankMerchantId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string PrivatBankMerchantId {
      get { return privatBankMerchantId_; }
      set {
        privatBankMerchantId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "aBankMerchantId" field.</summary>
    public const int ABankMerchantIdFieldNumber = 14;
    private string aBankMerchantId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ABankMerchantId {
      get { return aBankMerchantId_; }
      set {
        aBankMerchantId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Company);
    }

    /// <summary>
    /// Compares every field by value, then the unknown-field sets. Two messages that differ only in
    /// unrecognised wire data are not equal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(Company other) {
      // A null argument, including a non-Company passed through Equals(object), is never equal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (CompanyId != other.CompanyId) return false;
      if (Name != other.Name) return false;
      if (RegistrationId != other.RegistrationId) return false;
      if (ShopName != other.ShopName) return false;
      if (ShopAddress != other.ShopAddress) return false;
      if (TaxId != other.TaxId) return false;
      if (IsCheckboxEnabled != other.IsCheckboxEnabled) return false;
      if (SeniorCashierId != other.SeniorCashierId) return false;
      if (SeniorCashierPin != other.SeniorCashierPin) return false;
      if (CheckBoxGoodCode != other.CheckBoxGoodCode) return false;
      if (CheckBoxGoodName != other.CheckBoxGoodName) return false;
      if (PosBankImplementation != other.PosBankImplementation) return false;
      if (PrivatBankMerchantId != other.PrivatBankMerchantId) return false;
      if (ABankMerchantId != other.ABankMerchantId) return false;
      // The static object.Equals treats two null sets as equal, and otherwise calls the set's own
      // Equals.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XOR-combines the hashes of non-default fields, starting from 1. A message with every field
    /// at its default hashes to 1, unless it holds unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Default-valued fields are skipped so they add nothing to the hash. This matches Equals,
      // where such fields compare equal anyway.
      if (CompanyId != 0) hash ^= CompanyId.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (RegistrationId.Length != 0) hash ^= RegistrationId.GetHashCode();
      if (ShopName.Length != 0) hash ^= ShopName.GetHashCode();
      if (ShopAddress.Length != 0) hash ^= ShopAddress.GetHashCode();
      if (TaxId.Length != 0) hash ^= TaxId.GetHashCode();
      if (IsCheckboxEnabled != false) hash ^= IsCheckboxEnabled.GetHashCode();
      if (SeniorCashierId != 0) hash ^= SeniorCashierId.GetHashCode();
      if (SeniorCashierPin.Length != 0) hash ^= SeniorCashierPin.GetHashCode();
      if (CheckBoxGoodCode.Length != 0) hash ^= CheckBoxGoodCode.GetHashCode();
      if (CheckBoxGoodName.Length != 0) hash ^= CheckBoxGoodName.GetHashCode();
      if (PosBankImplementation != global::BRIRAREN.Libs.BookKeeping.EnumPosBankImplementation.Undefined) hash ^= PosBankImplementation.GetHashCode();
      if (PrivatBankMerchantId.Length != 0) hash ^= PrivatBankMerchantId.GetHashCode();
      if (ABankMerchantId.Length != 0) hash ^= ABankMerchantId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces JSON text for debugging and logging, not a wire-format encoding.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Hands the stream to the library, which ends up in InternalWriteTo below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    /// <summary>
    /// Writes fields in ascending field-number order, each as a one-byte tag then its value. All
    /// field numbers here are at most 15, so (number &lt;&lt; 3) | wireType always fits in a single
    /// byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (CompanyId != 0) {
        // 8 = (1 << 3) | 0, which is field 1 with varint wire type.
        output.WriteRawTag(8);
        output.WriteInt32(CompanyId);
      }
      if (Name.Length != 0) {
        // 18 = (2 << 3) | 2, which is field 2 with length-delimited wire type. The string is
        // written as its UTF-8 byte length followed by the bytes.
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (RegistrationId.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(RegistrationId);
      }
      if (ShopName.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(ShopName);
      }
      if (ShopAddress.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(ShopAddress);
      }
      if (TaxId.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(TaxId);
      }
      // 56 = (7 << 3) | 0. Only true is written, as the single byte 1.
      if (IsCheckboxEnabled != false) {
        output.WriteRawTag(56);
        output.WriteBool(IsCheckboxEnabled);
      }
      if (SeniorCashierId != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(SeniorCashierId);
      }
      if (SeniorCashierPin.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(SeniorCashierPin);
      }
      if (CheckBoxGoodCode.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(CheckBoxGoodCode);
      }
      if (CheckBoxGoodName.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(CheckBoxGoodName);
      }
      if (PosBankImplementation != global::BRIRAREN.Libs.BookKeeping.EnumPosBankImplementation.Undefined) {
        // 96 = (12 << 3) | 0. The enum is written as its integer value in varint form.
        output.WriteRawTag(96);
        output.WriteEnum((int) PosBankImplementation);
      }
      if (PrivatBankMerchantId.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(PrivatBankMerchantId);
      }
      if (ABankMerchantId.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(ABankMerchantId);
      }
      // Unknown fields are appended after the known ones, so data this code did not recognise
      // survives a read followed by a write.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    /// <summary>
    /// Must count exactly the bytes InternalWriteTo emits, because callers size buffers and length
    /// prefixes from this result.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (CompanyId != 0) {
        // 1 byte of tag plus the varint length. For example, CompanyId 300 needs a 2-byte varint,
        // so this adds 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CompanyId);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (RegistrationId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RegistrationId);
      }
      if (ShopName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ShopName);
      }
      if (ShopAddress.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ShopAddress);
      }
      if (TaxId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TaxId);
      }
      if (IsCheckboxEnabled != false) {
        // One tag byte plus one byte for the encoded true.
        size += 1 + 1;
      }
      if (SeniorCashierId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SeniorCashierId);
      }
      if (SeniorCashierPin.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SeniorCashierPin);
      }
      if (CheckBoxGoodCode.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CheckBoxGoodCode);
      }
      if (CheckBoxGoodName.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(CheckBoxGoodName);
      }
      if (PosBankImplementation != global::BRIRAREN.Libs.BookKeeping.EnumPosBankImplementation.Undefined) {
        // The enum is sized from its integer value, matching the cast in InternalWriteTo.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) PosBankImplementation);
      }
      if (PrivatBankMerchantId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(PrivatBankMerchantId);
      }
      if (ABankMerchantId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ABankMerchantId);
      }
      // Adds the exact bytes of any preserved unknown fields, matching what InternalWriteTo writes
      // for them.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only the non-default fields of other over this one. A field that other holds at 0,
    /// false, "" or Undefined cannot reset a value already set here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(Company other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // For example, this.CompanyId = 5 merged with other.CompanyId = 0 stays 5, while
      // other.CompanyId = 7 makes it 7.
      if (other.CompanyId != 0) {
        CompanyId = other.CompanyId;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.RegistrationId.Length != 0) {
        RegistrationId = other.RegistrationId;
      }
      if (other.ShopName.Length != 0) {
        ShopName = other.ShopName;
      }
      if (other.ShopAddress.Length != 0) {
        ShopAddress = other.ShopAddress;
      }
      if (other.TaxId.Length != 0) {
        TaxId = other.TaxId;
      }
      // Since false is the default, merging can turn IsCheckboxEnabled on but never off.
      if (other.IsCheckboxEnabled != false) {
        IsCheckboxEnabled = other.IsCheckboxEnabled;
      }
      if (other.SeniorCashierId != 0) {
        SeniorCashierId = other.SeniorCashierId;
      }
      if (other.SeniorCashierPin.Length != 0) {
        SeniorCashierPin = other.SeniorCashierPin;
      }
      if (other.CheckBoxGoodCode.Length != 0) {
        CheckBoxGoodCode = other.CheckBoxGoodCode;
      }
      if (other.CheckBoxGoodName.Length != 0) {
        CheckBoxGoodName = other.CheckBoxGoodName;
      }
      if (other.PosBankImplementation != global::BRIRAREN.Libs.BookKeeping.EnumPosBankImplementation.Undefined) {
        PosBankImplementation = other.PosBankImplementation;
      }
      if (other.PrivatBankMerchantId.Length != 0) {
        PrivatBankMerchantId = other.PrivatBankMerchantId;
      }
      if (other.ABankMerchantId.Length != 0) {
        ABankMerchantId = other.ABankMerchantId;
      }
      // Combines both unknown-field sets rather than replacing this message's own.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads fields from the stream and merges them into this message's current values. It does not
    /// clear them first. The library sends this into InternalMergeFrom.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    /// <summary>
    /// Reads tags until the input ends, where ReadTag returns 0. Each known tag overwrites its
    /// field, so if a tag repeats, the last value wins.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // A tag whose low three bits equal 4 closes a group. Parsing of this message stops there and
      // returns to the caller.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch (tag) {
          default:
            // Any tag not listed below is kept whole in _unknownFields. This includes a known
            // field number sent with an unexpected wire type, such as 16, which is field 2 as a
            // varint.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // Each case label is the complete tag value that InternalWriteTo writes for that field.
          case 8: {
            CompanyId = input.ReadInt32();
            break;
          }
          // Assigning through the property keeps the non-null rule; ReadString decodes UTF-8 bytes
          // of the given length.
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 26: {
            RegistrationId = input.ReadString();
            break;
          }
          case 34: {
            ShopName = input.ReadString();
            break;
          }
          case 42: {
            ShopAddress = input.ReadString();
            break;
          }
          case 50: {
            TaxId = input.ReadString();
            break;
          }
          case 56: {
            IsCheckboxEnabled = input.ReadBool();
            break;
          }
          case 64: {
            SeniorCashierId = input.ReadInt32();
            break;
          }
          case 74: {
            SeniorCashierPin = input.ReadString();
            break;
          }
          case 82: {
            CheckBoxGoodCode = input.ReadString();
            break;
          }
          case 90: {
            CheckBoxGoodName = input.ReadString();
            break;
          }
          // The integer is cast without a range check, so a number that no named enum member uses
          // is stored as it is.
          case 96: {
            PosBankImplementation = (global::BRIRAREN.Libs.BookKeeping.EnumPosBankImplementation) input.ReadEnum();
            break;
          }
          case 106: {
            PrivatBankMerchantId = input.ReadString();
            break;
          }
          // 114 = (14 << 3) | 2, the last field; after it the loop goes back to read the next tag.
          case 114: {
            ABankMerchantId = input.ReadString();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
