/*
 * A plugin for the Act host that adds recycle-bin commands to its Tools menu. OnLoad keeps the
 * application and subscribes to logon and logoff. Each logon checks for updates, attaches two
 * database-lock handlers, puts the product name into the menu URNs and builds a parent item with
 * Send and View children. Send gathers contacts from the current view, asks for confirmation and
 * passes them to RecyclingManager, while View opens RecycleBinForm. The lock handlers are detached
 * at logoff and again at unload.
 */
using Act.Framework;
using Act.UI;
using Act.UI.Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ACT_RecycleBin.BusinessRules;
using ACT_RecycleBin.UserInterface;

namespace ACT_RecycleBin
{
    public class InitialiseMenu : IPlugin
    {

        /// <summary>
        /// "@" is replaced with the product name at logon; after the first logon no "@" remains, so
        /// later logons leave these fields unchanged.
        /// </summary>
        private string ADMIN_MENU_URN = "act-ui://com.act/application/menu/tools/@";
        private string ADMIN_MENU_TEXT_PRODUCT_NAME = "@";

        private string ADMIN_MENU_URN_SEND = "act-ui://com.act/application/menu/tools/@/Send";
        /// <summary>
        /// This text has no "@", so the replacement at logon does not change it.
        /// </summary>
        private string ADMIN_MENU_TEXT_SEND = "Send to recycle bin";

        private string ADMIN_MENU_URN_VIEW = "act-ui://com.act/application/menu/tools/@/View";
        private string ADMIN_MENU_TEXT_VIEW = "View recycle bin";

        /// <summary>
        /// Name of the command bar that AddMenuItem, RemoveMenuItem and MenuItemExists look items
        /// up in.
        /// </summary>
        private const string CONNECTED_MENUBAR = "Connected Menus";
        private const string DISCONNECTED_MENUBAR = "Disconnected Menus";

        /// <summary>
        /// Set in OnLoad; every other member reads it.
        /// </summary>
        private ActApplication application;

        private void DoAdmin(string command)
        {

            // Shown modally, so the menu command returns only after the form closes.
            RecycleBinForm frm = new RecycleBinForm(this.application);
            frm.ShowDialog();

        }


        private void DoSend(string command)
        {
            RecycleContact();
        }

        #region IPlugin implementation

        /// <summary>
        /// Only stores the application and subscribes; the menus and lock handlers are set up in
        /// Application_AfterLogon.
        /// </summary>
        void IPlugin.OnLoad(ActApplication application)
        {
            this.application = application;
            application.AfterLogon += new EventHandler(Application_AfterLogon);
            application.BeforeLogoff += new EventHandler(Application_BeforeLogoff);
        }

        /// <summary>
        /// Any exception while detaching is reported in a message box rather than thrown back to
        /// the host.
        /// </summary>
        void IPlugin.OnUnLoad()
        {
            try
            {
                if (null != application)
                {
                    application.AfterLogon -= new EventHandler(Application_AfterLogon);
                    application.BeforeLogoff -= new EventHandler(Application_BeforeLogoff);

                    ActFramework actFramework = application.ActFramework;

                    if (null != actFramework)
                    {
                        if (true == actFramework.IsLoggedOn)
                        {
                            if (null != actFramework.Database)
                            {
                                // Removing a handler that is not attached has no effect, so these
                                // lines are harmless if logoff already detached them.
                                actFramework.Database.BeforeDatabaseLock -= new Act.Framework.Database.DatabaseLockHandler(Database_BeforeDatabaseLock);
                                actFramework.Database.BeforeDatabaseLock -= new Act.Framework.Database.DatabaseLockHandler(BeforeDatabaseLock);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("Error on plugin unload: " + exc.Message);
            }
        }

        #endregion

        #region Internal events

        private void Application_AfterLogon(object sender, EventArgs e)
        {

            //check for update
            Ixleria.ACT_RecycleBin.Common.Updater.CheckForUpdates();


            // Attached at every logon and paired with the removal in Application_BeforeLogoff.
            application.ActFramework.Database.BeforeDatabaseLock += new Act.Framework.Database.DatabaseLockHandler(Database_BeforeDatabaseLock);

            // With product name X, "…/tools/@" becomes "…/tools/X" and "…/tools/@/Send" becomes
            // "…/tools/X/Send", so each child's parent URN matches the parent item's URN.
            ADMIN_MENU_URN = ADMIN_MENU_URN.Replace("@", Ixleria.Common.Classes.AssemblyInfo.Product);
            ADMIN_MENU_TEXT_PRODUCT_NAME = ADMIN_MENU_TEXT_PRODUCT_NAME.Replace("@", Ixleria.Common.Classes.AssemblyInfo.Product);

            ADMIN_MENU_URN_SEND = ADMIN_MENU_URN_SEND.Replace("@", Ixleria.Common.Classes.AssemblyInfo.Product);
            ADMIN_MENU_TEXT_SEND = ADMIN_MENU_TEXT_SEND.Replace("@", Ixleria.Common.Classes.AssemblyInfo.Product);

            ADMIN_MENU_URN_VIEW = ADMIN_MENU_URN_VIEW.Replace("@", Ixleria.Common.Classes.AssemblyInfo.Product);
            ADMIN_MENU_TEXT_VIEW = ADMIN_MENU_TEXT_VIEW.Replace("@", Ixleria.Common.Classes.AssemblyInfo.Product);

            // The parent goes first so the children's parent lookup finds it; its null handler
            // means no command is registered for it.
            AddMenuItem(ADMIN_MENU_URN, ADMIN_MENU_TEXT_PRODUCT_NAME, null);
            AddMenuItem(ADMIN_MENU_URN_SEND, ADMIN_MENU_TEXT_SEND, new CommandHandler(DoSend));
            AddMenuItem(ADMIN_MENU_URN_VIEW, ADMIN_MENU_TEXT_VIEW, new CommandHandler(DoAdmin));

            application.ActFramework.Database.BeforeDatabaseLock += new Act.Framework.Database.DatabaseLockHandler(BeforeDatabaseLock);

        }

        private void Application_BeforeLogoff(object sender, EventArgs e)
        {
            // The lock handlers are attached at each logon, so they are detached at each logoff.
            application.ActFramework.Database.BeforeDatabaseLock -= new Act.Framework.Database.DatabaseLockHandler(Database_BeforeDatabaseLock);
            application.ActFramework.Database.BeforeDatabaseLock -= new Act.Framework.Database.DatabaseLockHandler(BeforeDatabaseLock);
        }

        #endregion

        #region Act.Framework events

        public void BeforeDatabaseLock(object obj, Act.Framework.Database.DatabaseLockInformation LockInfo)
        {
           
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// Registers the handler before the existence check, so a repeat logon re-registers the
        /// command without adding a duplicate button. Any exception is swallowed, which leaves the
        /// item missing without notice.
        /// </summary>
        private void AddMenuItem(string urn, string text, CommandHandler Handler)
        {
            try
            {
                if (null != Handler)
                    application.RegisterCommand(urn, new CommandHandler(Handler.Invoke), RegisterType.AllowMultiple);

                if (true == MenuItemExists(urn))
                {
                    return;
                }

                // The parent is found by cutting the last URN segment, so it must already be in
                // the connected menu bar.
                CommandBarControl parentControl = application.Explorer.CommandBarCollection[CONNECTED_MENUBAR].ControlCollection[GetParentControlURN(urn)];
                // The URN is passed as the button's command, which links the click to the handler
                // registered above.
                CommandBarButton menuItem = new CommandBarButton(text, text, null, urn, null, null);
                menuItem.DisplayStyle = CommandBarControl.ItemDisplayStyle.Text;
                parentControl.AddSubItem(menuItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Revokes the command before removing the button from its parent; failures are swallowed.
        /// </summary>
        private void RemoveMenuItem(string urn)
        {
            try
            {
                application.RevokeCommand(urn);
                CommandBarControl menuItem = application.Explorer.CommandBarCollection[CONNECTED_MENUBAR].ControlCollection[urn];
                application.Explorer.CommandBarCollection[CONNECTED_MENUBAR].ControlCollection[GetParentControlURN(urn)].RemoveSubItem(menuItem);
            }
            catch
            {
            }
        }

        private bool MenuItemExists(string urn)
        {
            return null != application.Explorer.CommandBarCollection[CONNECTED_MENUBAR].ControlCollection[urn];
        }

        /// <summary>
        /// "…/tools/X/Send" gives "…/tools/X". A URN with no "/" makes LastIndexOf return -1 and
        /// Substring throw.
        /// </summary>
        private string GetParentControlURN(string urn)
        {
            return urn.Substring(0, urn.LastIndexOf("/"));
        }

        #endregion

        private void Database_BeforeDatabaseLock(object sender, Act.Framework.Database.DatabaseLockInformation databaseLockInformation)
        {
        }

        #region RECYCLING

        /// <summary>
        /// In the list view the selected contacts are taken, and in the detail view only the
        /// current one. In any other view the list stays empty, but the dialog is still shown.
        /// </summary>
        private void RecycleContact()
        {
            List<Act.Framework.Contacts.Contact> contacts = new List<Act.Framework.Contacts.Contact>();

            if (application.UIContactManager.GetDefaultContactView().InterfaceDisplayName() == "Contact List")
            {
                foreach (Act.Framework.Contacts.Contact contact in application.UIContactManager.GetDefaultContactView().GetSelectedContacts())
                    contacts.Add(contact);
            }
            else
            {
                if (application.UIContactManager.GetDefaultContactView().InterfaceDisplayName() == "Contact Detail")
                {
                    contacts.Add(application.ApplicationState.CurrentContact);
                }
            }

            ConfirmSendToRecycleBin confirm = new ConfirmSendToRecycleBin(application, contacts);

            DialogResult result = confirm.ShowDialog();


            // OK recycles the gathered contacts, and Yes recycles the whole current contact list.
            // Any other result recycles nothing.
            if (result == DialogResult.OK)
            {
                RecyclingManager rm = new RecyclingManager(application);
                rm.AddToRecycleBin(contacts);
            }
            else if (result == DialogResult.Yes)
            {
                RecyclingManager rm = new RecyclingManager(application);
                rm.AddToRecycleBin(application.ApplicationState.CurrentContactList);
            }

            // The view is refreshed whatever the dialog returned.
            application.RefreshView("Act.UI.IContactDetailView");
        }

        #endregion

    }

}
