/*
 * Holds an OpenAPI link object as a protobuf message and converts it to and from protobuf binary
 * form. It has two operation-reference strings, a description, optional Parameters, RequestBody
 * and Server submessages, and a list of NamedAny extensions. The public WriteTo and
 * MergeFrom(CodedInputStream) delegate to InternalWriteTo and InternalMergeFrom, which handle
 * fields by wire tag, and CalculateSize mirrors the write path byte for byte. Strings treat empty
 * as unset, while submessages treat null as unset, so an empty but non-null submessage is still
 * written and still counts in equality and hashing. Merging, whether from another Link or from
 * bytes, merges into existing submessages instead of replacing them.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace openapi.v3 {

    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class Link : IMessage<Link>, IEquatable<Link>, IDeepCloneable<Link>, IBufferMessage {

        /// <summary>
        /// Each tag below is the field number times 8, plus 2 for length-delimited data. That gives
        /// 10, 18, 26, 34, 42 and 50 for fields 1 to 6, and 58 for field 7.
        /// </summary>
        public const int OperationRefFieldNumber = 1;
        public const int OperationIdFieldNumber = 2;
        public const int ParametersFieldNumber = 3;
        public const int RequestBodyFieldNumber = 4;
        public const int DescriptionFieldNumber = 5;
        public const int ServerFieldNumber = 6;
        public const int SpecificationExtensionFieldNumber = 7;

        /// <summary>
        /// The factory gives each parse a fresh, empty Link to merge into.
        /// </summary>
        private static readonly MessageParser<Link> _parser = new MessageParser<Link>(() => new Link());
        /// <summary>
        /// Write, size and parse all use this codec, so the extension list is always handled as tag
        /// 58.
        /// </summary>
        private static readonly FieldCodec<NamedAny> _repeated_specificationExtension_codec = FieldCodec.ForMessage(58, NamedAny.Parser);

        /// <summary>
        /// Holds fields read from input that have no case in the parser. It stays null until one is
        /// seen, and it is written back out after the known fields.
        /// </summary>
        private UnknownFieldSet _unknownFields;
        private string operationRef_ = "";
        private string operationId_ = "";
        /// <summary>
        /// Null means the field is absent. An empty instance is present and is serialised as a
        /// zero-length message.
        /// </summary>
        private AnyOrExpression parameters_;
        private AnyOrExpression requestBody_;
        private string description_ = "";
        private Server server_;
        private readonly RepeatedField<NamedAny> specificationExtension_ = new RepeatedField<NamedAny>();

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public static MessageParser<Link> Parser => _parser;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public static MessageDescriptor Descriptor => OpenAPIv3Reflection.Descriptor.MessageTypes[24];

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        MessageDescriptor IMessage.Descriptor => Descriptor;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public Link() {
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public Link(Link other) : this() {
            operationRef_ = other.operationRef_;
            operationId_ = other.operationId_;
            // Each submessage is cloned when present and stays null when absent. The strings are
            // shared because they are immutable.
            parameters_ = other.parameters_ != null ? other.parameters_.Clone() : null;
            requestBody_ = other.requestBody_ != null ? other.requestBody_.Clone() : null;
            description_ = other.description_;
            server_ = other.server_ != null ? other.server_.Clone() : null;
            // The extension list and unknown fields get their own copies, so edits to the clone's
            // lists do not show up in other.
            specificationExtension_ = other.specificationExtension_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public Link Clone() => new Link(this);

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public string OperationRef {
            get { return operationRef_; }
            // Null is rejected with an exception, so unset string fields are always the empty
            // string.
            set { operationRef_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public string OperationId {
            get { return operationId_; }
            set { operationId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public AnyOrExpression Parameters {
            get { return parameters_; }
            // Unlike the string setters, there is no null check here: assigning null makes the
            // field absent again.
            set { parameters_ = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public AnyOrExpression RequestBody {
            get { return requestBody_; }
            set { requestBody_ = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public string Description {
            get { return description_; }
            set { description_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public Server Server {
            get { return server_; }
            set { server_ = value; }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public RepeatedField<NamedAny> SpecificationExtension => specificationExtension_;

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override bool Equals(object other) => Equals(other as Link);

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public bool Equals(Link other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (OperationRef != other.OperationRef) return false;
            if (OperationId != other.OperationId) return false;
            // object.Equals handles null on either side. Two absent submessages are equal, and an
            // absent one never equals a present one, even an empty one.
            if (!Equals(Parameters, other.Parameters)) return false;
            if (!Equals(RequestBody, other.RequestBody)) return false;
            if (Description != other.Description) return false;
            if (!Equals(Server, other.Server)) return false;
            if (!specificationExtension_.Equals(other.specificationExtension_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            if (OperationRef.Length != 0) hash ^= OperationRef.GetHashCode();
            if (OperationId.Length != 0) hash ^= OperationId.GetHashCode();
            // Absent submessages add nothing to the hash. A present one mixes in its own hash,
            // even when it is empty.
            if (parameters_ != null) hash ^= Parameters.GetHashCode();
            if (requestBody_ != null) hash ^= RequestBody.GetHashCode();
            if (Description.Length != 0) hash ^= Description.GetHashCode();
            if (server_ != null) hash ^= Server.GetHashCode();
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
            // Fields are written in field-number order: strings only when non-empty, submessages
            // whenever non-null. The extensions come next, then the unknown fields.
            if (OperationRef.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(OperationRef);
            }
            if (OperationId.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(OperationId);
            }
            if (parameters_ != null) {
                // A present submessage is written as tag, length and body even when its body is
                // empty, so its presence survives a round trip.
                output.WriteRawTag(26);
                output.WriteMessage(Parameters);
            }
            if (requestBody_ != null) {
                output.WriteRawTag(34);
                output.WriteMessage(RequestBody);
            }
            if (Description.Length != 0) {
                output.WriteRawTag(42);
                output.WriteString(Description);
            }
            if (server_ != null) {
                output.WriteRawTag(50);
                output.WriteMessage(Server);
            }
            specificationExtension_.WriteTo(ref output, _repeated_specificationExtension_codec);
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            if (OperationRef.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(OperationRef);
            }
            if (OperationId.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(OperationId);
            }
            if (parameters_ != null) {
                // ComputeMessageSize counts the length prefix and the body. For example, a
                // Parameters body of 10 bytes adds 1 + 1 + 10 = 12 to the size.
                size += 1 + CodedOutputStream.ComputeMessageSize(Parameters);
            }
            if (requestBody_ != null) {
                size += 1 + CodedOutputStream.ComputeMessageSize(RequestBody);
            }
            if (Description.Length != 0) {
                size += 1 + CodedOutputStream.ComputeStringSize(Description);
            }
            if (server_ != null) {
                size += 1 + CodedOutputStream.ComputeMessageSize(Server);
            }
            size += specificationExtension_.CalculateSize(_repeated_specificationExtension_codec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode, GeneratedCode("protoc", null)]
        public void MergeFrom(Link other) {
            // A null source leaves this message unchanged.
            if (other == null) {
                return;
            }
            // Only non-empty strings overwrite, so an empty field in other never clears a value
            // here.
            if (other.OperationRef.Length != 0) {
                OperationRef = other.OperationRef;
            }
            if (other.OperationId.Length != 0) {
                OperationId = other.OperationId;
            }
            // A present Parameters in other is merged into ours rather than assigned. An empty
            // instance is created first when ours is absent. RequestBody and Server below follow
            // the same pattern.
            if (other.parameters_ != null) {
                if (parameters_ == null) {
                    Parameters = new AnyOrExpression();
                }
                Parameters.MergeFrom(other.Parameters);
            }
            if (other.requestBody_ != null) {
                if (requestBody_ == null) {
                    RequestBody = new AnyOrExpression();
                }
                RequestBody.MergeFrom(other.RequestBody);
            }
            if (other.Description.Length != 0) {
                Description = other.Description;
            }
            if (other.server_ != null) {
                if (server_ == null) {
                    Server = new Server();
                }
                Server.MergeFrom(other.Server);
            }
            // Extension entries are appended, so merging the same Link twice duplicates them.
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
                // Wire type 4 marks the end of a group. Returning leaves the end-group tag to the
                // enclosing parser.
                if ((tag & 7) == 4) {
                    return;
                }
                switch (tag) {
                    default:
                        // Tags with no case here are stored rather than dropped, so they are kept
                        // for equality and written back out.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10:
                        // If a string field appears more than once on the wire, each read
                        // overwrites the last, so the final value wins.
                        OperationRef = input.ReadString();
                        break;
                    case 18:
                        OperationId = input.ReadString();
                        break;
                    case 26:
                        // Repeated occurrences of tag 26 are read into the same Parameters
                        // instance instead of replacing it. Tags 34 and 50 work the same way for
                        // RequestBody and Server.
                        if (parameters_ == null) {
                            Parameters = new AnyOrExpression();
                        }
                        input.ReadMessage(Parameters);
                        break;
                    case 34:
                        if (requestBody_ == null) {
                            RequestBody = new AnyOrExpression();
                        }
                        input.ReadMessage(RequestBody);
                        break;
                    case 42:
                        Description = input.ReadString();
                        break;
                    case 50:
                        if (server_ == null) {
                            Server = new Server();
                        }
                        input.ReadMessage(Server);
                        break;
                    case 58:
                        // Each occurrence of tag 58 adds to the extension list, and earlier
                        // entries are kept.
                        specificationExtension_.AddEntriesFrom(ref input, _repeated_specificationExtension_codec);
                        break;
                }
            }
        }
    }
}
