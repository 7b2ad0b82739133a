/*
 * Defines two protobuf message classes in the openapi.v3 namespace. The first holds a single list
 * of named parameter-or-reference entries. The second holds three strings, eight optional
 * Operation slots and three lists: servers, parameters and extension entries. Each class pairs a
 * static parser and a descriptor lookup with wire writing (InternalWriteTo with CalculateSize),
 * tag-driven parsing (InternalMergeFrom), field-by-field merging, cloning and value equality. The
 * public WriteTo and MergeFrom(CodedInputStream) go through the stream, which calls back into the
 * internal buffer methods. Tags the class does not recognize are kept in _unknownFields, so they
 * are written out again unchanged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace openapi.v3 {

  #region Messages

  /// <summary>
  /// Holds a list of parameters or references to parameters.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ParametersOrReferences : pb::IMessage<ParametersOrReferences>
      , pb::IBufferMessage {
    /// <summary>
    /// Shared static parser whose factory lambda gives every parse a fresh, empty
    /// ParametersOrReferences, so no parse inherits state from an earlier one.
    /// </summary>
    private static readonly pb::MessageParser<ParametersOrReferences> _parser = new pb::MessageParser<ParametersOrReferences>(() => new ParametersOrReferences());
    /// <summary>
    /// Holds unrecognized fields. It stays null until one is read or merged, and every null check
    /// below treats null as nothing to write, size or hash.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public static pb::MessageParser<ParametersOrReferences> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public static pbr::MessageDescriptor Descriptor {
      // Finds this type's descriptor by its position in the file-level reflection descriptor's
      // message list, so the index must match where this message sits in that list.
      get { return global::openapi.v3.OpenAPIv3Reflection.Descriptor.MessageTypes[51]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit IMessage member that forwards to the static Descriptor, so reflection code
      // holding only an IMessage reference still reaches it.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public ParametersOrReferences() {
      // Partial hook. If no other part of the class implements OnConstruction, the language drops
      // the call, so construction costs nothing extra.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public ParametersOrReferences(ParametersOrReferences other) : this() {
      // The list is cloned instead of shared, so adding to or removing from the copy leaves the
      // source list as it was. UnknownFieldSet.Clone receives the possibly null set.
      additionalProperties_ = other.additionalProperties_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public ParametersOrReferences Clone() {
      return new ParametersOrReferences(this);
    }

    /// <summary>Field number for the "additionalProperties" field.</summary>
    public const int AdditionalPropertiesFieldNumber = 1;
    /// <summary>
    /// Codec for field 1 with wire type 2 (length-delimited): tag 10 = (1 &lt;&lt; 3) | 2.
    /// InternalMergeFrom matches the same number in its case label; if the two differ, incoming
    /// entries fall into unknown fields.
    /// </summary>
    private static readonly pb::FieldCodec<global::openapi.v3.NamedParameterOrReference> _repeated_additionalProperties_codec
        = pb::FieldCodec.ForMessage(10, global::openapi.v3.NamedParameterOrReference.Parser);
    /// <summary>
    /// Readonly and created inline, so the list is never null; callers change its contents through
    /// the getter instead of replacing it.
    /// </summary>
    private readonly pbc::RepeatedField<global::openapi.v3.NamedParameterOrReference> additionalProperties_ = new pbc::RepeatedField<global::openapi.v3.NamedParameterOrReference>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public pbc::RepeatedField<global::openapi.v3.NamedParameterOrReference> AdditionalProperties {
      get { return additionalProperties_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public override bool Equals(object other) {
      // The as-cast turns an object of any other type into null, and the typed overload then
      // returns false.
      return Equals(other as ParametersOrReferences);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public bool Equals(ParametersOrReferences other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares the count and then each element in order, so the same
      // entries in a different order count as unequal.
      if(!additionalProperties_.Equals(other.additionalProperties_)) return false;
      // Unknown fields take part in equality: two messages with the same known data but different
      // unrecognized tags are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public override int GetHashCode() {
      int hash = 1;
      // The list is hashed even when empty. Unknown fields are skipped when null, so a message
      // that never saw an unknown tag hashes on its list alone.
      hash ^= additionalProperties_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public override string ToString() {
      // Renders the message as JSON for diagnostics; the DebuggerDisplay attribute on the class
      // shows this string.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the stream's buffer path, which ends up in InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each entry is written as tag 10, then a length prefix, then the entry's bytes; an empty
      // list writes nothing.
      additionalProperties_.WriteTo(ref output, _repeated_additionalProperties_codec);
      if (_unknownFields != null) {
        // Unknown fields are written after every known field, so data that was read but not
        // understood is sent on.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public int CalculateSize() {
      int size = 0;
      // Adds, for each entry, one tag byte, a length varint and the entry's own size. Example: two
      // entries of 3 bytes each give (1 + 1 + 3) * 2 = 10.
      size += additionalProperties_.CalculateSize(_repeated_additionalProperties_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public void MergeFrom(ParametersOrReferences other) {
      // Merging a null message does nothing and throws nothing.
      if (other == null) {
        return;
      }
      // Appends the other message's entries after the existing ones. Duplicates are kept and
      // nothing is replaced or removed.
      additionalProperties_.Add(other.additionalProperties_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses into this instance without clearing it first, so parsed entries are added to any
      // already present.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        // The low three bits of a tag are the wire type. Wire type 4 marks an end-group, so the
        // loop returns control to the enclosing reader.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Any tag not matched below is kept in unknown fields instead of being dropped. This
            // includes field 1 arriving with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each occurrence of tag 10 appends entries, so entries split across several
            // occurrences in the stream add up.
            additionalProperties_.AddEntriesFrom(ref input, _repeated_additionalProperties_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Describes the operations available on a single path.
  /// A Path Item may be empty, due to ACL constraints.
  /// The path itself is still exposed to the documentation viewer
  /// but they will not know which operations and parameters are available.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class PathItem : pb::IMessage<PathItem>
      , pb::IBufferMessage {
    /// <summary>
    /// Shared by all callers of Parser; the lambda gives each parse a new, empty PathItem.
    /// </summary>
    private static readonly pb::MessageParser<PathItem> _parser = new pb::MessageParser<PathItem>(() => new PathItem());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public static pb::MessageParser<PathItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public static pbr::MessageDescriptor Descriptor {
      // Same positional descriptor lookup as the other class, one index further on.
      get { return global::openapi.v3.OpenAPIv3Reflection.Descriptor.MessageTypes[52]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public PathItem() {
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public PathItem(PathItem other) : this() {
      // Strings are immutable, so sharing the reference is enough. Each Operation is cloned only
      // when present, and a null slot stays null in the copy.
      ref_ = other.ref_;
      summary_ = other.summary_;
      description_ = other.description_;
      get_ = other.get_ != null ? other.get_.Clone() : null;
      put_ = other.put_ != null ? other.put_.Clone() : null;
      post_ = other.post_ != null ? other.post_.Clone() : null;
      delete_ = other.delete_ != null ? other.delete_.Clone() : null;
      options_ = other.options_ != null ? other.options_.Clone() : null;
      head_ = other.head_ != null ? other.head_.Clone() : null;
      patch_ = other.patch_ != null ? other.patch_.Clone() : null;
      trace_ = other.trace_ != null ? other.trace_.Clone() : null;
      // Each list is cloned, so later additions to the copy do not show up in the source.
      servers_ = other.servers_.Clone();
      parameters_ = other.parameters_.Clone();
      specificationExtension_ = other.specificationExtension_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public PathItem Clone() {
      return new PathItem(this);
    }

    /// <summary>Field number for the "ref" field.</summary>
    public const int RefFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string and never becomes null, because the setter rejects null. The
    /// Length checks below therefore need no null test, and an empty string means unset for
    /// writing, sizing, hashing and merging.
    /// </summary>
    private string ref_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public string Ref {
      get { return ref_; }
      set {
        // CheckNotNull throws ArgumentNullException on null; to clear the field, assign an empty
        // string.
        ref_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "summary" field.</summary>
    public const int SummaryFieldNumber = 2;
    private string summary_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public string Summary {
      get { return summary_; }
      set {
        summary_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "description" field.</summary>
    public const int DescriptionFieldNumber = 3;
    private string description_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public string Description {
      get { return description_; }
      set {
        description_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "get" field.</summary>
    public const int GetFieldNumber = 4;
    /// <summary>
    /// A null slot means the operation is unset. The setter accepts null, which drops the field
    /// from output, size and hash.
    /// </summary>
    private global::openapi.v3.Operation get_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public global::openapi.v3.Operation Get {
      get { return get_; }
      set {
        get_ = value;
      }
    }

    /// <summary>Field number for the "put" field.</summary>
    public const int PutFieldNumber = 5;
    private global::openapi.v3.Operation put_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public global::openapi.v3.Operation Put {
      get { return put_; }
      set {
        put_ = value;
      }
    }

    /// <summary>Field number for the "post" field.</summary>
    public const int PostFieldNumber = 6;
    private global::openapi.v3.Operation post_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public global::openapi.v3.Operation Post {
      get { return post_; }
      set {
        post_ = value;
      }
    }

    /// <summary>Field number for the "delete" field.</summary>
    public const int DeleteFieldNumber = 7;
    private global::openapi.v3.Operation delete_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public global::openapi.v3.Operation Delete {
      get { return delete_; }
      set {
        delete_ = value;
      }
    }

    /// <summary>Field number for the "options" field.</summary>
    public const int OptionsFieldNumber = 8;
    private global::openapi.v3.Operation options_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public global::openapi.v3.Operation Options {
      get { return options_; }
      set {
        options_ = value;
      }
    }

    /// <summary>Field number for the "head" field.</summary>
    public const int HeadFieldNumber = 9;
    private global::openapi.v3.Operation head_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public global::openapi.v3.Operation Head {
      get { return head_; }
      set {
        head_ = value;
      }
    }

    /// <summary>Field number for the "patch" field.</summary>
    public const int PatchFieldNumber = 10;
    private global::openapi.v3.Operation patch_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public global::openapi.v3.Operation Patch {
      get { return patch_; }
      set {
        patch_ = value;
      }
    }

    /// <summary>Field number for the "trace" field.</summary>
    public const int TraceFieldNumber = 11;
    private global::openapi.v3.Operation trace_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public global::openapi.v3.Operation Trace {
      get { return trace_; }
      set {
        trace_ = value;
      }
    }

    /// <summary>Field number for the "servers" field.</summary>
    public const int ServersFieldNumber = 12;
    /// <summary>
    /// Tag 98 = (12 &lt;&lt; 3) | 2: field 12 as a length-delimited message, written before every
    /// server entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::openapi.v3.Server> _repeated_servers_codec
        = pb::FieldCodec.ForMessage(98, global::openapi.v3.Server.Parser);
    private readonly pbc::RepeatedField<global::openapi.v3.Server> servers_ = new pbc::RepeatedField<global::openapi.v3.Server>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public pbc::RepeatedField<global::openapi.v3.Server> Servers {
      get { return servers_; }
    }

    /// <summary>Field number for the "parameters" field.</summary>
    public const int ParametersFieldNumber = 13;
    /// <summary>
    /// Tag 106 = (13 &lt;&lt; 3) | 2, written before each parameter entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::openapi.v3.ParameterOrReference> _repeated_parameters_codec
        = pb::FieldCodec.ForMessage(106, global::openapi.v3.ParameterOrReference.Parser);
    private readonly pbc::RepeatedField<global::openapi.v3.ParameterOrReference> parameters_ = new pbc::RepeatedField<global::openapi.v3.ParameterOrReference>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public pbc::RepeatedField<global::openapi.v3.ParameterOrReference> Parameters {
      get { return parameters_; }
    }

    /// <summary>Field number for the "specification_extension" field.</summary>
    public const int SpecificationExtensionFieldNumber = 14;
    /// <summary>
    /// Tag 114 = (14 &lt;&lt; 3) | 2, written before each extension entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::openapi.v3.NamedAny> _repeated_specificationExtension_codec
        = pb::FieldCodec.ForMessage(114, global::openapi.v3.NamedAny.Parser);
    private readonly pbc::RepeatedField<global::openapi.v3.NamedAny> specificationExtension_ = new pbc::RepeatedField<global::openapi.v3.NamedAny>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public pbc::RepeatedField<global::openapi.v3.NamedAny> SpecificationExtension {
      get { return specificationExtension_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public override bool Equals(object other) {
      return Equals(other as PathItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public bool Equals(PathItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The C# string != operator compares contents, so two distinct string instances with the
      // same text are equal here.
      if (Ref != other.Ref) return false;
      if (Summary != other.Summary) return false;
      if (Description != other.Description) return false;
      // object.Equals counts two nulls as equal and one null as unequal; when both are set, it
      // calls the Operation's own Equals.
      if (!object.Equals(Get, other.Get)) return false;
      if (!object.Equals(Put, other.Put)) return false;
      if (!object.Equals(Post, other.Post)) return false;
      if (!object.Equals(Delete, other.Delete)) return false;
      if (!object.Equals(Options, other.Options)) return false;
      if (!object.Equals(Head, other.Head)) return false;
      if (!object.Equals(Patch, other.Patch)) return false;
      if (!object.Equals(Trace, other.Trace)) return false;
      if(!servers_.Equals(other.servers_)) return false;
      if(!parameters_.Equals(other.parameters_)) return false;
      if(!specificationExtension_.Equals(other.specificationExtension_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings and null operations are skipped, so default fields leave the hash unchanged
      // and a new PathItem hashes the same as one parsed from empty input.
      if (Ref.Length != 0) hash ^= Ref.GetHashCode();
      if (Summary.Length != 0) hash ^= Summary.GetHashCode();
      if (Description.Length != 0) hash ^= Description.GetHashCode();
      if (get_ != null) hash ^= Get.GetHashCode();
      if (put_ != null) hash ^= Put.GetHashCode();
      if (post_ != null) hash ^= Post.GetHashCode();
      if (delete_ != null) hash ^= Delete.GetHashCode();
      if (options_ != null) hash ^= Options.GetHashCode();
      if (head_ != null) hash ^= Head.GetHashCode();
      if (patch_ != null) hash ^= Patch.GetHashCode();
      if (trace_ != null) hash ^= Trace.GetHashCode();
      // The lists are always hashed, even when empty, so their contribution is the same on both
      // sides of any pair that Equals accepts.
      hash ^= servers_.GetHashCode();
      hash ^= parameters_.GetHashCode();
      hash ^= specificationExtension_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // A string is written only when it is non-empty, so an explicitly empty value and an
      // untouched one produce the same bytes.
      if (Ref.Length != 0) {
        // Tag 10 is field 1 with wire type 2. WriteString then writes the UTF-8 byte length
        // followed by the bytes.
        output.WriteRawTag(10);
        output.WriteString(Ref);
      }
      if (Summary.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Summary);
      }
      if (Description.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Description);
      }
      // A message is written whenever its reference is non-null, even if the Operation itself is
      // empty. Tag 34 followed by a zero length still marks the slot as present for the reader.
      if (get_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Get);
      }
      if (put_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Put);
      }
      if (post_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Post);
      }
      if (delete_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Delete);
      }
      if (options_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(Options);
      }
      if (head_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Head);
      }
      if (patch_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Patch);
      }
      if (trace_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(Trace);
      }
      // Repeated fields come after the singular ones, in field-number order, and each element
      // carries its own tag.
      servers_.WriteTo(ref output, _repeated_servers_codec);
      parameters_.WriteTo(ref output, _repeated_parameters_codec);
      specificationExtension_.WriteTo(ref output, _repeated_specificationExtension_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public int CalculateSize() {
      int size = 0;
      if (Ref.Length != 0) {
        // The leading 1 is the tag byte. It fits in one byte because every field number here is at
        // most 15, so every tag is below 128. Example: Ref "abc" costs 1 + 1 (length) + 3 = 5
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Ref);
      }
      if (Summary.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Summary);
      }
      if (Description.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Description);
      }
      if (get_ != null) {
        // The Operation costs a tag byte, a length prefix and its own size. This sum has to match
        // what InternalWriteTo writes, or the length prefixes that enclosing messages write for
        // this one would be wrong.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Get);
      }
      if (put_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Put);
      }
      if (post_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Post);
      }
      if (delete_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Delete);
      }
      if (options_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Options);
      }
      if (head_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Head);
      }
      if (patch_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Patch);
      }
      if (trace_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Trace);
      }
      // Each list adds one tag byte, a length prefix and the element's size per element; an empty
      // list adds 0.
      size += servers_.CalculateSize(_repeated_servers_codec);
      size += parameters_.CalculateSize(_repeated_parameters_codec);
      size += specificationExtension_.CalculateSize(_repeated_specificationExtension_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public void MergeFrom(PathItem other) {
      // Merging a null message does nothing and throws nothing.
      if (other == null) {
        return;
      }
      // Only non-empty strings overwrite, so a merge can never reset a string here to empty.
      if (other.Ref.Length != 0) {
        Ref = other.Ref;
      }
      if (other.Summary.Length != 0) {
        Summary = other.Summary;
      }
      if (other.Description.Length != 0) {
        Description = other.Description;
      }
      if (other.get_ != null) {
        // The target Operation is created only when needed and then merged into field by field
        // instead of being replaced. Fields set here but absent in other survive the merge.
        if (get_ == null) {
          Get = new global::openapi.v3.Operation();
        }
        Get.MergeFrom(other.Get);
      }
      if (other.put_ != null) {
        if (put_ == null) {
          Put = new global::openapi.v3.Operation();
        }
        Put.MergeFrom(other.Put);
      }
      if (other.post_ != null) {
        if (post_ == null) {
          Post = new global::openapi.v3.Operation();
        }
        Post.MergeFrom(other.Post);
      }
      if (other.delete_ != null) {
        if (delete_ == null) {
          Delete = new global::openapi.v3.Operation();
        }
        Delete.MergeFrom(other.Delete);
      }
      if (other.options_ != null) {
        if (options_ == null) {
          Options = new global::openapi.v3.Operation();
        }
        Options.MergeFrom(other.Options);
      }
      if (other.head_ != null) {
        if (head_ == null) {
          Head = new global::openapi.v3.Operation();
        }
        Head.MergeFrom(other.Head);
      }
      if (other.patch_ != null) {
        if (patch_ == null) {
          Patch = new global::openapi.v3.Operation();
        }
        Patch.MergeFrom(other.Patch);
      }
      if (other.trace_ != null) {
        if (trace_ == null) {
          Trace = new global::openapi.v3.Operation();
        }
        Trace.MergeFrom(other.Trace);
      }
      // Lists are appended in order and keep duplicates, the same as in
      // ParametersOrReferences.MergeFrom.
      servers_.Add(other.servers_);
      parameters_.Add(other.parameters_);
      specificationExtension_.Add(other.specificationExtension_);
      // UnknownFieldSet.MergeFrom takes either side as null and returns the combined set, which
      // may still be null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads into this instance without clearing it, so calling this on a populated PathItem
      // combines old and new data.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", "30.3.0")]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        // An end-group wire type stops parsing of this message and returns to the enclosing
        // reader.
        if ((tag & 7) == 4) {
          // Abort on any end group tag.
          return;
        }
        switch(tag) {
          default:
            // Unmatched tags, including known field numbers that arrive with another wire type,
            // are kept in unknown fields.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each read replaces the earlier value, so when a string tag appears twice the last
            // one wins.
            Ref = input.ReadString();
            break;
          }
          case 18: {
            Summary = input.ReadString();
            break;
          }
          case 26: {
            Description = input.ReadString();
            break;
          }
          case 34: {
            // A second tag 34 in the stream merges into the existing Get instead of replacing it,
            // matching what MergeFrom(PathItem) does.
            if (get_ == null) {
              Get = new global::openapi.v3.Operation();
            }
            input.ReadMessage(Get);
            break;
          }
          case 42: {
            if (put_ == null) {
              Put = new global::openapi.v3.Operation();
            }
            input.ReadMessage(Put);
            break;
          }
          case 50: {
            if (post_ == null) {
              Post = new global::openapi.v3.Operation();
            }
            input.ReadMessage(Post);
            break;
          }
          case 58: {
            if (delete_ == null) {
              Delete = new global::openapi.v3.Operation();
            }
            input.ReadMessage(Delete);
            break;
          }
          case 66: {
            if (options_ == null) {
              Options = new global::openapi.v3.Operation();
            }
            input.ReadMessage(Options);
            break;
          }
          case 74: {
            if (head_ == null) {
              Head = new global::openapi.v3.Operation();
            }
            input.ReadMessage(Head);
            break;
          }
          case 82: {
            if (patch_ == null) {
              Patch = new global::openapi.v3.Operation();
            }
            input.ReadMessage(Patch);
            break;
          }
          case 90: {
            if (trace_ == null) {
              Trace = new global::openapi.v3.Operation();
            }
            input.ReadMessage(Trace);
            break;
          }
          case 98: {
            // Each occurrence of tag 98 appends, so servers spread through the stream all end up
            // in the list in the order read.
            servers_.AddEntriesFrom(ref input, _repeated_servers_codec);
            break;
          }
          case 106: {
            parameters_.AddEntriesFrom(ref input, _repeated_parameters_codec);
            break;
          }
          case 114: {
            // Extension entries are appended in stream order; repeated names are not checked or
            // merged.
            specificationExtension_.AddEntriesFrom(ref input, _repeated_specificationExtension_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
