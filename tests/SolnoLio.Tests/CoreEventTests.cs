/*
 * Drives the running program through the shared ProgramFixture and checks what it does with the
 * core's datagrams, tray clicks and network events. Each test either sends datagrams as the core
 * would, or calls a private handler directly through reflection. It then polls the tray icon, its
 * menu, the log file or the datagrams the program sends back. Every test in the "program"
 * collection works on the same program instance, so menu state, registered handlers and log lines
 * carry over from test to test. Control reads go through OnUi because the controls belong to the
 * program's UI thread.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SolnoLio.Tests
{
    /// <summary>Jobs started by the core's datagrams or the tray, on the running program.</summary>
    [Collection("program")]
    public class CoreEventTests
    {
        /// <summary>
        /// xUnit injects the one fixture shared by every class in the "program" collection, so this
        /// is the same running program in all tests.
        /// </summary>
        private readonly ProgramFixture _p;

        public CoreEventTests(ProgramFixture p)
        {
            _p = p;
        }

        [Fact]
        public void StartLogsVersionStartsClientInTestModeAndShowsConnectingTip()
        {
            // Started is the "client started" datagram the fixture waited for at startup; its
            // "test" flag follows from the "-test" argument Main was given.
            Assert.True((bool)_p.Started["test"]);
            // Captured by the fixture right after startup, before any session datagram, so it
            // still holds the connecting tip that a later BEGUN session replaces.
            Assert.Equal("Trying to connect...", _p.InitialTrayText);
            Assert.Contains("SolnoLio version 1.0.0", _p.Log);
            Assert.Contains("Main Program initialized.", _p.Log);
        }

        [Fact]
        public void UnhandledExceptionBoxNamesTheOriginalWhenTheEventLogCannotBeWritten()
        {
            // An event log folder that can't be made, as without administrator rights.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:/proc/solnolio-no-event-log");
            // The handler ends with Application.Exit; the program's windows refuse that one exit.
            FormClosingEventHandler keepOpen = (s, e) => e.Cancel = e.CloseReason == CloseReason.ApplicationExitCall;
            // Snapshot of the windows already open; only these get keepOpen, so the message box
            // the handler opens later can still be closed.
            Form[] open = _p.OnUi(() => Application.OpenForms.Cast<Form>().ToArray());
            Array.ForEach(open, f => f.FormClosing += keepOpen);
            try
            {
                // The private static handler is invoked directly with made-up event args, because
                // a real unhandled exception would end the test process.
                MethodInfo handler = ProgramFixture.ProgramType.GetMethod("CurrentDomainUnhandledException", BindingFlags.NonPublic | BindingFlags.Static);
                var crash = new UnhandledExceptionEventArgs(new InvalidOperationException("the original failure"), true);
                // Runs on a separate thread because the handler blocks while its box is shown; on
                // the test thread nothing would be left to close the box.
                var thread = new Thread(() => handler.Invoke(null, new object[] { null, crash }));
                thread.Start();

                // The box is found by its runtime type name, and its text is read from its
                // non-public msgbox_text field.
                Form box = ProgramFixture.WaitForForm<Form>(f => f.GetType().Name == "MessageBoxForm");
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                // Close is marshalled to the box's own thread; closing it lets the handler thread
                // carry on to Application.Exit, which keepOpen cancels.
                box.Invoke(new Action(box.Close));
                // Fails if the handler thread is still blocked 10 seconds after its box was
                // closed.
                Assert.True(thread.Join(10000));
                Assert.Contains("the original failure", text);
            }
            finally
            {
                // Undone in finally so that later tests, and the fixture's Dispose (which relies
                // on Application.Exit), can close the windows again.
                Array.ForEach(open, f => f.FormClosing -= keepOpen);
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            }
        }

        [Fact]
        public void SessionBegunMakesTrayIconActive()
        {
            // A BEGUN session datagram turns the tray from its connecting state into its active
            // state.
            _p.Send(new JObject { ["kind"] = "session", ["state"] = "BEGUN", ["session"] = "s1" });

            // Polled, because the program handles the datagram asynchronously on its own receive
            // path.
            ProgramFixture.WaitUntil(() => _p.OnUi(() => _p.TrayIcon.Text) == "Bramevo App");
            Assert.Same(Properties.Resources.bramevo_active.GetType(), _p.OnUi(() => _p.TrayIcon.Icon).GetType());
        }

        [Fact]
        public void LeftClickOnTrayIconOpensMenuWithoutDebugItems()
        {
            ContextMenuStrip menu = _p.OnUi(() => _p.TrayIcon.ContextMenuStrip);
            // The tray click handler is called directly with a left-button click instead of a real
            // mouse event.
            _p.OnUi(() => _p.Controller.onClickTrayIcon(_p.TrayIcon, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

            ProgramFixture.WaitUntil(() => _p.OnUi(() => menu.Visible));
            // Only items that are Available and not separators count, so the hidden debug and
            // clear-logs entries must be absent from the expected list.
            string[] shown = _p.OnUi(() => menu.Items.Cast<ToolStripItem>().Where(i => i.Available && !(i is ToolStripSeparator)).Select(i => i.Text).ToArray());
            // Closed before the assertion so that a failure does not leave the menu open for later
            // tests.
            _p.OnUi(() => menu.Close());
            Assert.Equal(new[] { "Version 1.0.0", "Check for update", "Quit Bramevo App" }, shown);
        }

        [Fact]
        public void DebugAndClearLogsItemsPublishTheirCommands()
        {
            ContextMenuStrip menu = _p.OnUi(() => _p.TrayIcon.ContextMenuStrip);
            var debugItem = (ToolStripMenuItem)_p.OnUi(() => menu.Items["DEBUG_MODE_MENU"]);
            // The prior check state is kept because the shared program may already have toggled
            // it; the test only requires the click to flip it.
            bool wasChecked = _p.OnUi(() => debugItem.Checked);

            _p.OnUi(() => debugItem.PerformClick());
            // Blocks for up to 15 seconds until a publish DEBUG_MODE command datagram arrives;
            // other datagrams are dropped meanwhile.
            _p.ReceiveCommand("publish", "DEBUG_MODE");
            Assert.NotEqual(wasChecked, _p.OnUi(() => debugItem.Checked));

            _p.OnUi(() => menu.Items["CLEAR_LOGS_MENU"].PerformClick());
            _p.ReceiveCommand("publish", "CLEAR_LOGS");
        }

        [Fact]
        public void AutoDeliveryEntriesAreShownShortenedAndHidden()
        {
            // The name has 55 characters: 8 for the prefix, 40 x's and 7 for the suffix, so it is
            // long enough to be shortened.
            string longName = "Ünïcødé-" + new string('x', 40) + "-日本.mov";
            // Map keys are entry indexes; "0" and "1" add two menu entries.
            _p.SendCommand("request", "GUI_UPDATE_AUTO_DELIVERY", new JObject { ["0"] = "short.txt", ["1"] = longName });

            ContextMenuStrip menu = _p.OnUi(() => _p.TrayIcon.ContextMenuStrip);
            // Twelve items with two entries; the hide at the end brings the menu back to 10, one
            // item per entry.
            ProgramFixture.WaitUntil(() => _p.OnUi(() => menu.Items.Count) == 12);
            Assert.Equal("short.txt", _p.OnUi(() => menu.Items[3].Text));
            // Shortening keeps the first 10 characters, then "...", then the last 30, so the
            // 55-character name shows as 43 characters, and the full name stays in the tooltip.
            Assert.Equal(longName.Substring(0, 10) + "..." + longName.Substring(longName.Length - 30), _p.OnUi(() => menu.Items[4].Text));
            Assert.Equal(longName, _p.OnUi(() => menu.Items[4].ToolTipText));
            // Entries are shown for information only and cannot be clicked.
            Assert.False(_p.OnUi(() => menu.Items[4].Enabled));

            // Progress texts replace entries by index; "7" has no entry, so the program logs a
            // failure for it instead of changing anything.
            _p.SendCommand("request", "GUI_UPDATE_AUTO_DELIVERY_PROGRESS", new JObject { ["0"] = "short.txt 50%", ["7"] = "out of range" });
            ProgramFixture.WaitUntil(() => _p.OnUi(() => menu.Items[3].Text) == "short.txt 50%");
            ProgramFixture.WaitUntil(() => _p.Log.Contains("failed to update App menu entry with key: \"7\""));

            _p.SendCommand("request", "GUI_HIDE_AUTO_DELIVERY");
            ProgramFixture.WaitUntil(() => _p.OnUi(() => menu.Items.Count) == 10);
        }

        [Fact]
        public void NetworkChangesArePublished()
        {
            // The network handlers are private, so they are called through reflection with a null
            // sender, as the runtime would call them.
            MethodInfo addressChanged = typeof(MainController).GetMethod("handleNetworkAddressChanged", BindingFlags.NonPublic | BindingFlags.Instance);
            addressChanged.Invoke(_p.Controller, new object[] { null, EventArgs.Empty });
            _p.ReceiveCommand("publish", "NETWORK_IP_CHANGED");

            // NetworkAvailabilityEventArgs has no public constructor; its non-public bool
            // constructor builds an "unavailable" event.
            var lost = (NetworkAvailabilityEventArgs)typeof(NetworkAvailabilityEventArgs)
                .GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool) }, null).Invoke(new object[] { false });
            typeof(MainController).GetMethod("handleNetworkConnectivityChange", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_p.Controller, new object[] { null, lost });
            JObject published = _p.ReceiveCommand("publish", "NETWORK_CONNECTIVITY_CHANGED");
            // Availability is published as the string "false" under network_connectivity_key, not
            // as a JSON boolean.
            Assert.Equal("false", (string)published["map"]["network_connectivity_key"]);
        }

        [Fact]
        public void ConnectionAndPromptStatusAreLoggedAndUnknownValuesAreErrors()
        {
            // Two known statuses are sent, each followed by an unknown numeric one, which is
            // logged as an error.
            _p.Send(new JObject { ["kind"] = "apiConnection", ["status"] = "RECONNECTED" });
            _p.Send(new JObject { ["kind"] = "apiConnection", ["status"] = "9" });
            _p.Send(new JObject { ["kind"] = "injectDialog", ["status"] = "NONE_DETECTED" });
            _p.Send(new JObject { ["kind"] = "injectDialog", ["status"] = "5" });

            // Waits for the last datagram's log line before asserting the others.
            ProgramFixture.WaitUntil(() => _p.Log.Contains("[ERROR] [ApiEventInterpreter] fireInjectDialogStatusEvent: received unhandled InjectionDialogStatus = 5"));
            Assert.Contains("[INFO] [ApiEventInterpreter] fireApiEventHandler: successfully reconnected to ProcessController", _p.Log);
            Assert.Contains("[ERROR] [ApiEventInterpreter] fireApiEventHandler: received unhandled ApiConnectionStatus = 9", _p.Log);
            Assert.Contains("[INFO] [ApiEventInterpreter] No injection dialog detected", _p.Log);
        }

        [Fact]
        public void SystemStatusRaisesTheMatchingFirerEvent()
        {
            string raised = null;
            // Handlers are added to the shared interpreter and stay registered after the test;
            // paused is registered but never sent here.
            SystemStatusInterpreter interp = _p.Handlers._sysStatusInterp;
            interp.registerForStatusPaused((s, e) => raised = "paused");
            interp.registerForStatusResumed((s, e) => raised = "resumed");
            interp.registerForStatusShutDown((s, e) => raised = "shut_down");

            _p.Send(new JObject { ["kind"] = "status", ["status"] = "resumed" });
            ProgramFixture.WaitUntil(() => raised == "resumed");
            _p.Send(new JObject { ["kind"] = "status", ["status"] = "shut_down" });
            ProgramFixture.WaitUntil(() => raised == "shut_down");
        }

        [Fact]
        public void CommandResponseReachesItsCallbackOnceById()
        {
            int calls = 0;
            string status = null;
            // The message makes its own id, and the request datagram must carry that same id for
            // the response to find the callback.
            var request = new UserCommandMessage(UserCommandType.GUI_CHECK_FOR_UPDATE);
            _p.Handlers._notifier.sendRequest(request, msg => { calls++; status = msg.getStatus(); });
            string id = (string)_p.ReceiveCommand("request", "GUI_CHECK_FOR_UPDATE")["id"];
            Assert.Equal(request.getId(), id);

            // Two responses with the same id: only the first may reach the callback.
            _p.SendCommand("response", "GUI_CHECK_FOR_UPDATE", status: "first", id: id);
            _p.SendCommand("response", "GUI_CHECK_FOR_UPDATE", status: "second", id: id);
            ProgramFixture.WaitUntil(() => status == "first");
            // Gives the second response time to arrive and be dropped before the call count is
            // checked.
            System.Threading.Thread.Sleep(500);
            Assert.Equal(1, calls);
        }
    }
}
