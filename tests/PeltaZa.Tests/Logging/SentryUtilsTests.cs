/*
 * Checks that building a generic host with UseSentry registers a logger provider whose type is
 * named SentryLoggerProvider only when the SENTRY_DSN environment variable holds a DSN. The helper
 * sets the variable, builds and disposes a host, then clears the variable in finally so other
 * tests in the shared collection never see it.
 */
using MELNOTIX.Libs.Connectivity.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Xunit;

namespace PeltaZa.Tests.Logging;

// SENTRY_DSN is read by the BL host too (PeltaZaServiceRegistration.HostBuilder().UseSentry()): run in its collection.
[Collection("BL")]
public class SentryUtilsTests
{
    private static bool HasSentryProvider(string dsn)
    {
        Environment.SetEnvironmentVariable("SENTRY_DSN", dsn);
        try
        {
            using IHost host = new HostBuilder().UseSentry().Build();
            return host.Services.GetServices<ILoggerProvider>().Any(p => p.GetType().Name == "SentryLoggerProvider");
        }
        finally
        {
            Environment.SetEnvironmentVariable("SENTRY_DSN", null);
        }
    }

    [Fact]
    public void UseSentry_WithoutDsn_AddsNoSentryLogger()
    {
        Assert.False(HasSentryProvider(null));
    }

    [Fact]
    public void UseSentry_WithDsn_AddsSentryLogger()
    {
        // Loopback DSN: nothing leaves the machine.
        Assert.True(HasSentryProvider("http://key@127.0.0.1:9/1"));
    }
}
