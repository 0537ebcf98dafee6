/*
 * Starts the EUpisiApi executable under mono on a free loopback port and shares that one process
 * with every test in the "Api" collection. It then sets the static server, path and credentials on
 * APIRoutesAndStuff so the code under test calls that process, and Dispose kills it. The assembly
 * attribute turns off parallel test runs because the tests share this static configuration and the
 * process's data.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eUpisi.Tests
{
    /// <summary>
    /// Starts the API stand-in (stubs/EUpisiApi) from its data file on a free loopback port and
    /// points APIRoutesAndStuff at it, as the program does.
    /// </summary>
    public class ApiFixture : IDisposable
    {
        public readonly string Adresa;
        private readonly Process api;

        public ApiFixture()
        {
            Adresa = "http://127.0.0.1:" + SlobodanPort();
            string exe = Path.Combine(Path.GetDirectoryName(typeof(ApiFixture).Assembly.Location), "EUpisiApi.exe");
            api = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Adresa) { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the process writes its first line, so no request is sent before it has
            // started.
            api.StandardOutput.ReadLine();
            APIRoutesAndStuff.Server = Adresa;
            APIRoutesAndStuff.Path = "eupisi";
            APIRoutesAndStuff.APIUsername = "eupisi-api";
            APIRoutesAndStuff.APIPass = "api-lozinka";
        }

        /// <summary>
        /// Binding port 0 lets the OS choose a free loopback port. The port is read back and then
        /// released for the caller to use.
        /// </summary>
        public static int SlobodanPort()
        {
            var slusatelj = new TcpListener(IPAddress.Loopback, 0);
            slusatelj.Start();
            int port = ((IPEndPoint)slusatelj.LocalEndpoint).Port;
            slusatelj.Stop();
            return port;
        }

        public void Dispose()
        {
            api.Kill();
            api.WaitForExit();
        }
    }

    [CollectionDefinition("Api")]
    public class ApiKolekcija : ICollectionFixture<ApiFixture>
    {
    }
}
