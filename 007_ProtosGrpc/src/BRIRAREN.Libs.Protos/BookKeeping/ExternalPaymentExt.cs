using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;

namespace BRIRAREN.Libs.Protos.BookKeeping;

[DebuggerDisplay("{ToString(),nq}")]
public sealed class ExternalPayment : IMessage<ExternalPayment>, IMessage, IEquatable<ExternalPayment>, IDeepCloneable<ExternalPayment>, IBufferMessage
{
    private static readonly MessageParser<ExternalPayment> _parser = new MessageParser<ExternalPayment>(() => new ExternalPayment());

    private static readonly FieldCodec<ExternalPaymentCartItem> _repeated_externalPaymentCartItems_codec = FieldCodec.ForMessage(82u, ExternalPaymentCartItem.Parser);

    private UnknownFieldSet _unknownFields;

    public const int ExternalPaymentIdFieldNumber = 1;
    private int externalPaymentId_;

    public const int AccountIdFieldNumber = 2;
    private int accountId_;

    public const int AmountFieldNumber = 3;
    private double amount_;

    public const int BalanceAmountFieldNumber = 4;
    private double balanceAmount_;

    public const int BonusAmountFieldNumber = 5;
    private double bonusAmount_;

    public const int PaymentProviderFieldNumber = 6;
    private global::BRIRAREN.Libs.BookKeeping.EnumPaymentProvider paymentProvider_;

    public const int PaymentStatusFieldNumber = 7;
    private global::BRIRAREN.Libs.BookKeeping.EnumPaymentStatus paymentStatus_;

    public const int InitiationTimeFieldNumber = 8;
    private Timestamp initiationTime_;

    public const int ExecutionTimeFieldNumber = 9;
    private Timestamp executionTime_;

    public const int ExternalPaymentCartItemsFieldNumber = 10;
    private readonly RepeatedField<ExternalPaymentCartItem> externalPaymentCartItems_ = new RepeatedField<ExternalPaymentCartItem>();

    public const int FiscalizationStatusFieldNumber = 11;
    private global::BRIRAREN.Libs.BookKeeping.EnumFiscalizationStatus fiscalizationStatus_;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageParser<ExternalPayment> Parser => _parser;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => CashDeskReflection.Descriptor.MessageTypes[15];

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public ExternalPayment()
    {
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public ExternalPayment(ExternalPayment other) : this()
    {
        externalPaymentId_ = other.externalPaymentId_;
        accountId_ = other.accountId_;
        amount_ = other.amount_;
        balanceAmount_ = other.balanceAmount_;
        bonusAmount_ = other.bonusAmount_;
        paymentProvider_ = other.paymentProvider_;
        paymentStatus_ = other.paymentStatus_;
        initiationTime_ = other.initiationTime_ != null ? other.initiationTime_.Clone() : null;
        executionTime_ = other.executionTime_ != null ? other.executionTime_.Clone() : null;
        externalPaymentCartItems_ = other.externalPaymentCartItems_.Clone();
        fiscalizationStatus_ = other.fiscalizationStatus_;
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public ExternalPayment Clone() => new ExternalPayment(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int ExternalPaymentId
    {
        get => externalPaymentId_;
        set => externalPaymentId_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int AccountId
    {
        get => accountId_;
        set => accountId_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public double Amount
    {
        get => amount_;
        set => amount_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public double BalanceAmount
    {
        get => balanceAmount_;
        set => balanceAmount_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public double BonusAmount
    {
        get => bonusAmount_;
        set => bonusAmount_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public global::BRIRAREN.Libs.BookKeeping.EnumPaymentProvider PaymentProvider
    {
        get => paymentProvider_;
        set => paymentProvider_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public global::BRIRAREN.Libs.BookKeeping.EnumPaymentStatus PaymentStatus
    {
        get => paymentStatus_;
        set => paymentStatus_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public Timestamp InitiationTime
    {
        get => initiationTime_;
        set => initiationTime_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public Timestamp ExecutionTime
    {
        get => executionTime_;
        set => executionTime_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public RepeatedField<ExternalPaymentCartItem> ExternalPaymentCartItems => externalPaymentCartItems_;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public global::BRIRAREN.Libs.BookKeeping.EnumFiscalizationStatus FiscalizationStatus
    {
        get => fiscalizationStatus_;
        set => fiscalizationStatus_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as ExternalPayment);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Equals(ExternalPayment other)
    {
        if (ReferenceEquals(other, null))
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        if (ExternalPaymentId != other.ExternalPaymentId) return false;
        if (AccountId != other.AccountId) return false;
        if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Amount, other.Amount)) return false;
        if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BalanceAmount, other.BalanceAmount)) return false;
        if (!ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(BonusAmount, other.BonusAmount)) return false;
        if (PaymentProvider != other.PaymentProvider) return false;
        if (PaymentStatus != other.PaymentStatus) return false;
        if (!object.Equals(InitiationTime, other.InitiationTime)) return false;
        if (!object.Equals(ExecutionTime, other.ExecutionTime)) return false;
        if (!externalPaymentCartItems_.Equals(other.externalPaymentCartItems_)) return false;
        if (FiscalizationStatus != other.FiscalizationStatus) return false;
        return object.Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        if (ExternalPaymentId != 0) hash ^= ExternalPaymentId.GetHashCode();
        if (AccountId != 0) hash ^= AccountId.GetHashCode();
        if (Amount != 0D) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Amount);
        if (BalanceAmount != 0D) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BalanceAmount);
        if (BonusAmount != 0D) hash ^= ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(BonusAmount);
        if (PaymentProvider != default) hash ^= PaymentProvider.GetHashCode();
        if (PaymentStatus != default) hash ^= PaymentStatus.GetHashCode();
        if (initiationTime_ != null) hash ^= InitiationTime.GetHashCode();
        if (executionTime_ != null) hash ^= ExecutionTime.GetHashCode();
        hash ^= externalPaymentCartItems_.GetHashCode();
        if (FiscalizationStatus != default) hash ^= FiscalizationStatus.GetHashCode();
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
        if (ExternalPaymentId != 0)
        {
            output.WriteRawTag(8);
            output.WriteInt32(ExternalPaymentId);
        }
        if (AccountId != 0)
        {
            output.WriteRawTag(16);
            output.WriteInt32(AccountId);
        }
        if (Amount != 0D)
        {
            output.WriteRawTag(25);
            output.WriteDouble(Amount);
        }
        if (BalanceAmount != 0D)
        {
            output.WriteRawTag(33);
            output.WriteDouble(BalanceAmount);
        }
        if (BonusAmount != 0D)
        {
            output.WriteRawTag(41);
            output.WriteDouble(BonusAmount);
        }
        if (PaymentProvider != default)
        {
            output.WriteRawTag(48);
            output.WriteEnum((int)PaymentProvider);
        }
        if (PaymentStatus != default)
        {
            output.WriteRawTag(56);
            output.WriteEnum((int)PaymentStatus);
        }
        if (initiationTime_ != null)
        {
            output.WriteRawTag(66);
            output.WriteMessage(InitiationTime);
        }
        if (executionTime_ != null)
        {
            output.WriteRawTag(74);
            output.WriteMessage(ExecutionTime);
        }
        externalPaymentCartItems_.WriteTo(ref output, _repeated_externalPaymentCartItems_codec);
        if (FiscalizationStatus != default)
        {
            output.WriteRawTag(88);
            output.WriteEnum((int)FiscalizationStatus);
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
        if (ExternalPaymentId != 0)
        {
            size += 1 + CodedOutputStream.ComputeInt32Size(ExternalPaymentId);
        }
        if (AccountId != 0)
        {
            size += 1 + CodedOutputStream.ComputeInt32Size(AccountId);
        }
        if (Amount != 0D)
        {
            size += 1 + 8;
        }
        if (BalanceAmount != 0D)
        {
            size += 1 + 8;
        }
        if (BonusAmount != 0D)
        {
            size += 1 + 8;
        }
        if (PaymentProvider != default)
        {
            size += 1 + CodedOutputStream.ComputeEnumSize((int)PaymentProvider);
        }
        if (PaymentStatus != default)
        {
            size += 1 + CodedOutputStream.ComputeEnumSize((int)PaymentStatus);
        }
        if (initiationTime_ != null)
        {
            size += 1 + CodedOutputStream.ComputeMessageSize(InitiationTime);
        }
        if (executionTime_ != null)
        {
            size += 1 + CodedOutputStream.ComputeMessageSize(ExecutionTime);
        }
        size += externalPaymentCartItems_.CalculateSize(_repeated_externalPaymentCartItems_codec);
        if (FiscalizationStatus != default)
        {
            size += 1 + CodedOutputStream.ComputeEnumSize((int)FiscalizationStatus);
        }
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(ExternalPayment other)
    {
        if (other == null)
        {
            return;
        }
        if (other.ExternalPaymentId != 0)
        {
            ExternalPaymentId = other.ExternalPaymentId;
        }
        if (other.AccountId != 0)
        {
            AccountId = other.AccountId;
        }
        if (other.Amount != 0D)
        {
            Amount = other.Amount;
        }
        if (other.BalanceAmount != 0D)
        {
            BalanceAmount = other.BalanceAmount;
        }
        if (other.BonusAmount != 0D)
        {
            BonusAmount = other.BonusAmount;
        }
        if (other.PaymentProvider != default)
        {
            PaymentProvider = other.PaymentProvider;
        }
        if (other.PaymentStatus != default)
        {
            PaymentStatus = other.PaymentStatus;
        }
        if (other.initiationTime_ != null)
        {
            if (initiationTime_ == null)
            {
                InitiationTime = new Timestamp();
            }
            InitiationTime.MergeFrom(other.InitiationTime);
        }
        if (other.executionTime_ != null)
        {
            if (executionTime_ == null)
            {
                ExecutionTime = new Timestamp();
            }
            ExecutionTime.MergeFrom(other.ExecutionTime);
        }
        externalPaymentCartItems_.Add((IEnumerable<ExternalPaymentCartItem>)other.externalPaymentCartItems_);
        if (other.FiscalizationStatus != default)
        {
            FiscalizationStatus = other.FiscalizationStatus;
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
                case 8:
                    ExternalPaymentId = input.ReadInt32();
                    break;
                case 16:
                    AccountId = input.ReadInt32();
                    break;
                case 25:
                    Amount = input.ReadDouble();
                    break;
                case 33:
                    BalanceAmount = input.ReadDouble();
                    break;
                case 41:
                    BonusAmount = input.ReadDouble();
                    break;
                case 48:
                    PaymentProvider = (global::BRIRAREN.Libs.BookKeeping.EnumPaymentProvider)input.ReadEnum();
                    break;
                case 56:
                    PaymentStatus = (global::BRIRAREN.Libs.BookKeeping.EnumPaymentStatus)input.ReadEnum();
                    break;
                case 66:
                    if (initiationTime_ == null)
                    {
                        InitiationTime = new Timestamp();
                    }
                    input.ReadMessage(InitiationTime);
                    break;
                case 74:
                    if (executionTime_ == null)
                    {
                        ExecutionTime = new Timestamp();
                    }
                    input.ReadMessage(ExecutionTime);
                    break;
                case 82:
                    externalPaymentCartItems_.AddEntriesFrom(ref input, _repeated_externalPaymentCartItems_codec);
                    break;
                case 88:
                    FiscalizationStatus = (global::BRIRAREN.Libs.BookKeeping.EnumFiscalizationStatus)input.ReadEnum();
                    break;
            }
        }
    }
}
