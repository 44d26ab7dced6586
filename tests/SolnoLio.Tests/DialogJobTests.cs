/*
 * Tests the jobs that open a window, answering each window as a person would. A request or api
 * datagram is sent, and the test waits for the matching window on whatever thread shows it. It
 * then presses that window's accept or cancel button and reads the response or api datagram the
 * program sends back. Answers are matched by the request id or the originator, so each test uses
 * its own originators and ids. Pickers are driven through ProgramFixture's ChooseFolder and
 * ClosePicker. The notification bubble and its click and drop handlers are private and are reached
 * through reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SolnoLio.Tests
{
    /// <summary>Jobs that show a window, answered by the test as a person would.</summary>
    [Collection("program")]
    public class DialogJobTests
    {
        private readonly ProgramFixture _p;

        public DialogJobTests(ProgramFixture p)
        {
            _p = p;
        }

        /// <summary>
        /// Menu items are looked up by their Name on the UI thread.
        /// </summary>
        private ToolStripItem MenuItem(string name) => _p.OnUi(() => _p.TrayIcon.ContextMenuStrip.Items[name]);

        /// <summary>
        /// Read through two private fields, the controller's _apiGuiController and then its
        /// _bubble, fresh on each use.
        /// </summary>
        private NotificationBubble Bubble => ProgramFixture.Field<NotificationBubble>(ProgramFixture.Field<ApiGuiController>(_p.Controller, "_apiGuiController"), "_bubble");

        /// <summary>
        /// An api datagram carries its payload as a JSON string in "content", so that string is
        /// parsed a second time.
        /// </summary>
        private static JObject Content(JObject api) => JObject.Parse((string)api["content"]);

        [Fact]
        public void QuitFromMenuAnsweredWithErrorShowsTransfersInProgress()
        {
            _p.OnUi(() => MenuItem("QUIT_MENU").PerformClick());
            // The menu click sends a QUIT request to the core; its id is reused for the answer.
            JObject quit = _p.ReceiveCommand("request", "QUIT");
            // The core answers QUIT with status "error", which makes the program show the
            // transfers-in-progress box.
            _p.SendCommand("response", "QUIT", status: "error", id: (string)quit["id"]);

            UserMessageBox box = ProgramFixture.WaitForForm<UserMessageBox>(f => ProgramFixture.Texts(f).Contains("You have Bramevo App transfers in progress."));
            ProgramFixture.Answer(box, true);
            ProgramFixture.WaitUntil(() => !box.Visible);
        }

        [Fact]
        public void CheckForUpdateShowsTheAnswerAndTracksTheMenuItem()
        {
            ToolStripItem item = MenuItem("CHECK_FOR_UPDATE");
            _p.OnUi(() => item.PerformClick());
            // While a check runs, the item shows a busy text and is disabled, so it cannot be
            // clicked twice.
            Assert.Equal("Checking for update...", _p.OnUi(() => item.Text));
            Assert.False(_p.OnUi(() => item.Enabled));

            JObject check = _p.ReceiveCommand("request", "GUI_CHECK_FOR_UPDATE");
            _p.SendCommand("response", "GUI_CHECK_FOR_UPDATE", new JObject { ["dialog_text_key"] = "You have the latest version." }, id: (string)check["id"]);
            InstallDialog dialog = ProgramFixture.WaitForForm<InstallDialog>(f => ProgramFixture.Texts(f).Contains("You have the latest version."));
            ProgramFixture.Answer(dialog, true);
            // The item goes back to its normal text and becomes enabled again only once the answer
            // dialog is closed.
            ProgramFixture.WaitUntil(() => _p.OnUi(() => item.Enabled && item.Text == "Check for update"));

            // A tray update event from the core switches the same item to the download text.
            _p.SendCommand("request", "GUI_TRAY_CHECK_FOR_UPDATE_EVENT");
            ProgramFixture.WaitUntil(() => _p.OnUi(() => item.Text) == "Downloading update...");
            _p.SendCommand("request", "UPDATE_APP_ERROR", new JObject { ["dialog_text_key"] = "The update failed." });
            ProgramFixture.Answer(ProgramFixture.WaitForForm<InstallDialog>(f => ProgramFixture.Texts(f).Contains("The update failed.")), true);
        }

        [Fact]
        public void InstallPromptAnswersWithTheChoiceAndItsLinkPublishesLearnMore()
        {
            // A fixed id lets the test match the response datagram to this prompt.
            _p.SendCommand("request", "GUI_SHOW_INSTALL_PROMPT", new JObject { ["dialog_text_key"] = "Version 2 is ready.",
                ["update_release_notes_text_key"] = "Release notes", ["update_release_notes_url_key"] = "notes.txt" }, id: "install-1");
            InstallDialog dialog = ProgramFixture.WaitForForm<InstallDialog>(f => ProgramFixture.Texts(f).Contains("Version 2 is ready."));
            Assert.Contains("Install now", ProgramFixture.Texts(dialog));

            CustomLinkButton link = dialog.Controls.OfType<CustomLinkButton>().Single();
            // OnClick is protected, so it is called through reflection on the dialog's thread to
            // click the link.
            dialog.Invoke(new Action(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { EventArgs.Empty })));
            _p.ReceiveCommand("publish", "GUI_LEARN_MORE_CLICK_EVENT");

            // Cancelling sends dialog_cancel_value back under the request's id.
            ProgramFixture.Answer(dialog, false);
            JObject response = _p.ReceiveCommand("response", "GUI_SHOW_INSTALL_PROMPT");
            Assert.Equal("install-1", (string)response["id"]);
            Assert.Equal("dialog_cancel_value", (string)response["map"]["show_install_prompt_result_key"]);

            // The install alert is answered with its accept button.
            _p.SendCommand("request", "SHOW_INSTALL_ALERT");
            ProgramFixture.Answer(ProgramFixture.WaitForForm<UserMessageBox>(f => ProgramFixture.Texts(f).Contains("The update will be installed when there are no transfers in progress.")), true);
        }

        [Fact]
        public void FileInjectionWarningCountsFilesAndAnswersYes()
        {
            // file_list_key is itself a JSON array in a string; its two paths give the text "2
            // additional files".
            _p.SendCommand("request", "FILE_INJECTION_WARNING", new JObject { ["file_list_key"] = "[\"/data/Ünïcødé 日本.txt\",\"/data/b.txt\"]" }, id: "inject-1");
            FileInjectionDialog dialog = ProgramFixture.WaitForForm<FileInjectionDialog>();
            Assert.Contains("2 additional files have been added.", ProgramFixture.Texts(dialog));

            ProgramFixture.Answer(dialog, true);
            JObject response = _p.ReceiveCommand("response", "FILE_INJECTION_WARNING");
            Assert.Equal("inject-1", (string)response["id"]);
            Assert.Equal("yes", (string)response["map"]["injection_dialog_result_key"]);
        }

        [Fact]
        public void FolderInjectionWarningShowsTheLocationAndAnswersNoWhenCancelled()
        {
            _p.SendCommand("request", "FOLDER_INJECTION_WARNING", new JObject { ["file_list_key"] = "[\"/downloads/Ünïcødé\"]" });
            FolderInjectionDialog dialog = ProgramFixture.WaitForForm<FolderInjectionDialog>();
            // The folder path is shown with backslashes after the location text, so
            // "/downloads/Ünïcødé" appears as "\downloads\Ünïcødé".
            Assert.Contains("Your download location is set to:\n\\downloads\\Ünïcødé", ProgramFixture.Texts(dialog));

            // Cancelling the folder warning answers "no" under injection_dialog_result_key.
            ProgramFixture.Answer(dialog, false);
            Assert.Equal("no", (string)_p.ReceiveCommand("response", "FOLDER_INJECTION_WARNING")["map"]["injection_dialog_result_key"]);
        }

        [Fact]
        public void ActivateAppDropsAddressesThatAreNotWebLinks()
        {
            // The activate payload is a file: address; after its box is accepted, the program must
            // refuse to open it and log the refusal.
            _p.SendCommand("request", "CONTROL_CHANNEL_CONFIGURED", payload: "file:///etc/passwd");
            ProgramFixture.Answer(ProgramFixture.WaitForForm<UserMessageBox>(f => ProgramFixture.Texts(f).Contains("Activate App")), true);
            ProgramFixture.WaitUntil(() => _p.Log.Contains("[ERROR] [ApiGuiController] Not launching browser link, unsupported address: file:///etc/passwd"));
        }

        [Fact]
        public void FilePickerAcksAndAnswersCancelWhenClosed()
        {
            _p.SendApi("context_fileselect", "files-web");
            // The first api datagram is an acknowledgement, context_openfileselect with
            // status_success, sent before the picker's result.
            JObject ack = _p.ReceiveApi("files-web");
            Assert.Equal("context_openfileselect", (string)ack["context"]);
            Assert.Equal("status_success", (string)Content(ack)["status_key"]);
            // The picker must be on screen before it is closed; see ClosePicker for the pause.
            ProgramFixture.WaitForPicker();

            ProgramFixture.ClosePicker();
            // Closing the picker both publishes FILE_SELECTION_RESULT with the originator and
            // answers the web side.
            Assert.Equal("files-web", (string)_p.ReceiveCommand("publish", "FILE_SELECTION_RESULT")["map"]["originator_key"]);
            JObject answer = Content(_p.ReceiveApi("files-web"));
            Assert.Equal("result_code_cancel", (string)answer["result_code_key"]);
            // A cancelled picker answers with an empty file list, not a missing one.
            Assert.Empty((JArray)answer["file_list_key"]);
        }

        [Fact]
        public void FolderPickerAnswersWithTheChosenFolder()
        {
            _p.SendApi("context_folderselect", "folder-web");
            // The acknowledgement is read and dropped; the answer with the folder comes after the
            // choice.
            _p.ReceiveApi("folder-web");

            ProgramFixture.ChooseFolder("Personal");
            JObject answer = Content(_p.ReceiveApi("folder-web"));
            Assert.Equal("result_code_ok", (string)answer["result_code_key"]);
            // Choosing the "Personal" node answers with that special folder's path.
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), (string)answer["destination_key"]);
            _p.ReceiveCommand("publish", "FOLDER_SELECTION_RESULT");
        }

        [Fact]
        public void DragBubbleAnswersDroppedFilesAndAnotherOriginatorCancelsIt()
        {
            _p.SendApi("context_opendrag_bubble", "drag-a");
            Assert.Equal("status_success", (string)Content(_p.ReceiveApi("drag-a"))["status_key"]);
            // A second originator takes over the bubble: drag-a gets a cancel answer, and drag-b
            // gets its own acknowledgement.
            _p.SendApi("context_opendrag_bubble", "drag-b");
            Assert.Equal("result_code_cancel", (string)Content(_p.ReceiveApi("drag-a"))["result_code_key"]);
            _p.ReceiveApi("drag-b");

            NotificationBubble bubble = Bubble;
            ProgramFixture.WaitUntil(() => (bool)bubble.Invoke(new Func<bool>(() => bubble.Visible)));
            var data = new DataObject(DataFormats.FileDrop, new[] { "/tmp/a.txt", "/tmp/b.txt" });
            var drop = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            // The private drop handler is called on the bubble's thread with FileDrop data, as a
            // real drop would.
            bubble.Invoke(new Action(() => typeof(NotificationBubble).GetMethod("dropArea_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bubble, new object[] { bubble, drop })));

            // The dropped files go to drag-b, the bubble's current originator.
            JObject answer = Content(_p.ReceiveApi("drag-b"));
            Assert.Equal("result_code_ok", (string)answer["result_code_key"]);
            Assert.Equal(new[] { "/tmp/a.txt", "/tmp/b.txt" }, answer["file_list_key"].ToObject<string[]>());
        }

        [Fact]
        public void FileSelectBubbleButtonOpensThePicker()
        {
            _p.SendApi("context_openfileselect_bubble", "select-web");
            _p.ReceiveApi("select-web");
            NotificationBubble bubble = Bubble;
            ProgramFixture.WaitUntil(() => (bool)bubble.Invoke(new Func<bool>(() => bubble.Visible)));

            // The private select button handler opens the file picker.
            bubble.Invoke(new Action(() => typeof(NotificationBubble).GetMethod("selectBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bubble, new object[] { bubble, EventArgs.Empty })));
            ProgramFixture.WaitForPicker();
            // The acknowledgement for this context comes only after the picker has opened.
            Assert.Equal("status_success", (string)Content(_p.ReceiveApi("select-web"))["status_key"]);

            ProgramFixture.ClosePicker();
            Assert.Equal("result_code_cancel", (string)Content(_p.ReceiveApi("select-web"))["result_code_key"]);
        }

        [Fact]
        public void OpenFolderOfAMissingFolderOrBadContentIsAnsweredFail()
        {
            // A folder path that does not exist is answered with status_fail and the "Invalid
            // folder" message.
            _p.SendApi("context_openfolder", "open-a", new JObject { ["file_path_key"] = "/no/such/folder" }.ToString());
            JObject missing = Content(_p.ReceiveApi("open-a"));
            Assert.Equal("status_fail", (string)missing["status_key"]);
            Assert.Equal("Invalid folder", (string)missing["error_message_key"]);

            // Content that is not JSON is also answered with status_fail rather than left
            // unanswered.
            _p.SendApi("context_openfolder", "open-b", "not json");
            Assert.Equal("status_fail", (string)Content(_p.ReceiveApi("open-b"))["status_key"]);
        }

        [Fact]
        public void SessionTimeoutHidesTheBubbleOfAnIdleOriginator()
        {
            _p.SendApi("context_opendrag_bubble", "idle-web");
            _p.ReceiveApi("idle-web");
            NotificationBubble bubble = Bubble;
            ProgramFixture.WaitUntil(() => (bool)bubble.Invoke(new Func<bool>(() => bubble.Visible)));

            // presence_timeout_originator_key is a comma-separated list; because idle-web is in
            // it, the bubble is hidden.
            _p.SendCommand("request", "SESSION_TIMEOUT", new JObject { ["presence_timeout_originator_key"] = "other-web,idle-web" });
            ProgramFixture.WaitUntil(() => !(bool)bubble.Invoke(new Func<bool>(() => bubble.Visible)));
        }

        [Fact]
        public void AutoDeliveryFolderAnswersTheFolderWithItsPermission()
        {
            // Here the request comes from the core, so the originator, message id, context and
            // session are all taken from its map.
            _p.SendCommand("request", "AUTO_DELIVERY_FOLDER_SELECT", new JObject { ["originator_key"] = "auto-web", ["message_id_key"] = "m-auto",
                ["context_key"] = "context_autodeliveryfolderselect", ["session_key"] = "s1" });
            Assert.Equal("status_success", (string)Content(_p.ReceiveApi("auto-web"))["status_key"]);

            ProgramFixture.ChooseFolder("Personal");
            JObject answer = _p.ReceiveApi("auto-web");
            // The answer reuses message_id_key as its messageid, and its content carries the
            // chosen folder.
            Assert.Equal("m-auto", (string)answer["messageid"]);
            Assert.Equal("status_success", (string)Content(answer)["status_key"]);
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), (string)Content(answer)["destination_key"]);
        }
    }
}
