using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace BRIRAREN.Libs.Protos.BookKeeping;

[DebuggerDisplay("{ToString(),nq}")]
public sealed class CashDeskReceiptAttachedActionData : IMessage<CashDeskReceiptAttachedActionData>, IMessage, IEquatable<CashDeskReceiptAttachedActionData>, IDeepCloneable<CashDeskReceiptAttachedActionData>, IBufferMessage
{
    private static readonly MessageParser<CashDeskReceiptAttachedActionData> _parser = new MessageParser<CashDeskReceiptAttachedActionData>(() => new CashDeskReceiptAttachedActionData());

    private UnknownFieldSet _unknownFields;

    public const int IdentifierFieldNumber = 1;
    private string identifier_ = "";

    public const int EmployeeIdFieldNumber = 2;
    private int employeeId_;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageParser<CashDeskReceiptAttachedActionData> Parser => _parser;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => CashDeskReflection.Descriptor.MessageTypes[16];

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public CashDeskReceiptAttachedActionData()
    {
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public CashDeskReceiptAttachedActionData(CashDeskReceiptAttachedActionData other) : this()
    {
        identifier_ = other.identifier_;
        employeeId_ = other.employeeId_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public CashDeskReceiptAttachedActionData Clone() => new CashDeskReceiptAttachedActionData(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public string Identifier
    {
        get => identifier_;
        set => identifier_ = ProtoPreconditions.CheckNotNull(value, "value");
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int EmployeeId
    {
        get => employeeId_;
        set => employeeId_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as CashDeskReceiptAttachedActionData);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Equals(CashDeskReceiptAttachedActionData other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        if (Identifier != other.Identifier) return false;
        if (EmployeeId != other.EmployeeId) return false;
        return object.Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        if (Identifier.Length != 0) hash ^= Identifier.GetHashCode();
        if (EmployeeId != 0) hash ^= EmployeeId.GetHashCode();
        if (_unknownFields != null)
        {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (Identifier.Length != 0)
        {
            output.WriteRawTag(10);
            output.WriteString(Identifier);
        }
        if (EmployeeId != 0)
        {
            output.WriteRawTag(16);
            output.WriteInt32(EmployeeId);
        }
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        if (Identifier.Length != 0)
        {
            size += 1 + CodedOutputStream.ComputeStringSize(Identifier);
        }
        if (EmployeeId != 0)
        {
            size += 1 + CodedOutputStream.ComputeInt32Size(EmployeeId);
        }
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(CashDeskReceiptAttachedActionData other)
    {
        if (other == null)
        {
            return;
        }
        if (other.Identifier.Length != 0)
        {
            Identifier = other.Identifier;
        }
        if (other.EmployeeId != 0)
        {
            EmployeeId = other.EmployeeId;
        }
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            if ((tag & 7) == 4)
            {
                return;
            }
            switch (tag)
            {
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                case 10:
                    Identifier = input.ReadString();
                    break;
                case 16:
                    EmployeeId = input.ReadInt32();
                    break;
            }
        }
    }
}
