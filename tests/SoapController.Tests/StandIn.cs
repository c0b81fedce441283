using System;
using System.Net;
using System.Net.Sockets;
using DeviceStandIn;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using SELLELOR.Data.DeviceInfoData.ValueObject;
using Xunit;

// The stand-in binds fixed HTTPS ports and port 9090: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SoapController.Tests
{
    /// <summary>The device stand-in, started in-process for one test.</summary>
    public sealed class StandIn : IDisposable
    {
        private readonly WebApplication app;

        private StandIn(DeviceOptions options)
        {
            Options = options;
            // Blocking until the host has started keeps the first controller call from racing the
            // startup.
            app = DeviceHost.StartAsync(options).GetAwaiter().GetResult();
        }

        /// <summary>
        /// For a host built elsewhere, such as the faulting device.
        /// </summary>
        private StandIn(WebApplication app, DeviceOptions options)
        {
            Options = options;
            this.app = app;
        }

        /// <summary>
        /// The same object the host was started with; tests change fields after start and the
        /// device follows.
        /// </summary>
        public DeviceOptions Options { get; private set; }

        public int Port { get { return Options.Port; } }

        /// <summary>Starts a stand-in on a free HTTP port without HTTPS, unless configure sets them.</summary>
        public static StandIn Start(Action<DeviceOptions> configure = null)
        {
            DeviceOptions options = new DeviceOptions { Password = "secret", HttpsPorts = new System.Collections.Generic.List<int>() };
            // The port is picked before configure runs so a test can override it, as with 9090.
            options.Port = FreePort();
            configure?.Invoke(options);
            return new StandIn(options);
        }

        /// <summary>A device that answers every call with a SOAP fault that carries no subcode, on a free HTTP port.</summary>
        public static StandIn StartFaultingWithoutSubcode()
        {
            // Only the port is set: every call faults regardless of credentials.
            DeviceOptions options = new DeviceOptions { Port = FreePort() };
            WebApplicationBuilder builder = WebApplication.CreateBuilder();
            // Keeps host logging out of the test output.
            builder.Logging.ClearProviders();
            // Matches the IP address that Device puts into the settings.
            builder.WebHost.UseUrls("http://127.0.0.1:" + options.Port);
            WebApplication app = builder.Build();
            app.Run(context =>
            {
                // A SOAP 1.2 fault goes with status 500; the body has Code and Reason but no
                // Subcode.
                context.Response.StatusCode = 500;
                context.Response.ContentType = "application/soap+xml; charset=utf-8";
                return context.Response.WriteAsync("<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\"><s:Body><s:Fault>"
                    + "<s:Code><s:Value>s:Receiver</s:Value></s:Code><s:Reason><s:Text xml:lang=\"en\">Internal error</s:Text></s:Reason>"
                    + "</s:Fault></s:Body></s:Envelope>");
            });
            app.StartAsync().GetAwaiter().GetResult();
            return new StandIn(app, options);
        }

        /// <summary>Settings for a controller that talks to this stand-in over HTTP.</summary>
        public DeviceSettingsValue Device(DeviceSettingsValue.AUTHENTICATION_TYPE authtype, string password = null)
        {
            DeviceSettingsValue device = new DeviceSettingsValue();
            device.IPAddress = "127.0.0.1";
            device.CommunicationMethod = DeviceSettingsValue.COMMUNICATION_METHOD.HTTP;
            device.CommunicationData.authtype = authtype;
            device.CommunicationData.strUserName = Options.UserName;
            device.CommunicationData.strPassword = password ?? Options.Password;
            return device;
        }

        /// <summary>A service of the running stand-in, such as its SeDevice.</summary>
        public T Service<T>()
        {
            // GetService gives null for a type the host did not register.
            return (T)app.Services.GetService(typeof(T));
        }

        public void Dispose()
        {
            // Stopping before disposing frees the port for the next test.
            app.StopAsync().GetAwaiter().GetResult();
            app.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port, released again once its number is read.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
