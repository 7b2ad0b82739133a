using AutoMapper;
using Google.Protobuf.WellKnownTypes;

namespace PeltaZa.BL.Converters;

/// <summary>
/// AutoMapper profile for mapping between Protobuf primitive types (like Timestamp)
/// and C# primitive types (like DateTime, TimeOnly, DateOnly).
/// </summary>
public class PrimitivesMapperProfile : Profile
{
    #region Public constructors

    public PrimitivesMapperProfile()
    {
        // Protobuf Timestamp <-> DateTime
        CreateMap<Timestamp, DateTime>()
            .ConvertUsing(src => src.ToDateTime().ToLocalTime());

        // Timestamp.FromDateTime accepts only Utc-kind values, so convert first. ToUniversalTime
        // treats an Unspecified value as local.
        CreateMap<DateTime, Timestamp>()
            .ConvertUsing(src => Timestamp.FromDateTime(src.ToUniversalTime()));

        // Nullable Protobuf Timestamp <-> Nullable DateTime
        CreateMap<Timestamp, DateTime?>()
            .ConvertUsing(src => src == null ? null : src.ToDateTime().ToLocalTime());

        CreateMap<DateTime?, Timestamp>()
            .ConvertUsing(src => src.HasValue ? Timestamp.FromDateTime(src.Value.ToUniversalTime()) : null);

        // Protobuf Timestamp <-> DateOnly
        CreateMap<Timestamp, DateOnly>()
            .ConvertUsing(src => DateOnly.FromDateTime(src.ToDateTime()));

        // Midnight is labelled UTC without shifting, and the reverse map reads the UTC date, so
        // the date survives a round trip.
        CreateMap<DateOnly, Timestamp>()
            .ConvertUsing(src => Timestamp.FromDateTime(DateTime.SpecifyKind(src.ToDateTime(TimeOnly.MinValue), DateTimeKind.Utc)));

        // Protobuf Timestamp <-> TimeOnly
        CreateMap<Timestamp, TimeOnly>()
            .ConvertUsing(src => TimeOnly.FromDateTime(src.ToDateTime()));

        // The time of day rides on 1970-01-01 UTC. For example, 08:30 becomes
        // 1970-01-01T08:30:00Z.
        CreateMap<TimeOnly, Timestamp>()
            .ConvertUsing(src => Timestamp.FromDateTime(DateTime.SpecifyKind(new DateTime(1970, 1, 1).Add(src.ToTimeSpan()), DateTimeKind.Utc)));
    }

    #endregion
}
