/*
 * Checks the generated protobuf descriptors in the assembly holding CommonReflection. Every file
 * in WrittenFromCallers must be present, and every message's generated class must report the same
 * descriptor instance. For the first message of each listed file, an instance filled with simple
 * values must survive a serialize and parse round trip.
 */
using BRIRAREN.Libs.Protos.Common.Protos;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Xunit;

namespace PeltaZa.Tests.Protos;

public class ProtoDescriptorTests
{
    // The files written from the callers under 007_ProtosGrpc/proto.
    private static readonly string[] WrittenFromCallers =
    [
        "common.proto", "common_enums.proto", "warehouse.proto", "rent.proto", "user_group_base.proto",
        "user_group.proto", "branch.proto", "branch_service.proto", "person.proto", "notification.proto",
        "diia.proto", "diia_service.proto", "turnstile.proto", "turnstile_service.proto", "search.proto",
        "ux_messages.proto", "api_hub_enums.proto", "admin_common.proto", "news.proto", "faq.proto",
        "faq_service.proto", "report_service.proto", "user_service.proto", "api_hub_service.proto",
    ];

    /// <summary>
    /// Picks each type whose name ends in Reflection and has a static Descriptor property of type
    /// FileDescriptor, then keys the descriptors by file name. ToDictionary throws if two types
    /// report the same file name.
    /// </summary>
    private static Dictionary<string, FileDescriptor> LoadAll() =>
        typeof(CommonReflection).Assembly.GetTypes()
            .Where(t => t.Name.EndsWith("Reflection") && t.GetProperty("Descriptor")?.PropertyType == typeof(FileDescriptor))
            .Select(t => (FileDescriptor)t.GetProperty("Descriptor")!.GetValue(null)!)
            .ToDictionary(f => f.Name);

    [Fact]
    public void EveryFileDescriptorLoadsWithItsImportsAndEachMessageClassSitsAtItsIndex()
    {
        var files = LoadAll();

        Assert.All(WrittenFromCallers, f => Assert.True(files.ContainsKey(f), f));
        foreach (var message in files.Values.SelectMany(f => f.MessageTypes))
        {
            // Assert.Same compares references, so a class bound to the wrong message index fails
            // even when the two descriptors look alike.
            Assert.Same(message, ((IMessage)Activator.CreateInstance(message.ClrType)!).Descriptor);
        }
    }

    [Fact]
    public void AMessageOfEachFileWrittenFromCallersParsesBack()
    {
        var files = LoadAll();

        foreach (var message in WrittenFromCallers.SelectMany(f => files[f].MessageTypes.Take(1)))
        {
            var sent = (IMessage)Activator.CreateInstance(message.ClrType)!;
            foreach (var field in message.Fields.InFieldNumberOrder().Where(f => !f.IsRepeated))
            {
                // Only int32, string and bool fields get a value. For example, int32 field number
                // 3 gets 3 and a string field gets its own name; other types and repeated fields
                // keep their defaults.
                object value = field.FieldType switch
                {
                    FieldType.Int32 => field.FieldNumber,
                    FieldType.String => field.Name,
                    FieldType.Bool => true,
                    _ => null,
                };
                if (value != null) field.Accessor.SetValue(sent, value);
            }

            var received = message.Parser.ParseFrom(sent.ToByteArray());

            // Generated messages compare by field values, so any field lost in serialization fails
            // the test.
            Assert.Equal(sent, received);
        }
    }
}
