using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;

namespace Shared.Tests.WeatherPage
{
    /// <summary>
    /// Starts stubs/WeatherServer on a free loopback port and points the app at it.
    /// </summary>
    public sealed class WeatherServerFixture : IDisposable
    {
        readonly Process server;
        public readonly string Address;

        public WeatherServerFixture()
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Shared.slnx")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            var project = Path.Combine(root, "stubs", "WeatherServer");
#if DEBUG
            var dll = Path.Combine(project, "bin", "Debug", "net10.0", "WeatherServer.dll");
#else
            var dll = Path.Combine(project, "bin", "Release", "net10.0", "WeatherServer.dll");
#endif
            var arguments = File.Exists(dll) ? $"\"{dll}\" --port {port}" : $"run --project \"{project}\" -- --port {port}";
            server = Process.Start(new ProcessStartInfo("dotnet", arguments) { RedirectStandardOutput = true });
            Address = $"http://127.0.0.1:{port}/";
            Environment.SetEnvironmentVariable("WEATHER_SERVICE_URL", Address);
            using var client = new HttpClient();
            for (var tries = 0; ; tries++)
                try
                {
                    client.GetAsync(Address).Wait();
                    break;
                }
                catch (AggregateException) when (tries < 600)
                {
                    Thread.Sleep(100);
                }
        }

        public void Dispose()
        {
            server.Kill(true);
            server.Dispose();
        }
    }
}
