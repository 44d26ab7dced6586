/*
 * Builds and maintains one WinForms context menu whose layout is fixed by createAppContextMenu: a
 * disabled version label, the update-check item and a separator on top; then a block of
 * auto-delivery entries ending in a separator; then hidden debug items with their own separator;
 * and the quit item last. Two counters recorded while building mark where the auto-delivery block
 * starts and how many default items follow it, so entries can be addressed by offset. Item clicks
 * are forwarded to delegates that callers register, one per action. createAppContextMenu must run
 * first and only once, because every other method looks up items or indices that it creates.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace SolnoLio
{
    public class ContextMenuController
    {
        /// <summary>
        /// Every item lives in this one strip, and each public method that returns a strip returns
        /// this same instance.
        /// </summary>
        private ContextMenuStrip _menuStrip;
        private EventHandler _quitEvtHandler;
        private EventHandler _updateEvtHandler;
        private EventHandler _debugEvtHandler;
        private EventHandler _clearEvtHandler;
        private EventHandler _saveEvtHandler;
        private EventHandler _viewEvtHandler;

        /// <summary>
        /// Marks the end of the auto-delivery block; removeAutoDeliveryMenus finds it by reference
        /// to know where deletion stops.
        /// </summary>
        private ToolStripSeparator _adBottomSeparator;
        private ToolStripSeparator _debugBottomSeparator;
        private LogDelegateWindows _log;

        private StringParser _stringParser = new StringParser();

        /// <summary>
        /// Set to 3 (version label, update-check item, separator); this is also the index where
        /// auto-delivery entries are inserted.
        /// </summary>
        private int _numTopDefaultMenuItems = 0;
        /// <summary>
        /// Set to 10: the 3 top items plus the auto-delivery separator, four debug items, the debug
        /// separator and quit. Hidden items still count because Available=false does not remove
        /// them from Items.
        /// </summary>
        private int _numTotalDefaultMenuItems = 0;

        private const string CHECK_FOR_UPDATE_MENU_KEY = "CHECK_FOR_UPDATE";

        private const string AUTO_DELIVERY_BOTTOM_MENU_SEPARATOR_KEY = "AUTO_DELIVERY_BOTTOM_MENU_SEPARATOR";

        private const string DEBUG_MENU_ITEMS_SEPARATOR_KEY = "DEBUG_MENU_ITEMS_SEPARATOR";
        private const string QUIT_MENU_KEY = "QUIT_MENU";

        private const string DEBUG_MODE_MENU_KEY = "DEBUG_MODE_MENU";
        private const string CLEAR_LOGS_MENU_KEY = "CLEAR_LOGS_MENU";
        private const string SAVE_LOGS_MENU_KEY = "SAVE_LOGS_MENU";
        private const string VIEW_LOGS_MENU_KEY = "VIEW_LOGS_MENU";

        /// <summary>
        /// A value over 43 text elements is shortened to the first 10, then "...", then the last
        /// 30, which is 43 in all.
        /// </summary>
        private const string ELLIPSES = "...";
        private const int MAX_MENU_PREFIX_LEN = 10;
        private const int MAX_MENU_POSTFIX_LEN = 30;

        public ContextMenuController()
        {
            _menuStrip = new ContextMenuStrip();

            _log = new LogDelegateWindows("ContextMenuController");
        }

        public ContextMenuStrip createAppContextMenu(string versionNum)
        {
            _menuStrip.Items.Add("Version " + versionNum.Substring(0, versionNum.Length - 2)).Enabled = false;

            initCheckForUpdateMenu();
            _menuStrip.Items.Add(new ToolStripSeparator());
            // Captured after the separator so insertion lands just below it.
            _numTopDefaultMenuItems = _menuStrip.Items.Count;

            _adBottomSeparator = new ToolStripSeparator();
            _adBottomSeparator.Name = AUTO_DELIVERY_BOTTOM_MENU_SEPARATOR_KEY;
            // Kept hidden until showAutoDeliveryMenus has at least one entry to show.
            _adBottomSeparator.Available = false;
            _menuStrip.Items.Add(_adBottomSeparator);

            initDebugItemsMenu();

            var quitMenu = new ToolStripMenuItem("Quit Bramevo App");
            quitMenu.Click += new System.EventHandler(onClickQuitMenu);
            quitMenu.Name = QUIT_MENU_KEY;
            _menuStrip.Items.Add(quitMenu);
            // Counted after quit, so the total includes the debug items that start hidden.
            _numTotalDefaultMenuItems = _menuStrip.Items.Count;
            return _menuStrip;
        }

        private void initCheckForUpdateMenu()
        {
            var checkForUpdateMenu = new ToolStripMenuItem("Check for update");
            checkForUpdateMenu.Click += new System.EventHandler(onClickCheckForUpdateMenu);
            checkForUpdateMenu.Name = CHECK_FOR_UPDATE_MENU_KEY;
            checkForUpdateMenu.Enabled = true;
            checkForUpdateMenu.Available = true;
            _menuStrip.Items.Add(checkForUpdateMenu);
        }

        private void initDebugItemsMenu()
        {
            var debugModeMenu = new ToolStripMenuItem("Debug mode");
            debugModeMenu.Click += new System.EventHandler(onClickDebugMenu);
            debugModeMenu.Name = DEBUG_MODE_MENU_KEY;
            // The initial check mark comes from the log's debug setting; onClickDebugMenu toggles
            // it after that.
            debugModeMenu.Checked = _log.isDebugModeEnabled();
            debugModeMenu.Enabled = true;
            debugModeMenu.Available = false;
            _menuStrip.Items.Add(debugModeMenu);

            var clearLogsMenu = new ToolStripMenuItem("Clear logs");
            clearLogsMenu.Click += new System.EventHandler(onClickClearMenu);
            clearLogsMenu.Name = CLEAR_LOGS_MENU_KEY;
            clearLogsMenu.Available = false;
            _menuStrip.Items.Add(clearLogsMenu);

            var saveLogsMenu = new ToolStripMenuItem("Save logs");
            saveLogsMenu.Click += new System.EventHandler(onClickSaveMenu);
            saveLogsMenu.Name = SAVE_LOGS_MENU_KEY;
            saveLogsMenu.Available = false;
            _menuStrip.Items.Add(saveLogsMenu);

            var viewLogsMenu = new ToolStripMenuItem("View logs");
            viewLogsMenu.Click += new System.EventHandler(onClickViewMenu);
            viewLogsMenu.Name = VIEW_LOGS_MENU_KEY;
            viewLogsMenu.Available = false;
            _menuStrip.Items.Add(viewLogsMenu);

            _debugBottomSeparator = new ToolStripSeparator();
            _debugBottomSeparator.Name = DEBUG_MENU_ITEMS_SEPARATOR_KEY;
            _debugBottomSeparator.Available = false;
            _menuStrip.Items.Add(_debugBottomSeparator);

        } 

        /// <summary>
        /// IndexOfKey matches item Name; if the item is missing it returns -1 and the indexer
        /// throws.
        /// </summary>
        public void disableCheckForUpdateMenu()
        {
            var menuEntries = _menuStrip.Items;
            var index = menuEntries.IndexOfKey(CHECK_FOR_UPDATE_MENU_KEY);
            var menuItem = menuEntries[index];

            menuItem.Enabled = false;
            menuItem.Text = "Checking for update...";
        }

        public void enableCheckForUpdateMenu()
        {
            var menuEntries = _menuStrip.Items;
            var index = menuEntries.IndexOfKey(CHECK_FOR_UPDATE_MENU_KEY);
            var menuItem = menuEntries[index];

            menuItem.Enabled = true;
            menuItem.Text = "Check for update";
        }

        /// <summary>
        /// Only the text changes; the enabled state set by the other two methods stays as it was.
        /// </summary>
        public void checkForUpdateTextChange(string text)
        {
            var menuEntries = _menuStrip.Items;
            var index = menuEntries.IndexOfKey(CHECK_FOR_UPDATE_MENU_KEY);
            var menuItem = menuEntries[index];
            menuItem.Text = text;
        }

        // goes through dictionary of menu key=>value and adds corresponding menu items. These dictionaries
        // have the form transfer_task_file_name=>transfer_status signifying the names of files that have been
        // delivered to a destination system
        public ContextMenuStrip showAutoDeliveryMenus(StringMap menuMap)
        {
            // An empty map leaves any existing entries and the separator as they were.
            if (menuMap.Count > 0)
            {
                // Old entries are cleared first so the block holds exactly one entry per map
                // entry.
                removeAutoDeliveryMenus();

                _adBottomSeparator.Available = true;

                // add empty auto-delivery menu items
                for (int i = 0; i < menuMap.Count; i++)
                {
                    var newAutoDeliveryEntry = new ToolStripMenuItem();
                    newAutoDeliveryEntry.Enabled = false;
                    // Each insert goes to the same index, so all entries are blank and disabled
                    // and only their count matters; updateAutoDeliveryMenus fills in the text.
                    _menuStrip.Items.Insert(_numTopDefaultMenuItems, newAutoDeliveryEntry);
                }

                // Map keys are zero-based offsets into the block just inserted; with 3 top items,
                // key "0" addresses item 3.
                updateAutoDeliveryMenus(menuMap);
            }
            return _menuStrip;
        }

        // updates existing "auto-delivery" menus (menus generated when a file is downloaded to the local
        // system and then AUTOMATICALLY delivered to its destination system(s) - these menus then identify 
        // where these files were delivered and how large they are
        public ContextMenuStrip updateAutoDeliveryMenus(StringMap menuMap)
        {
            if (menuMap.Count > 0)
            {
                // With the layout from createAppContextMenu this is 7.
                int numBottomDefaultMenuItems = _numTotalDefaultMenuItems - _numTopDefaultMenuItems;
                // update the newly inserted menus to contain appropriate file and destination information
                foreach (var item in menuMap)
                {
                    _log.logTrace("updating menu item #" + item.Key + " with value  \"" + item.Value + "\"");
                    int key;
                    // A non-numeric key is logged and skipped; the remaining entries are still
                    // processed.
                    if (int.TryParse(item.Key, out key))
                    {
                        key += _numTopDefaultMenuItems;
                        // Valid indices run from the top count up to, but not including, Count
                        // minus the bottom defaults. For example, with two entries Count is 12 and
                        // the upper bound is 5, so keys "0" and "1" map to 3 and 4, and "2" or
                        // "-1" are rejected.
                        if (key >= (_menuStrip.Items.Count - numBottomDefaultMenuItems) || key < _numTopDefaultMenuItems)
                        {
                            _log.logError("failed to update App menu entry with key: \"" + item.Key + "\" and value: \"" + item.Value + "\" because the menu does not contain this key. Menu will be out of date");
                        }
                        else
                        {
                            // StringInfo counts text elements rather than chars, so truncation
                            // never splits a surrogate pair or a combining sequence.
                            var menuStringUtf16 = _stringParser.utf8ToUtf16(item.Value);
                            var strInfo = new System.Globalization.StringInfo(menuStringUtf16);
                            if (strInfo.LengthInTextElements > (MAX_MENU_PREFIX_LEN + MAX_MENU_POSTFIX_LEN + ELLIPSES.Length))
                            {
                                // The full converted text becomes the tooltip, so a truncated
                                // entry still shows its whole value on hover.
                                var oldMenuString = _stringParser.utf8ToUtf16(item.Value);
                                var boundLengthStringInfo = new System.Globalization.StringInfo(oldMenuString);

                                menuStringUtf16 = boundLengthStringInfo.SubstringByTextElements(0, MAX_MENU_PREFIX_LEN);
                                menuStringUtf16 += ELLIPSES;                            
                                // For a 50-element value this takes elements 20 to 49, giving 10 +
                                // 3 + 30 = 43 elements.
                                menuStringUtf16 += boundLengthStringInfo.SubstringByTextElements(boundLengthStringInfo.LengthInTextElements - MAX_MENU_POSTFIX_LEN);

                                _menuStrip.Items[key].ToolTipText = oldMenuString;
                            }
                            else
                            {
                                // Clears a tooltip left from an earlier long value when the entry
                                // now fits.
                                _menuStrip.Items[key].ToolTipText = null;
                            }

                            _menuStrip.Items[key].Text = menuStringUtf16;

                        }
                    }
                    else
                    {
                        _log.logError("failed to update App menu entry with key: \"" + item.Key + "\" and value: \"" + item.Value + "\" because key cannot be parsed. Menu will be out of date");
                    }
                }
            }
            return _menuStrip;
        }

        // removes any existing auto-delivery menus
        public ContextMenuStrip removeAutoDeliveryMenus()
        {
            // Removes entries only when items exist beyond the defaults.
            if (_menuStrip.Items.Count > _numTotalDefaultMenuItems)
            {
                var adSeparatorIdx = _menuStrip.Items.IndexOf(_adBottomSeparator);
                // Walks backward from just above the separator down to the top count, so RemoveAt
                // never shifts an index still to be visited.
                for (var i = adSeparatorIdx - 1; i >= _numTopDefaultMenuItems; i--)
                {
                    _menuStrip.Items.RemoveAt(i);
                }
            }
            // The separator is hidden even when there was nothing to remove.
            _adBottomSeparator.Available = false;
            return _menuStrip;
        }

        private void onClickQuitMenu(object sender, EventArgs evt)
        {
            if (_quitEvtHandler != null)
            {
                _quitEvtHandler(sender, evt);
            }
        }

        private void onClickCheckForUpdateMenu(object sender, EventArgs evt)
        {
            if (_updateEvtHandler != null)
            {
                _updateEvtHandler(sender, evt);
            }
        }

        private void onClickDebugMenu(object sender, EventArgs evt)
        {
            // Find with false searches only top-level items, and First throws if the item is
            // absent. The check mark flips before forwarding, so a handler reading the sender's
            // Checked sees the new state.
            var menuItem = (ToolStripMenuItem)_menuStrip.Items.Find(DEBUG_MODE_MENU_KEY, false).First();
            menuItem.Checked = !menuItem.Checked;

            if (_debugEvtHandler != null)
            {
                _debugEvtHandler(sender, evt);
            }
        }

        private void onClickClearMenu(object sender, EventArgs evt)
        {
            if (_clearEvtHandler != null)
            {
                _clearEvtHandler(sender, evt);
            }
        }

        private void onClickSaveMenu(object sender, EventArgs evt)
        {
            // Save runs only when both the save and view handlers are registered, and the view
            // handler then runs right after it.
            if (_saveEvtHandler != null && _viewEvtHandler != null)
            {
                _saveEvtHandler(sender, evt);
                _viewEvtHandler(sender, evt);
            }
        }

        private void onClickViewMenu(object sender, EventArgs evt)
        {
            if (_viewEvtHandler != null)
            {
                _viewEvtHandler(sender, evt);
            }
        }

        // shows the debug menu items
        public void revealDebugMenu(object sender)
        {
            // Reveals the four debug items and their separator; hideDebugMenu reverses exactly
            // this set.
            var debugModeMenuEntry = _menuStrip.Items.Find(DEBUG_MODE_MENU_KEY, false).First();
            var clearLogsMenuEntry = _menuStrip.Items.Find(CLEAR_LOGS_MENU_KEY, false).First();
            var saveLogsMenuEntry = _menuStrip.Items.Find(SAVE_LOGS_MENU_KEY, false).First();
            var viewLogsMenuEntry = _menuStrip.Items.Find(VIEW_LOGS_MENU_KEY, false).First();

            debugModeMenuEntry.Available = true;
            clearLogsMenuEntry.Available = true;
            saveLogsMenuEntry.Available = true;
            viewLogsMenuEntry.Available = true;

            _debugBottomSeparator.Available = true;
        }

        // hides the debug menu items
        public void hideDebugMenu(object sender)
        {
            var debugModeMenuEntry = _menuStrip.Items.Find(DEBUG_MODE_MENU_KEY, false).First();
            var clearLogsMenuEntry = _menuStrip.Items.Find(CLEAR_LOGS_MENU_KEY, false).First();
            var saveLogsMenuEntry = _menuStrip.Items.Find(SAVE_LOGS_MENU_KEY, false).First();
            var viewLogsMenuEntry = _menuStrip.Items.Find(VIEW_LOGS_MENU_KEY, false).First();

            debugModeMenuEntry.Available = false;
            clearLogsMenuEntry.Available = false;
            saveLogsMenuEntry.Available = false;
            viewLogsMenuEntry.Available = false;

            _debugBottomSeparator.Available = false;
        }


        /// <summary>
        /// Each action holds one handler, so registering again replaces the earlier one;
        /// deregistering makes the click do nothing.
        /// </summary>
        public void registerQuitEvtHandler(EventHandler handler)
        {
            _quitEvtHandler = handler;
        }

        public void deregisterQuitEvtHandler()
        {
            _quitEvtHandler = null;
        }

        public void registerUpdateCheckEvtHandler(EventHandler handler)
        {
            _updateEvtHandler = handler;
        }

        public void deregisterUpdateCheckEvtHandler()
        {
            _updateEvtHandler = null;
        }

        public void registerDebugEvtHandler(EventHandler handler)
        {
            _debugEvtHandler = handler;
        }

        public void deregisterDebugEvtHandler()
        {
            _debugEvtHandler = null;
        }

        public void registerClearEvtHandler(EventHandler handler)
        {
            _clearEvtHandler = handler;
        }

        public void deregisterClearEvtHandler()
        {
            _clearEvtHandler = null;
        }

        public void registerSaveEvtHandler(EventHandler handler)
        {
            _saveEvtHandler = handler;
        }

        public void deregisterSaveEvtHandler()
        {
            _saveEvtHandler = null;
        }

        public void registerViewEvtHandler(EventHandler handler)
        {
            _viewEvtHandler = handler;
        }

        public void deregisterViewEvtHandler()
        {
            _viewEvtHandler = null;
        }

    }
}
