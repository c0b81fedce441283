// A stand-in for the multifunction device (not the device's own code): starts it from the command line.
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;

namespace DeviceStandIn
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            DeviceOptions options = DeviceOptions.Parse(args);
            WebApplication app = await DeviceHost.StartAsync(options);
            Console.WriteLine("Device stand-in on 127.0.0.1:" + options.Port + " (HTTPS " + string.Join(",", options.HttpsPorts) + "), authentication " + options.Auth);
            await app.WaitForShutdownAsync();
        }
    }
}
