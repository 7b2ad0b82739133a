using System.Collections.Concurrent;
using System.Net;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Loader;
using System.Runtime.CompilerServices;
using BRIRAREN.Libs.Protos.Accounts;
using BRIRAREN.Libs.Protos.Admissions;
using BRIRAREN.Libs.Protos.Api;
using BRIRAREN.Libs.Protos.BookKeeping;
using BRIRAREN.Libs.Protos.Users;
using Google.Protobuf;
using Grpc.Core;
using MELNOTIX.Libs.Common.Config;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using PeltaZa.BL;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc;
using Xunit;

namespace PeltaZa.Tests.BL;

/// <summary>
/// The program's host (PeltaZaServiceRegistration) and, on a loopback port, a gRPC server playing the ApiHub:
/// it records the request of each call and answers what a test put in <see cref="Replies"/>.
/// </summary>
public sealed class BlFixture : IAsyncLifetime
{
    /// <summary>
    /// Static so the fake services, created by gRPC for each call, reach them through Answer. Keys
    /// are method names from CallerMemberName.
    /// </summary>
    public static readonly ConcurrentDictionary<string, IMessage> Received = new();
    public static readonly ConcurrentDictionary<string, Metadata> Headers = new();
    public static readonly ConcurrentDictionary<string, object> Replies = new();

    /// <summary>
    /// Filled by the callbacks handed to UxWarningsManagerConnector.Init.
    /// </summary>
    public readonly List<UxResponseWarning> Warnings = [];
    public readonly List<UxResponseError> Errors = [];
    public readonly List<string> Completed = [];
    public int Unauthenticated;

    public IHost Host { get; private set; } = null!;
    private WebApplication _server = null!;

    public async Task InitializeAsync()
    {
        AssemblyLoadContext.Default.Resolving += WpfStandIn;

        var builder = WebApplication.CreateSlimBuilder();
        // Port 0 lets the system pick a free port. HTTP/2 only, because gRPC over plain HTTP needs
        // HTTP/2 from the first byte.
        builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, 0, o => o.Protocols = HttpProtocols.Http2));
        builder.Services.AddGrpc();
        _server = builder.Build();
        _server.MapGrpcService<FakeSessions>();
        _server.MapGrpcService<FakeMessages>();
        _server.MapGrpcService<FakeSettings>();
        _server.MapGrpcService<FakeSearch>();
        _server.MapGrpcService<FakeUserGroups>();
        _server.MapGrpcService<FakeUsers>();
        _server.MapGrpcService<FakeAdmission>();
        _server.MapGrpcService<FakeTurnstiles>();
        _server.MapGrpcService<FakeAccounts>();
        _server.MapGrpcService<FakeBookKeeping>();
        _server.MapGrpcService<FakeCashDesk>();
        _server.MapGrpcService<FakeWarehouse>();
        _server.MapGrpcService<FakeRent>();
        _server.MapGrpcService<FakeReports>();
        _server.MapGrpcService<FakeDiia>();
        await _server.StartAsync();

        // ApiGrpcServer and UseSsl through the setting AppConfig reads (LB_ variables win over appsettings.json).
        string address = _server.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        // The real port is known only once the server has started, so this must follow StartAsync.
        Environment.SetEnvironmentVariable("LB_ApiGrpcServer", address);
        Environment.SetEnvironmentVariable("LB_UseSsl", "false");
        // Reloaded so the settings read after this see the variables set just above.
        AppSettingsUtils.AppSettings.Reload();

        // Built only after the reload, so its services take the fake server's address.
        Host = PeltaZaServiceRegistration.HostBuilder().Build();
        // Only the title of a completed notice is kept.
        UxWarningsManagerConnector.Init(Warnings.Add, Errors.Add, (title, text) => Completed.Add(title), () => Unauthenticated++);
        JTHeaders.Initialize("session-1", "en");
    }

    /// <summary>
    /// WPF is not on Linux. AutoMapper's profile scan loads every type of PeltaZa.BL (a closure of
    /// GlobalWaiterPanelController holds a System.Windows.Visibility) and each call passes through
    /// GlobalWaiterPanelController.Activate, whose fields are a FrameworkElement and a Dispatcher. With no panel set
    /// no WPF code runs, only these types must load: stand-in assemblies declare them.
    /// </summary>
    private static Assembly WpfStandIn(AssemblyLoadContext context, AssemblyName name)
    {
        // Built against the core library, so the declared types derive from its Object and Enum.
        var builder = new PersistedAssemblyBuilder(new AssemblyName(name.Name!), typeof(object).Assembly);
        var module = builder.DefineDynamicModule(name.Name!);
        switch (name.Name)
        {
            case "PresentationCore":
                // No members: only the type has to exist for loading to succeed.
                module.DefineEnum("System.Windows.Visibility", TypeAttributes.Public, typeof(int)).CreateType();
                break;
            case "PresentationFramework":
                module.DefineType("System.Windows.FrameworkElement", TypeAttributes.Public).CreateType();
                break;
            case "WindowsBase":
                module.DefineType("System.Windows.Threading.Dispatcher", TypeAttributes.Public).CreateType();
                break;
            default:
                // Any other assembly is left to fail as it would have.
                return null;
        }
        using var image = new MemoryStream();
        builder.Save(image);
        // LoadFromStream reads from the current position, so the stream is rewound after Save.
        image.Position = 0;
        return context.LoadFromStream(image);
    }

    public async Task DisposeAsync()
    {
        Host.Dispose();
        await _server.StopAsync();
        await _server.DisposeAsync();
    }

    public T Service<T>() where T : notnull => Host.Services.GetRequiredService<T>();

    /// <summary>Records the request and hands back the reply a test set for this method (a new one otherwise).</summary>
    public static Task<TReply> Answer<TReply>(IMessage request, ServerCallContext context, [CallerMemberName] string method = "")
        where TReply : IMessage, new()
    {
        Received[method] = request;
        Headers[method] = context.RequestHeaders;
        // A reply is used once: a later call to the same method gets a new empty message. A reply
        // of the wrong type fails at the cast.
        if (Replies.TryRemove(method, out object reply))
        {
            if (reply is RpcException rpcException)
            {
                throw rpcException;
            }
            return Task.FromResult((TReply)reply);
        }
        return Task.FromResult(new TReply());
    }
}

/// <summary>
/// Tests in one collection share a single fixture and do not run in parallel, which the static
/// dictionaries require.
/// </summary>
[CollectionDefinition("BL")]
public sealed class BlCollection : ICollectionFixture<BlFixture>;
