/*
 * Defines two protobuf messages for sales chart data and how each is turned into bytes and back.
 * SalesChartSeries holds a key, a name, a double total, an int count and a list of SalesChartPoint
 * messages. SalesChartResponse nests a list of those series, an optional summary series, two
 * optional Timestamps, a time zone, a bucket enum, an event id, and lists of warnings and errors.
 * Writing goes through CalculateSize and InternalWriteTo, and reading goes through Parser and
 * InternalMergeFrom. Both paths use the same tag numbers. Tags that neither switch recognizes are
 * kept in _unknownFields and written back out after the known fields, so a round trip does not
 * drop them.
 */
namespace BRIRAREN.Libs.Protos.Reports;

/// <summary>
/// The debugger shows the JSON text from ToString, and nq stops it from adding extra quotes around
/// that text.
/// </summary>
[System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed class SalesChartSeries : Google.Protobuf.IMessage<SalesChartSeries>, System.IEquatable<SalesChartSeries>, Google.Protobuf.IDeepCloneable<SalesChartSeries>, Google.Protobuf.IBufferMessage
{
    /// <summary>
    /// The parser builds an empty instance with this factory and then merges the incoming bytes
    /// into it through InternalMergeFrom.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<SalesChartSeries> _parser =
        new Google.Protobuf.MessageParser<SalesChartSeries>(() => new SalesChartSeries());

    /// <summary>
    /// Tag 42 is field 5 times 8 plus wire type 2 (length-delimited). Each point is written and
    /// read as its own tagged, length-prefixed entry.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<SalesChartPoint> _repeated_points_codec =
        Google.Protobuf.FieldCodec.ForMessage(42, SalesChartPoint.Parser);

    /// <summary>
    /// Stays null until a tag that is not in the InternalMergeFrom switch turns up. Equals,
    /// GetHashCode, CalculateSize and InternalWriteTo all include it, so unknown data survives
    /// copying and re-serialization.
    /// </summary>
    private Google.Protobuf.UnknownFieldSet _unknownFields;

    /// <summary>
    /// Each wire tag is this number times 8 plus the wire type, so the case labels and WriteRawTag
    /// values below must stay in step with these constants.
    /// </summary>
    public const int KeyFieldNumber = 1;
    public const int NameFieldNumber = 2;
    public const int TotalAmountFieldNumber = 3;
    public const int TotalCountFieldNumber = 4;
    public const int PointsFieldNumber = 5;

    /// <summary>
    /// Strings start empty rather than null, and the setters reject null, so the Length checks
    /// below never see a null.
    /// </summary>
    private string key_ = "";
    private string name_ = "";
    /// <summary>
    /// Scalars have no separate presence flag. A value of zero counts as unset, is never written,
    /// and reads back the same as an absent field.
    /// </summary>
    private double totalAmount_;
    private int totalCount_;
    private readonly Google.Protobuf.Collections.RepeatedField<SalesChartPoint> points_ =
        new Google.Protobuf.Collections.RepeatedField<SalesChartPoint>();

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static Google.Protobuf.MessageParser<SalesChartSeries> Parser => _parser;

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor => ReportReflection.Descriptor.MessageTypes[8];

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor => Descriptor;

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SalesChartSeries()
    {
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SalesChartSeries(SalesChartSeries other) : this()
    {
        // Strings are immutable, so sharing them is enough. The repeated field and unknown fields
        // are cloned so that later edits to the copy leave the source unchanged.
        key_ = other.key_;
        name_ = other.name_;
        totalAmount_ = other.totalAmount_;
        totalCount_ = other.totalCount_;
        points_ = other.points_.Clone();
        _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SalesChartSeries Clone() => new SalesChartSeries(this);

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Key
    {
        get => key_;
        // CheckNotNull throws ArgumentNullException for null. Use an empty string to mean unset.
        set => key_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string Name
    {
        get => name_;
        set => name_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double TotalAmount
    {
        get => totalAmount_;
        set => totalAmount_ = value;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int TotalCount
    {
        get => totalCount_;
        set => totalCount_ = value;
    }

    /// <summary>
    /// There is no setter, because the list instance is fixed. Callers change its contents with
    /// Add, Clear and similar calls.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Google.Protobuf.Collections.RepeatedField<SalesChartPoint> Points => points_;

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as SalesChartSeries);

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SalesChartSeries other)
    {
        // Null is never equal, and a reference to the same instance is equal without comparing any
        // fields.
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        if (Key != other.Key) return false;
        if (Name != other.Name) return false;
        // The bitwise comparer treats two NaNs with identical bits as equal and tells 0.0 from
        // -0.0. This keeps Equals reflexive and in step with GetHashCode.
        if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(TotalAmount, other.TotalAmount)) return false;
        if (TotalCount != other.TotalCount) return false;
        if (!points_.Equals(other.points_)) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        // Only non-default scalars are mixed in. Two equal messages have the same defaults, so
        // skipping those fields still gives them equal hashes.
        int hash = 1;
        if (Key.Length != 0) hash ^= Key.GetHashCode();
        if (Name.Length != 0) hash ^= Name.GetHashCode();
        if (TotalAmount != 0D) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(TotalAmount);
        if (TotalCount != 0) hash ^= TotalCount.GetHashCode();
        hash ^= points_.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() => Google.Protobuf.JsonFormatter.ToDiagnosticString(this);

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
        // WriteRawMessage calls back into InternalWriteTo through IBufferMessage, so the field
        // layout lives in one place only.
        output.WriteRawMessage(this);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
    {
        // Fields go out in field-number order, and each one is written only when non-default. Tag
        // 10 is field 1 with wire type 2, a length-prefixed string.
        if (Key.Length != 0)
        {
            output.WriteRawTag(10);
            output.WriteString(Key);
        }
        if (Name.Length != 0)
        {
            output.WriteRawTag(18);
            output.WriteString(Name);
        }
        if (TotalAmount != 0D)
        {
            // Tag 25 is field 3 with wire type 1, a fixed 8-byte little-endian double.
            output.WriteRawTag(25);
            output.WriteDouble(TotalAmount);
        }
        if (TotalCount != 0)
        {
            // Tag 32 is field 4 with wire type 0, a varint. A negative count is sign-extended and
            // always takes 10 bytes.
            output.WriteRawTag(32);
            output.WriteInt32(TotalCount);
        }
        // Writes one tag-42 entry per point. An empty list writes nothing.
        points_.WriteTo(ref output, _repeated_points_codec);
        if (_unknownFields != null)
        {
            // Unknown fields are emitted last, after every known field.
            _unknownFields.WriteTo(ref output);
        }
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        // This must match InternalWriteTo byte for byte, because callers size buffers from it. For
        // Key "ab", the size is 1 tag byte plus 1 length byte plus 2 bytes of text, which is 4.
        int size = 0;
        if (Key.Length != 0) size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Key);
        if (Name.Length != 0) size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Name);
        // One tag byte plus an 8-byte fixed double, 9 bytes in all, whatever the value.
        if (TotalAmount != 0D) size += 1 + 8;
        // For TotalCount 300, the varint takes 2 bytes, so this adds 3. For -1 it adds 11.
        if (TotalCount != 0) size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TotalCount);
        size += points_.CalculateSize(_repeated_points_codec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SalesChartSeries other)
    {
        // Merging from null does nothing.
        if (other == null) return;
        // Only non-default values overwrite. A merge can therefore never clear a field back to
        // empty or zero.
        if (other.Key.Length != 0) Key = other.Key;
        if (other.Name.Length != 0) Name = other.Name;
        if (other.TotalAmount != 0D) TotalAmount = other.TotalAmount;
        if (other.TotalCount != 0) TotalCount = other.TotalCount;
        // Points from other are appended after the existing ones and do not replace them.
        points_.Add(other.points_);
        // Unknown fields from both sides are combined into one set.
        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
    {
        uint tag;
        // ReadTag returns 0 at the end of the input, which ends the loop normally.
        while ((tag = input.ReadTag()) != 0)
        {
            // Wire type 4 marks the end of a group. Returning here hands control back to the
            // enclosing parser.
            if ((tag & 7) == 4) return;
            switch (tag)
            {
                // If a scalar tag appears more than once, each later value overwrites the earlier
                // one, so the last one wins.
                case 10:
                    Key = input.ReadString();
                    break;
                case 18:
                    Name = input.ReadString();
                    break;
                case 25:
                    TotalAmount = input.ReadDouble();
                    break;
                case 32:
                    TotalCount = input.ReadInt32();
                    break;
                case 42:
                    // Each tag-42 occurrence adds points, so points split across several
                    // occurrences build up in order.
                    points_.AddEntriesFrom(ref input, _repeated_points_codec);
                    break;
                default:
                    // An unrecognized tag is read along with its payload and stored, which keeps
                    // the stream in sync for the next tag.
                    _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}

[System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
public sealed class SalesChartResponse : Google.Protobuf.IMessage<SalesChartResponse>, System.IEquatable<SalesChartResponse>, Google.Protobuf.IDeepCloneable<SalesChartResponse>, Google.Protobuf.IBufferMessage
{
    private static readonly Google.Protobuf.MessageParser<SalesChartResponse> _parser =
        new Google.Protobuf.MessageParser<SalesChartResponse>(() => new SalesChartResponse());

    /// <summary>
    /// Tag 10 is field 1 with wire type 2. Each series is written and read as its own
    /// length-prefixed SalesChartSeries.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<SalesChartSeries> _repeated_series_codec =
        Google.Protobuf.FieldCodec.ForMessage(10, SalesChartSeries.Parser);


    /// <summary>
    /// Tag 810 is 101 times 8 plus 2. Being at least 128, it takes two varint bytes, and the codec
    /// accounts for that in sizes.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> _repeated_warnings_codec
        = Google.Protobuf.FieldCodec.ForMessage(810, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning.Parser);

    /// <summary>
    /// Tag 818 is 102 times 8 plus 2, the length-delimited entries of the errors list.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> _repeated_errors_codec
        = Google.Protobuf.FieldCodec.ForMessage(818, global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError.Parser);

    /// <summary>
    /// Holds tags that are not in the InternalMergeFrom switch. It is cloned, compared, hashed,
    /// sized and re-emitted the same way as in SalesChartSeries.
    /// </summary>
    private Google.Protobuf.UnknownFieldSet _unknownFields;

    /// <summary>
    /// These numbers decide the tags below: wire tag equals number times 8 plus wire type.
    /// </summary>
    public const int SeriesFieldNumber = 1;
    public const int SummaryFieldNumber = 2;
    public const int PeriodStartFieldNumber = 3;
    public const int TimeZoneFieldNumber = 4;
    public const int BucketFieldNumber = 5;
    public const int AsOfEventIdFieldNumber = 6;
    public const int ServerTimeUtcFieldNumber = 7;
    public const int WarningsFieldNumber = 101;
    public const int ErrorsFieldNumber = 102;

    private readonly Google.Protobuf.Collections.RepeatedField<SalesChartSeries> series_ =
        new Google.Protobuf.Collections.RepeatedField<SalesChartSeries>();
    /// <summary>
    /// Message-typed fields do have presence. Null means absent, while a non-null empty instance is
    /// still written as a zero-length field.
    /// </summary>
    private SalesChartSeries summary_;
    private Google.Protobuf.WellKnownTypes.Timestamp periodStart_;
    private string timeZone_ = "";
    /// <summary>
    /// The zero value of the enum is treated as unset and is not written.
    /// </summary>
    private EnumSalesChartBucket bucket_;
    private long asOfEventId_;
    private Google.Protobuf.WellKnownTypes.Timestamp serverTimeUtc_;
    private readonly Google.Protobuf.Collections.RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> warnings_ =
        new Google.Protobuf.Collections.RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning>();
    private readonly Google.Protobuf.Collections.RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> errors_ =
        new Google.Protobuf.Collections.RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError>();

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static Google.Protobuf.MessageParser<SalesChartResponse> Parser => _parser;

    /// <summary>
    /// The descriptor is taken by position 9 in the ReportReflection file descriptor.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor => ReportReflection.Descriptor.MessageTypes[9];

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor => Descriptor;

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SalesChartResponse()
    {
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SalesChartResponse(SalesChartResponse other) : this()
    {
        // Repeated fields and non-null sub-messages are cloned, and a null sub-message stays null.
        // The copy shares no mutable state with the source.
        series_ = other.series_.Clone();
        summary_ = other.summary_ != null ? other.summary_.Clone() : null;
        periodStart_ = other.periodStart_ != null ? other.periodStart_.Clone() : null;
        timeZone_ = other.timeZone_;
        bucket_ = other.bucket_;
        asOfEventId_ = other.asOfEventId_;
        serverTimeUtc_ = other.serverTimeUtc_ != null ? other.serverTimeUtc_.Clone() : null;
        warnings_ = other.warnings_.Clone();
        errors_ = other.errors_.Clone();
        _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SalesChartResponse Clone() => new SalesChartResponse(this);

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Google.Protobuf.Collections.RepeatedField<SalesChartSeries> Series => series_;

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public SalesChartSeries Summary
    {
        get => summary_;
        // Accepts null, which clears the summary so it is no longer serialized.
        set => summary_ = value;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Google.Protobuf.WellKnownTypes.Timestamp PeriodStart
    {
        get => periodStart_;
        set => periodStart_ = value;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string TimeZone
    {
        get => timeZone_;
        // CheckNotNull throws ArgumentNullException for null. An empty string means unset.
        set => timeZone_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public EnumSalesChartBucket Bucket
    {
        get => bucket_;
        set => bucket_ = value;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long AsOfEventId
    {
        get => asOfEventId_;
        set => asOfEventId_ = value;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Google.Protobuf.WellKnownTypes.Timestamp ServerTimeUtc
    {
        get => serverTimeUtc_;
        set => serverTimeUtc_ = value;
    }

    /// <summary>
    /// There is no setter. Warnings are changed through the returned list.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Google.Protobuf.Collections.RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseWarning> Warnings => warnings_;

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Google.Protobuf.Collections.RepeatedField<global::BRIRAREN.Libs.Protos.Common.Protos.ResponseError> Errors => errors_;

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as SalesChartResponse);

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(SalesChartResponse other)
    {
        if (ReferenceEquals(other, null)) return false;
        if (ReferenceEquals(other, this)) return true;
        if (!series_.Equals(other.series_)) return false;
        // The static object.Equals counts two nulls as equal. Otherwise it calls the sub-message's
        // own Equals, which compares field by field.
        if (!Equals(Summary, other.Summary)) return false;
        if (!Equals(PeriodStart, other.PeriodStart)) return false;
        if (TimeZone != other.TimeZone) return false;
        if (Bucket != other.Bucket) return false;
        if (AsOfEventId != other.AsOfEventId) return false;
        if (!Equals(ServerTimeUtc, other.ServerTimeUtc)) return false;
        if (!warnings_.Equals(other.warnings_)) return false;
        if (!errors_.Equals(other.errors_)) return false;
        return Equals(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        // The repeated fields are always mixed in, and a sub-message only when it is non-null,
        // which matches the null-aware comparisons in Equals.
        hash ^= series_.GetHashCode();
        if (summary_ != null) hash ^= Summary.GetHashCode();
        if (periodStart_ != null) hash ^= PeriodStart.GetHashCode();
        if (TimeZone.Length != 0) hash ^= TimeZone.GetHashCode();
        // default(EnumSalesChartBucket) is the zero value, the same value that is skipped on the
        // wire.
        if (Bucket != default(EnumSalesChartBucket)) hash ^= Bucket.GetHashCode();
        if (AsOfEventId != 0L) hash ^= AsOfEventId.GetHashCode();
        if (serverTimeUtc_ != null) hash ^= ServerTimeUtc.GetHashCode();
        hash ^= warnings_.GetHashCode();
        hash ^= errors_.GetHashCode();
        if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
        return hash;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() => Google.Protobuf.JsonFormatter.ToDiagnosticString(this);

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
    {
        // Series come first, as consecutive tag-10 entries in list order.
        series_.WriteTo(ref output, _repeated_series_codec);
        if (summary_ != null)
        {
            // Tag 18 is field 2 with wire type 2. WriteMessage puts the summary's size before its
            // body.
            output.WriteRawTag(18);
            output.WriteMessage(Summary);
        }
        if (periodStart_ != null)
        {
            // Tag 26 is field 3 with wire type 2, a length-prefixed Timestamp.
            output.WriteRawTag(26);
            output.WriteMessage(PeriodStart);
        }
        if (TimeZone.Length != 0)
        {
            output.WriteRawTag(34);
            output.WriteString(TimeZone);
        }
        if (Bucket != default(EnumSalesChartBucket))
        {
            output.WriteRawTag(40);
            // Tag 40 is field 5 with wire type 0. The enum's integer value is written as a varint.
            output.WriteEnum((int)Bucket);
        }
        if (AsOfEventId != 0L)
        {
            output.WriteRawTag(48);
            // Tag 48 is field 6 with wire type 0. A negative id takes 10 varint bytes.
            output.WriteInt64(AsOfEventId);
        }
        if (serverTimeUtc_ != null)
        {
            // Tag 58 is field 7 with wire type 2, a length-prefixed Timestamp.
            output.WriteRawTag(58);
            output.WriteMessage(ServerTimeUtc);
        }
        // Warnings and then errors follow the numbered scalar fields, keeping the field-number
        // order 101 and then 102.
        warnings_.WriteTo(ref output, _repeated_warnings_codec);
        errors_.WriteTo(ref output, _repeated_errors_codec);
        if (_unknownFields != null)
        {
            _unknownFields.WriteTo(ref output);
        }
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        size += series_.CalculateSize(_repeated_series_codec);
        // ComputeMessageSize counts the length prefix plus the body. A present but empty summary
        // adds 2 bytes: one for the tag and one for a zero length.
        if (summary_ != null) size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Summary);
        if (periodStart_ != null) size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(PeriodStart);
        if (TimeZone.Length != 0) size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(TimeZone);
        // ComputeEnumSize sizes the enum's integer value like an int32 varint.
        if (Bucket != default(EnumSalesChartBucket)) size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int)Bucket);
        if (AsOfEventId != 0L) size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AsOfEventId);
        if (serverTimeUtc_ != null) size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(ServerTimeUtc);
        size += warnings_.CalculateSize(_repeated_warnings_codec);
        size += errors_.CalculateSize(_repeated_errors_codec);
        if (_unknownFields != null) size += _unknownFields.CalculateSize();
        return size;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(SalesChartResponse other)
    {
        if (other == null) return;
        series_.Add(other.series_);
        // A sub-message is merged field by field, not replaced. An empty target is created first
        // so that values from other are combined into it.
        if (other.summary_ != null)
        {
            if (summary_ == null) Summary = new SalesChartSeries();
            Summary.MergeFrom(other.Summary);
        }
        if (other.periodStart_ != null)
        {
            if (periodStart_ == null) PeriodStart = new Google.Protobuf.WellKnownTypes.Timestamp();
            PeriodStart.MergeFrom(other.PeriodStart);
        }
        // Only non-default scalars overwrite, so merging cannot reset TimeZone, Bucket or
        // AsOfEventId to their defaults.
        if (other.TimeZone.Length != 0) TimeZone = other.TimeZone;
        if (other.Bucket != default(EnumSalesChartBucket)) Bucket = other.Bucket;
        if (other.AsOfEventId != 0L) AsOfEventId = other.AsOfEventId;
        if (other.serverTimeUtc_ != null)
        {
            if (serverTimeUtc_ == null) ServerTimeUtc = new Google.Protobuf.WellKnownTypes.Timestamp();
            ServerTimeUtc.MergeFrom(other.ServerTimeUtc);
        }
        // Warnings and errors from other are appended after the existing entries.
        warnings_.Add(other.warnings_);
        errors_.Add(other.errors_);
        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            if ((tag & 7) == 4) return;
            switch (tag)
            {
                case 10:
                    series_.AddEntriesFrom(ref input, _repeated_series_codec);
                    break;
                case 18:
                    // Another tag 18 merges into the existing summary instead of replacing it, so
                    // split occurrences combine.
                    if (summary_ == null) Summary = new SalesChartSeries();
                    input.ReadMessage(Summary);
                    break;
                case 26:
                    if (periodStart_ == null) PeriodStart = new Google.Protobuf.WellKnownTypes.Timestamp();
                    input.ReadMessage(PeriodStart);
                    break;
                case 34:
                    TimeZone = input.ReadString();
                    break;
                case 40:
                    // ReadEnum returns an int. The cast keeps numbers that have no named member,
                    // so they are still written back out.
                    Bucket = (EnumSalesChartBucket)input.ReadEnum();
                    break;
                case 48:
                    AsOfEventId = input.ReadInt64();
                    break;
                case 58:
                    if (serverTimeUtc_ == null) ServerTimeUtc = new Google.Protobuf.WellKnownTypes.Timestamp();
                    input.ReadMessage(ServerTimeUtc);
                    break;
                case 810:
                    // Each tag-810 occurrence appends one warning.
                    warnings_.AddEntriesFrom(ref input, _repeated_warnings_codec);
                    break;
                case 818:
                    // Each tag-818 occurrence appends one error.
                    errors_.AddEntriesFrom(ref input, _repeated_errors_codec);
                    break;
                default:
                    // Unrecognized tags are read and stored so that parsing can go on with the
                    // next field.
                    _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}
