/*
 * Holds an OpenAPI license entry as a protobuf message with a name, a URL and a list of NamedAny
 * extension entries, and converts it to and from protobuf binary form. WriteTo and
 * MergeFrom(CodedInputStream) hand off to the buffer-based InternalWriteTo and InternalMergeFrom,
 * which write and read fields by their wire tags. CalculateSize must agree byte for byte with what
 * InternalWriteTo writes. Empty strings count as unset: they are skipped on write, in hashing and
 * when merging. Any tag the parser has no case for is kept in the unknown-field set and written
 * back out.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace openapi.v3 {

    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class License : IMessage<License>, IEquatable<License>, IDeepCloneable<License>, IBufferMessage {

        /// <summary>
        /// Each wire tag used below is the field number shifted left three bits, plus wire type 2
        /// for length-delimited data. So field 1 gives tag 10, field 2 gives 18 and field 3 gives
        /// 26.
        /// </summary>
        public const int NameFieldNumber = 1;
        public const int UrlFieldNumber = 2;
        public const int SpecificationExtensionFieldNumber = 3;

        private static readonly MessageParser<License> _parser = new MessageParser<License>(() => new License());
        /// <summary>
        /// Write, size and parse all use this codec for the extension list, so each of them treats
        /// it as tag 26.
        /// </summary>
        private static readonly FieldCodec<NamedAny> _repeated_specificationExtension_codec = FieldCodec.ForMessage(26, NamedAny.Parser);

        /// <summary>
        /// Holds fields read from input that have no case in the parser. It stays null until one is
        /// seen, and it is kept so those fields are written back unchanged.
        /// </summary>
        private UnknownFieldSet _unknownFields;
        private string name_ = "";
        private string url_ = "";
        private readonly RepeatedField<NamedAny> specificationExtension_ = new RepeatedField<NamedAny>();

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public static MessageParser<License> Parser => _parser;

        /// <summary>
        /// Looks up this type's schema by its position in the message list of the OpenAPIv3 file
        /// descriptor.
        /// </summary>
        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor => OpenAPIv3Reflection.Descriptor.MessageTypes[23];

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public License() {
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public License(License other) : this() {
            name_ = other.name_;
            url_ = other.url_;
            specificationExtension_ = other.specificationExtension_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public License Clone() => new License(this);

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public string Name {
            get { return name_; }
            // Null is rejected with an exception, so an unset name is always the empty string and
            // never null.
            set { name_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public string Url {
            get { return url_; }
            set { url_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// There is no setter. Callers change the returned list in place, and the list is never
        /// replaced after construction.
        /// </summary>
        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public RepeatedField<NamedAny> SpecificationExtension => specificationExtension_;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override bool Equals(object other) => Equals(other as License);

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public bool Equals(License other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Strings compare by value, and the extension list compares element by element in
            // order. Unknown fields are compared too, so two messages differ if one carries an
            // unrecognised field that the other lacks.
            if (Name != other.Name) return false;
            if (Url != other.Url) return false;
            if (!specificationExtension_.Equals(other.specificationExtension_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            // Empty strings are the default and add nothing to the hash, which keeps unset fields
            // out of it.
            if (Name.Length != 0) hash ^= Name.GetHashCode();
            if (Url.Length != 0) hash ^= Url.GetHashCode();
            hash ^= specificationExtension_.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override string ToString() => JsonFormatter.ToDiagnosticString(this);

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void WriteTo(CodedOutputStream output) {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        void IBufferMessage.InternalWriteTo(ref WriteContext output) {
            // Fields are written in field-number order and only when non-empty. The extensions
            // follow, and then any unknown fields kept from parsing.
            if (Name.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(Name);
            }
            if (Url.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(Url);
            }
            specificationExtension_.WriteTo(ref output, _repeated_specificationExtension_codec);
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            if (Name.Length != 0) {
                // This is one byte for the tag, since tags for field numbers below 16 fit in one
                // byte, plus the length prefix and the UTF-8 bytes. For a Name of "MIT" that is 1
                // + 1 + 3 = 5.
                size += 1 + CodedOutputStream.ComputeStringSize(Name);
            }
            if (Url.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(Url);
            }
            size += specificationExtension_.CalculateSize(_repeated_specificationExtension_codec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void MergeFrom(License other) {
            // A null source leaves this message unchanged.
            if (other == null) {
                return;
            }
            // Only non-empty strings overwrite, so an unset field in other cannot clear a value
            // here.
            if (other.Name.Length != 0) {
                Name = other.Name;
            }
            if (other.Url.Length != 0) {
                Url = other.Url;
            }
            // Extension entries are appended, not replaced, so merging the same message twice
            // doubles them.
            specificationExtension_.Add(other.specificationExtension_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void MergeFrom(CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or the current length limit, and that ends
            // the loop.
            while ((tag = input.ReadTag()) != 0) {
                // Wire type 4 marks the end of a group. Returning hands control back to the
                // enclosing parser without consuming more.
                if ((tag & 7) == 4) {
                    return;
                }
                switch (tag) {
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                        // If a string field appears more than once on the wire, each read
                        // overwrites the last, so the final value wins.
                        Name = input.ReadString();
                        break;
                    case 18:
                        Url = input.ReadString();
                        break;
                    case 26:
                        // Each occurrence of tag 26 adds entries, and earlier entries are kept.
                        specificationExtension_.AddEntriesFrom(ref input, _repeated_specificationExtension_codec);
                        break;
                }
            }
        }
    }
}
