/*
 * Message box built from caller-supplied text and button labels, with an optional link under the
 * text. Its message width is limited through _installDialogMaxSize. The link is added only when
 * both its text and URL are non-empty, and getTextHeight then reports the link's bottom edge.
 * Clicking the link opens the URL when it is an absolute http or https address, and always
 * publishes GUI_LEARN_MORE_CLICK_EVENT through the notifier given to setEventNotifier.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace SolnoLio
{
    public class InstallDialog : UserMessageBox
    {
        private System.ComponentModel.IContainer components = null;

        protected CustomLinkButton     _linkBtn;
        protected String               _linkUrl;

        private EventNotifierWinCS     _eventNotifier;

        private static Size            _installDialogMaxSize = new Size(300, 0);

        private const int              _txtAndTxtSpaceY = 5;
        private const string           _newLine = "\n";

        public InstallDialog(
            String                     blockText,
            String[]                   dialogButtons,
            String                     linkText,
            String                     linkUrl) : base()
        {
            InitializeComponent();

            initBaseDialog(blockText, dialogButtons);
            initLinkBtn(linkText, linkUrl);

            reAlignButtonsX();
            reAlignButtonsY();
        }

        /// <summary>
        /// Must be called before the link can be clicked, because handleLinkBtnClick publishes
        /// through this notifier.
        /// </summary>
        public void setEventNotifier(EventNotifierWinCS eventNotifier)
        {
            _eventNotifier = eventNotifier;
        } 

        private void initBaseDialog(String text, String[] dialogButtons)
        {
            initMessageBox(text, _installDialogMaxSize);
            initButtons(dialogButtons);
        }

        protected void initLinkBtn(String linkText, String linkUrl)
        {
            // With an empty link text or URL no link is created, _linkUrl stays null and
            // getTextHeight falls back to the base value.
            if(linkText.Length > 0 && linkUrl.Length > 0)
            {
                int    linkTextY = base.getTextHeight() + _txtAndTxtSpaceY;
                int    linkTextX = getTextXPos();

                _linkBtn          = new CustomLinkButton(linkText);
                _linkBtn.Location = new Point(linkTextX, linkTextY);

                _linkBtn.registerForClickEvent(new EventHandler(handleLinkBtnClick));

                _linkBtn.BackColor = Color.White;

                this.Controls.Add(_linkBtn);

                _linkBtn.BringToFront();

                _linkUrl = linkUrl;
            }
        }

        private void handleLinkBtnClick(Object sender, EventArgs evt)
        {
            // A URL that fails isWebLink is not opened, but the click event is still published
            // below.
            if (isWebLink(_linkUrl))
            {
                Process.Start(_linkUrl);
            }
            var msg = new UserCommandMessage(UserCommandType.GUI_LEARN_MORE_CLICK_EVENT);
            _eventNotifier.publish(msg);
        }

        private static bool isWebLink(string link)
        {
            Uri uri;
            return Uri.TryCreate(link, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
 
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Unlike the injection warnings, this dialog is not kept above other windows.
            this.TopMost = false;
        }

        protected override int getTextHeight()
        {
            int height = base.getTextHeight();
            if(_linkBtn != null)
            {
                height = _linkBtn.Location.Y + _linkBtn.Height;
            }

            return height;
        }
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
      
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
