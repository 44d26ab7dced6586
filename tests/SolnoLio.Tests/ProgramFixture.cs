/*
 * Starts the program once per test collection and plays its core over loopback UDP. The
 * constructor binds the core's socket, picks a port for the program and passes both ports and a
 * fresh log folder through environment variables. It then runs Main with "-test" on a background
 * STA thread and blocks until the program reports that its client has started. Tests send
 * datagrams with Send, SendCommand and SendApi, and read replies with Receive and its filters,
 * which drop anything that does not match. Program state is reached through reflection, and
 * control work is marshalled with Invoke; Dispose asks the UI thread to exit and closes the
 * socket.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolnoLio.Tests
{
    /// <summary>
    /// Runs Program.Main ("-test") on its own UI thread, as the program starts, and plays the core
    /// side of the link: it sends datagrams to the program and reads the ones the program sends.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        /// <summary>
        /// A new folder per fixture, so the Log property reads only this run's log file.
        /// </summary>
        public readonly string LogDir = Path.Combine(Path.GetTempPath(), "solnolio-tests-" + Guid.NewGuid());
        public readonly JObject Started;
        public readonly string InitialTrayText;
        /// <summary>
        /// The core's end of the link; it receives every datagram the program sends.
        /// </summary>
        private readonly UdpClient _core;
        /// <summary>
        /// The address the program listens on, and so where each Send goes.
        /// </summary>
        private readonly IPEndPoint _gui;
        private readonly Thread _ui;

        public ProgramFixture()
        {
            Directory.CreateDirectory(LogDir);
            _core = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            _gui = new IPEndPoint(IPAddress.Loopback, FreePort());
            // Set before the UI thread starts, so Main finds them from its first moment.
            Environment.SetEnvironmentVariable("SOLNOLIO_LOG_DIR", LogDir);
            Environment.SetEnvironmentVariable("SOLNOLIO_GUI_PORT", _gui.Port.ToString());
            Environment.SetEnvironmentVariable("SOLNOLIO_CORE_PORT", ((IPEndPoint)_core.Client.LocalEndPoint).Port.ToString());

            MethodInfo main = ProgramType.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // Main is non-public and is invoked by reflection; the thread is a background thread,
            // so a hung UI thread cannot keep the test process alive.
            _ui = new Thread(() => main.Invoke(null, new object[] { new[] { "-test" } })) { IsBackground = true };
            // WinForms needs a single-threaded apartment on the thread that runs the message loop.
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.Start();

            // Blocks the fixture's construction until startup is reported, so no test runs against
            // a program that is still starting.
            Started = Receive(d => (string)d["kind"] == "client" && (string)d["state"] == "started");
            InitialTrayText = OnUi(() => TrayIcon.Text);
        }

        public static Type ProgramType => typeof(MainController).Assembly.GetType("SolnoLio.Program");

        public static int FreePort()
        {
            // Binding to port 0 lets the system choose a free port, which is read and then
            // released for the program to bind.
            var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            int port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
            listener.Close();
            return port;
        }

        /// <summary>
        /// Read from Program's private static field on each access, so it always gives the
        /// program's current controller.
        /// </summary>
        public MainController Controller => (MainController)ProgramType.GetField("mainCtrler", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        public NotifyIcon TrayIcon => Field<NotifyIcon>(Controller, "_trayIcon");

        public EventHandlerContainer Handlers => Field<EventHandlerContainer>(Controller, "_allEvtHandlers");

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public T OnUi<T>(Func<T> f)
        {
            // Invoke runs the function on the controller's thread and blocks until it returns; the
            // boxed result is cast back to T.
            return (T)Controller.Invoke(f);
        }

        public void OnUi(Action a)
        {
            Controller.Invoke(a);
        }

        public void Send(JObject datagram)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(datagram.ToString());
            _core.Send(bytes, bytes.Length, _gui);
        }

        public void SendCommand(string op, string type, JObject map = null, string status = "", string payload = "", string id = null)
        {
            // Each command gets a fresh GUID id unless one is given, so responses can be matched
            // to it; a missing map is sent as an empty object.
            Send(new JObject { ["kind"] = "command", ["op"] = op, ["id"] = id ?? Guid.NewGuid().ToString(), ["type"] = type,
                ["status"] = status, ["payload"] = payload, ["map"] = map ?? new JObject() });
        }

        public void SendApi(string context, string originator, string content = "")
        {
            // messageid is derived from the originator, so "files-web" sends "m-files-web"; every
            // api datagram uses session "s1".
            Send(new JObject { ["kind"] = "api", ["originator"] = originator, ["messageid"] = "m-" + originator,
                ["type"] = "type_request", ["context"] = context, ["content"] = content, ["session"] = "s1" });
        }

        /// <summary>Skips other datagrams until one matches; fails after the timeout.</summary>
        public JObject Receive(Func<JObject, bool> match, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                // The socket timeout is set to the time left, at least 1 ms, because a timeout of
                // 0 would wait forever.
                _core.Client.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.Now).TotalMilliseconds);
                IPEndPoint from = null;
                try
                {
                    // Every datagram is expected to be JSON; any that does not match is dropped
                    // and the loop waits again.
                    JObject d = JObject.Parse(Encoding.UTF8.GetString(_core.Receive(ref from)));
                    if (match(d))
                        return d;
                }
                catch (SocketException)
                {
                    // A receive timeout raises SocketException, which ends the wait and leads to
                    // the TimeoutException below.
                    break;
                }
            }
            throw new TimeoutException("no matching datagram from the program");
        }

        public JObject ReceiveCommand(string op, string type) => Receive(d => (string)d["kind"] == "command" && (string)d["op"] == op && (string)d["type"] == type);

        public JObject ReceiveApi(string originator) => Receive(d => (string)d["kind"] == "api" && (string)d["originator"] == originator);

        public static void WaitUntil(Func<bool> condition, int timeoutMs = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            // The condition is checked first and then every 50 ms; the wait throws only after the
            // deadline has passed with the condition still false.
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met");
                Thread.Sleep(50);
            }
        }

        /// <summary>Waits for an open window of type T, on whatever thread it runs.</summary>
        public static T WaitForForm<T>(Func<T, bool> match = null) where T : Form
        {
            T found = null;
            WaitUntil(() =>
            {
                try
                {
                    // Only visible forms count, so a window that was closed but is still listed
                    // does not match.
                    found = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                }
                catch (InvalidOperationException)
                {
                    // The collection changed while it was read.
                }
                return found != null;
            });
            return found;
        }

        /// <summary>All texts shown by a window and its controls.</summary>
        public static string Texts(Control control)
        {
            // Recurses through all child controls, each read on the control's own thread, joining
            // their texts with newlines.
            return (string)control.Invoke(new Func<string>(() => control.Text + "\n" + string.Join("\n", control.Controls.Cast<Control>().Select(Texts))));
        }

        /// <summary>Answers a dialog with its first button (accept) or its second (cancel).</summary>
        public static void Answer(Form dialog, bool accept)
        {
            // The click runs on the dialog's own thread, which may differ from the program's main
            // UI thread.
            dialog.Invoke(new Action(() => (accept ? dialog.AcceptButton : dialog.CancelButton).PerformClick()));
        }

        /// <summary>Waits until a picker's window is on screen.</summary>
        public static Form WaitForPicker()
        {
            // A picker is recognised as a form whose owner is exactly of type Form, not of any
            // subclass.
            return WaitForForm<Form>(f => f.Owner != null && f.Owner.GetType() == typeof(Form));
        }

        /// <summary>Closes the open picker through the program and waits until it is gone.</summary>
        public static void ClosePicker()
        {
            // Mono's file view makes thumbnails on a thread of its own just after the picker opens;
            // a close in that moment deadlocks inside Mono, so the picker is given a person's pace.
            Thread.Sleep(1000);
            // Closed through the program's single FileSelectDialog, so that the program sends its
            // own cancel answer.
            FileSelectDialog.getInstance().closeDialog();
            // Done only when the program reports the picker closed and no picker-owned form is
            // left open.
            WaitUntil(() => !FileSelectDialog.getInstance().isOpen() && !Application.OpenForms.OfType<Form>().Any(f => f.Owner != null && f.Owner.GetType() == typeof(Form)));
        }

        /// <summary>Selects the named folder in the open folder picker and answers OK.</summary>
        public static void ChooseFolder(string nodeText)
        {
            Form picker = WaitForPicker();
            picker.Invoke(new Action(() =>
            {
                TreeView tree = picker.Controls.OfType<TreeView>().First();
                // Only the second level of the tree is searched, the children of each root node.
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == nodeText);
                // Pressing OK answers the picker with the selected folder.
                picker.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }));
        }

        public string Log
        {
            get
            {
                // ReadWrite sharing lets the log be read while the program still has it open for
                // writing.
                using (var stream = new FileStream(Path.Combine(LogDir, "SolnoLio.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public void Dispose()
        {
            try
            {
                // BeginInvoke avoids blocking on the UI thread; Application.Exit ends Main's
                // message loop, and the join waits up to 10 seconds.
                Controller.BeginInvoke(new Action(Application.Exit));
                _ui.Join(10000);
            }
            catch (Exception)
            {
            }
            // Closed even when the exit failed, because errors above are ignored.
            _core.Close();
        }
    }

    /// <summary>
    /// Makes xUnit build one ProgramFixture for every class marked [Collection("program")]; with
    /// parallel runs disabled, the tests take turns on it.
    /// </summary>
    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
