/*
 * Shared helpers for the tests: fresh temporary directories, a free loopback port, connection
 * details for a local CRM server, and a runner that starts the built program under mono and
 * captures what it prints.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using WelveLio.Common.ApplicationObjects;
using WelveLio.StandIns;

namespace WelveLio.Tests
{
    internal static class TestSupport
    {
        /// <summary>
        /// The tests that connect set the process-wide ServicePointManager.SecurityProtocol: they run one after another.
        /// </summary>
        public const string ConnectionCollection = "Connections";

        /// <summary>
        /// RunApi starts WelveLio.Api.exe from this folder.
        /// </summary>
        public static string TestDirectory => AppDomain.CurrentDomain.BaseDirectory;

        public static string NewTempDirectory()
        {
            // The GUID in N format, 32 hex digits with no hyphens, keeps each folder distinct.
            string directory = Path.Combine(Path.GetTempPath(), "welvelio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            return directory;
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick an unused port, which is read from the bound endpoint
            // before Stop releases it for the caller.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The connection to the CRM stand-in's organization "sample" as its user alice.
        /// </summary>
        public static ConnectionInfo Connection(CrmServer server, string password = "secret") => new ConnectionInfo
        {
            OrganizationURL = "http://127.0.0.1:" + server.Port + "/sample",
            UserName = "alice",
            Password = password,
            ConnectionProtocol = SecurityProtocolType.Tls12
        };

        /// <summary>
        /// Runs the program as a user does: mono WelveLio.Api.exe args; returns its exit code and output.
        /// </summary>
        public static (int ExitCode, string Output) RunApi(string arguments, string httpProxy = null)
        {
            var start = new ProcessStartInfo("mono", "WelveLio.Api.exe " + arguments)
            {
                WorkingDirectory = TestDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true
            };
            // The inherited http_proxy is removed, so the program sees a proxy only when a test
            // passes one.
            start.EnvironmentVariables.Remove("http_proxy");
            if (httpProxy != null)
                start.EnvironmentVariables["http_proxy"] = httpProxy;
            using (var process = Process.Start(start))
            {
                // Closing standard input gives the program end of input at once, so a read from it
                // cannot wait.
                process.StandardInput.Close();
                // Standard error is drained in the background while standard output is read, so
                // neither pipe fills up and stalls the program.
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                // 120000 ms is two minutes; a program still running then is killed.
                if (!process.WaitForExit(120000))
                    process.Kill();
                // The output is standard output followed by standard error.
                return (process.ExitCode, output + error.Result);
            }
        }
    }
}
