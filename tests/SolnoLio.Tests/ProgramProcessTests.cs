/*
 * Starts SolnoLio.exe under mono as a separate process and plays the core's side over loopback
 * UDP, checking that three kinds of datagram each make the program exit. The constructor passes
 * the log folder and both ports to the program through environment variables, then waits until the
 * program reports itself as a client. Send writes JSON datagrams to the program's port, and
 * Receive reads from the test's own socket, skipping datagrams of other kinds. Dispose kills a
 * program that is still running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SolnoLio.Tests
{
    /// <summary>Jobs that end the program, each on SolnoLio.exe started as its users start it.</summary>
    public class ProgramProcessTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives each test its own log folder, so one test's log never
        /// mixes into another's.
        /// </summary>
        private readonly string _logDir = Path.Combine(Path.GetTempPath(), "solnolio-process-" + Guid.NewGuid());
        /// <summary>
        /// Port 0 lets the system choose a free port; the chosen port is read back from
        /// LocalEndPoint when the program is started.
        /// </summary>
        private readonly UdpClient _core = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly IPEndPoint _gui = new IPEndPoint(IPAddress.Loopback, ProgramFixture.FreePort());
        private readonly Process _program;

        public ProgramProcessTests()
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SolnoLio.exe") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["SOLNOLIO_LOG_DIR"] = _logDir;
            start.EnvironmentVariables["SOLNOLIO_GUI_PORT"] = _gui.Port.ToString();
            start.EnvironmentVariables["SOLNOLIO_CORE_PORT"] = ((IPEndPoint)_core.Client.LocalEndPoint).Port.ToString();
            _program = Process.Start(start);
            // Blocks until the program's first client datagram arrives, and requires its test
            // field to be false.
            Assert.False((bool)Receive("client")["test"]);
        }

        private JObject Receive(string kind)
        {
            // After 30000 ms with no datagram, Receive throws instead of hanging, so a silent
            // program fails the test.
            _core.Client.ReceiveTimeout = 30000;
            while (true)
            {
                IPEndPoint from = null;
                JObject d = JObject.Parse(Encoding.UTF8.GetString(_core.Receive(ref from)));
                if ((string)d["kind"] == kind)
                    return d;
            }
        }

        private void Send(JObject datagram)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(datagram.ToString());
            _core.Send(bytes, bytes.Length, _gui);
        }

        private void AssertEndsAndStopsClient()
        {
            Assert.True(_program.WaitForExit(30000));
            // This is read after the exit, which works because the stopped datagram waits in the
            // socket's buffer.
            Assert.Equal("stopped", (string)Receive("client")["state"]);
        }

        [Fact]
        public void SessionEndedEndsTheProgram()
        {
            Send(new JObject { ["kind"] = "session", ["state"] = "ENDED", ["session"] = "s1" });
            AssertEndsAndStopsClient();
        }

        [Fact]
        public void MaintenanceShutdownAnsweredOkEndsTheProgram()
        {
            Send(new JObject { ["kind"] = "command", ["op"] = "request", ["id"] = "q1", ["type"] = "MAINTENANCE_SHUTDOWN", ["status"] = "ok" });
            AssertEndsAndStopsClient();
        }

        [Fact]
        public void QuitWithOtherStatusLogsTheErrorTextAndEnds()
        {
            Send(new JObject { ["kind"] = "command", ["op"] = "request", ["id"] = "q2", ["type"] = "MAINTENANCE_SHUTDOWN", ["status"] = "shutting_down",
                ["map"] = new JObject { ["error_quitting_app_key"] = "The core is shutting down." } });
            AssertEndsAndStopsClient();
            Assert.Contains("[ERROR] [MainController] The core is shutting down.", File.ReadAllText(Path.Combine(_logDir, "SolnoLio.log")));
        }

        public void Dispose()
        {
            // Only reached with a live process when a test failed before the program exited.
            if (!_program.HasExited)
                _program.Kill();
            _core.Close();
        }
    }
}
