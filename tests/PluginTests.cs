/*
 * Drives the plug-in through the host the way a user would. Each fact starts the host with the
 * plug-in loaded and a user logged on, queues a handler with OnNextDialog before running the
 * command that shows a modal dialog, and reads or clicks that dialog's private controls by field
 * name. The command blocks until the handler closes the dialog, so the handler copies what it sees
 * into locals that the assertions check afterwards. With no licence key set, the send, restore and
 * delete buttons stay disabled, so the facts call RecyclingManager directly to check what those
 * buttons would do.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Act.Framework.Contacts;
using Act.UI;
using Act.UI.Core;
using ACT_RecycleBin.BusinessRules;
using ACT_RecycleBin.UserInterface;
using Ixleria.Configuration;
using Xunit;

namespace Tests
{
    /// <summary>What a user does with the plug-in, run from the host as the example starts it.</summary>
    public class PluginTests : TestBase
    {
        /// <summary>
        /// Command identifiers are the Tools menu path plus a leaf name, and the facts run commands
        /// by these strings rather than by clicking menus.
        /// </summary>
        private const string MenuUrn = "act-ui://com.act/application/menu/tools/Recycle Bin";
        private const string SendUrn = MenuUrn + "/Send";
        private const string ViewUrn = MenuUrn + "/View";

        /// <summary>
        /// Returns the header texts of visible columns in on-screen order, since DisplayIndex
        /// rather than collection order decides what a user sees.
        /// </summary>
        private static string[] VisibleHeaders(DataGridView grid)
        {
            return grid.Columns.Cast<DataGridViewColumn>().Where(column => column.Visible)
                .OrderBy(column => column.DisplayIndex).Select(column => column.HeaderText).ToArray();
        }

        [Fact]
        public void LogonBuildsTheMenuOnceAndUnloadDetaches()
        {
            IPlugin plugin;
            // Logging off and on again after start-up checks that a second logon does not add a
            // second Recycle Bin entry, which Single would reject.
            ActApplication application = StartExample(out plugin);
            application.Logoff();
            application.Logon("Tess");

            CommandBarControl tools = application.Explorer.CommandBarCollection["Connected Menus"].ControlCollection[Explorer.ToolsMenuUrn];
            ToolStripMenuItem recycleBin = tools.MenuItem.DropDownItems.Cast<ToolStripMenuItem>().Single();
            Assert.Equal("Recycle Bin", recycleBin.Text);
            Assert.Equal(new[] { "Send to recycle bin", "View recycle bin" }, recycleBin.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));

            bool viewOpened = false;
            OnNextDialog(dialog => { viewOpened = dialog is RecycleBinForm; dialog.Close(); });
            recycleBin.DropDownItems[1].PerformClick();
            Assert.True(viewOpened);

            // After unloading, the Send command is revoked and a fresh logon must not register it
            // again, so running it returns false.
            application.Logoff();
            plugin.OnUnLoad();
            application.RevokeCommand(SendUrn);
            application.Logon("Tess");
            Assert.False(application.RunCommand(SendUrn));
        }

        [Fact]
        public void SendListsTheChosenContactsBehindTheLicenceCheck()
        {
            // The preferences name the date and user fields, so the direct call later in this fact
            // stamps Recycled On and Recycled By.
            ChooseRecycleBinFields();
            IPlugin plugin;
            ActApplication application = StartExample(out plugin);
            // The first two rows are looked up as the current list and then every grid row is
            // selected; only the looked-up pair may be listed, so the send follows the lookup
            // rather than the grid selection.
            application.Explorer.Grid.Rows[0].Selected = true;
            application.Explorer.Grid.Rows[1].Selected = true;
            application.Explorer.LookupSelectedContacts();
            application.Explorer.Grid.SelectAll();

            string[] listed = null, headers = null;
            string question = null;
            bool sendEnabled = true, sendListEnabled = true, warningShown = false;
            OnNextDialog(dialog =>
            {
                // The dialog's controls are private fields, read by name through reflection.
                DataGridView grid = Field<DataGridView>(dialog, "gridView");
                headers = VisibleHeaders(grid);
                listed = grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["FullName"].Value).ToArray();
                question = Field<Label>(dialog, "questionLabel").Text;
                sendEnabled = Field<Button>(dialog, "deleteContactButton").Enabled;
                sendListEnabled = Field<Button>(dialog, "deleteContactListButton").Enabled;
                warningShown = Field<Label>(dialog, "licenceWarningNotificationBar1").Text.Contains("not licensed");
                Click(dialog, "btnCancel");
            });
            // RunCommand blocks until the dialog closes, so the locals are filled by the next
            // line.
            application.RunCommand(SendUrn);

            Assert.Equal(new[] { "Name", "Company" }, headers);
            Assert.Equal(new[] { "Alice Archer", "Bob Baker" }, listed);
            Assert.Contains("all 2 contacts", question);
            // Both send buttons stay disabled and the warning shows because no licence is set, and
            // the cancelled dialog leaves the first contact without a date.
            Assert.False(sendEnabled || sendListEnabled);
            Assert.True(warningShown);
            Assert.Null(application.ActFramework.CurrentLookupContactList.Cast<Contact>().First().Fields["Recycled On"]);

            // what lies behind the licence check
            DateTime before = DateTime.Now;
            // Sending the current list directly stamps each looked-up contact with a time inside
            // the window measured around the call and with the logged-on user's name.
            new RecyclingManager(application).AddToRecycleBin(application.ApplicationState.CurrentContactList);
            foreach (Contact contact in application.ActFramework.CurrentLookupContactList)
            {
                Assert.InRange((DateTime)contact.Fields["Recycled On"], before, DateTime.Now);
                Assert.Equal("Tess", contact.Fields["Recycled By"]);
            }
        }

        [Fact]
        public void SendInTheDetailViewListsTheCurrentContactOnly()
        {
            IPlugin plugin;
            ActApplication application = StartExample(out plugin);
            // In the detail view the current cell picks the contact, so only the second contact is
            // listed and the question does not mention the current lookup.
            application.Explorer.SetView("Contact Detail");
            application.Explorer.Grid.CurrentCell = application.Explorer.Grid.Rows[1].Cells[0];

            string[] listed = null;
            string question = null;
            OnNextDialog(dialog =>
            {
                listed = Field<DataGridView>(dialog, "gridView").Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["FullName"].Value).ToArray();
                question = Field<Label>(dialog, "questionLabel").Text;
                Click(dialog, "btnCancel");
            });
            application.RunCommand(SendUrn);

            Assert.Equal(new[] { "Bob Baker" }, listed);
            Assert.DoesNotContain("current lookup", question);
        }

        [Fact]
        public void ViewListsTicksRestoresAndDeletes()
        {
            ChooseRecycleBinFields();
            IPlugin plugin;
            ActApplication application = StartExample(out plugin);
            RecyclingManager manager = new RecyclingManager(application);
            // One contact is recycled before the view opens, and the CSV already holds a third
            // contact with a recycle date and user, so the bin lists two.
            manager.AddToRecycleBin(new List<Contact> { application.ApplicationState.CurrentContact });

            string[] headers = null;
            List<RecycledContact> listed = null;
            bool[] afterSelectAll = null, afterUnselectAll = null;
            bool restoreEnabled = true, deleteEnabled = true;
            OnNextDialog(dialog =>
            {
                DataGridView grid = Field<DataGridView>(dialog, "contactsDataGridView");
                headers = VisibleHeaders(grid);
                // The grid is bound to a list of RecycledContact, whose Select flags the two
                // select buttons change; the list is read back after each click.
                listed = (List<RecycledContact>)grid.DataSource;
                Click(dialog, "selectAllButton");
                afterSelectAll = ((List<RecycledContact>)grid.DataSource).Select(contact => contact.Select).ToArray();
                Click(dialog, "unselectAllButton");
                afterUnselectAll = ((List<RecycledContact>)grid.DataSource).Select(contact => contact.Select).ToArray();
                restoreEnabled = Field<Control>(dialog, "restoreMenuButton").Enabled;
                deleteEnabled = Field<Control>(dialog, "deleteMenuButton").Enabled;
                Click(dialog, "btnCancel");
            });
            application.RunCommand(ViewUrn);

            // Select comes first as the tick-box column, followed by the columns for the fields
            // named in the preferences.
            Assert.Equal(new[] { "Select", "Name", "Company", "Date Added", "Added By" }, headers);
            Assert.Equal(new[] { "Alice Archer", "Carol Carter" }, listed.Select(contact => contact.FullName));
            // The second listed contact was recycled in the CSV, so its date and user come
            // straight from there.
            Assert.Equal(new DateTime(2026, 12, 1, 9, 30, 0), listed[1].DateAdded);
            Assert.Equal(new[] { "Tess", "Pat" }, listed.Select(contact => contact.AddedBy));
            Assert.Equal(new[] { true, true }, afterSelectAll);
            Assert.Equal(new[] { false, false }, afterUnselectAll);
            // Restore and delete stay disabled without a licence.
            Assert.False(restoreEnabled || deleteEnabled);

            // what lies behind the licence check
            manager.RestoreContact(listed[0]);
            // Restoring clears both stamp fields and emptying removes the contact from the host,
            // so the bin ends empty and only the first two contacts remain.
            manager.EmptyFromRecycleBin(listed[1]);
            Assert.Null(listed[0].Contact.Fields["Recycled On"]);
            Assert.Null(listed[0].Contact.Fields["Recycled By"]);
            Assert.Empty(manager.GetContactsList());
            Assert.Equal(new[] { "Alice Archer", "Bob Baker" }, application.ActFramework.Contacts.GetContacts().Cast<Contact>().Select(contact => contact.FullName));
        }

        [Fact]
        public void PreferencesAreKeptOnOkOnly()
        {
            IPlugin plugin;
            ActApplication application = StartExample(out plugin);
            // choose queues a handler that picks both field names in the preferences dialog and
            // closes it with the given button.
            Action<string, string, string> choose = (date, by, button) => OnNextDialog(dialog =>
            {
                Field<ComboBox>(dialog, "dateAddedComboBox").SelectedItem = date;
                Field<ComboBox>(dialog, "addedByComboBox").SelectedItem = by;
                Click(dialog, button);
            });

            // Cancel must leave the preferences unset, so they stay invalid.
            choose("Recycled On", "Recycled By", "btnCancel");
            new UserPreferences(application).ShowDialog();
            Assert.False(Preferences.IsValid);

            // The preferences dialog opens from a button on the view, which is itself modal. The
            // outer handler therefore queues the inner one before clicking, and closes the view
            // once the nested dialog has returned.
            OnNextDialog(view =>
            {
                choose("Recycled On", "Recycled By", "btnOK");
                Field<Control>(view, "preferencesMenuButton").Select();
                ((Button)Field<Control>(view, "preferencesMenuButton")).PerformClick();
                view.Close();
            });
            application.RunCommand(ViewUrn);
            Assert.True(Preferences.IsValid);
            // OK writes the choice to the settings file in the test folder, and a fresh dialog
            // shows the saved date field as its selection.
            Assert.Contains("<AddedByField>Recycled By</AddedByField>", File.ReadAllText(Settings.FilePath));

            string shown = null;
            OnNextDialog(dialog =>
            {
                shown = (string)Field<ComboBox>(dialog, "dateAddedComboBox").SelectedItem;
                dialog.Close();
            });
            new UserPreferences(application).ShowDialog();
            Assert.Equal("Recycled On", shown);
        }

        [Fact]
        public void AboutShowsProductAndVersion()
        {
            string about = null;
            OnNextDialog(dialog => { about = Field<Label>(dialog, "aboutLabel").Text; dialog.Close(); });
            new frmAbout().ShowDialog();
            Assert.Contains("Recycle Bin", about);
            Assert.Contains("Version 1.0.0.0", about);
        }

        [Fact]
        public void LogonTellsOfANewerVersionOnly()
        {
            // The update address is a file URI in the test folder, so each start reads the version
            // text written just before it.
            string versionFile = Path.Combine(folder, "version.txt");
            Settings.SetValue("UpdateUrl", new Uri(versionFile).AbsoluteUri);
            IPlugin plugin;

            File.WriteAllText(versionFile, "1.2.0.0\n");
            Assert.Contains("Version 1.2.0.0", MessageShownBy(() => StartExample(out plugin)));

            File.WriteAllText(versionFile, "1.0.0.0");
            Assert.Null(MessageShownBy(() => StartExample(out plugin)));

            // a bad version text, or no server at all, never stops the logon
            File.WriteAllText(versionFile, "<html>");
            Assert.Null(MessageShownBy(() => StartExample(out plugin)));
            // A local port with nothing listening makes the fetch fail, yet the menu must still be
            // built.
            Settings.SetValue("UpdateUrl", "http://127.0.0.1:9/version.txt");
            ActApplication application = null;
            Assert.Null(MessageShownBy(() => application = StartExample(out plugin)));
            Assert.NotNull(application.Explorer.CommandBarCollection["Connected Menus"].ControlCollection[SendUrn]);
        }

        [Fact]
        public void LicenceIsRefusedWithoutAValidKey()
        {
            // Authorisation is refused with no key, with text that is not Base64, and with a
            // well-formed Base64 value that is not a valid key.
            Assert.False(LicenceManager.IsAuthorised);
            Settings.SetValue("LicenceKey", "not a key");
            Assert.False(LicenceManager.IsAuthorised);
            Settings.SetValue("LicenceKey", Convert.ToBase64String(new byte[16]));
            Assert.False(LicenceManager.IsAuthorised);
        }
    }
}
