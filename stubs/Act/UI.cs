// Stand-in for the CRM host's application and its Explorer window (Act.UI, Act.UI.Core): a plain
// window with the contact grid and the View, Lookup and Tools menus. Only what the plug-in calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Act.Framework;
using Act.Framework.Contacts;
using Act.UI.Core;

namespace Act.UI
{
    public interface IPlugin
    {
        void OnLoad(ActApplication application);

        void OnUnLoad();
    }

    public delegate void CommandHandler(string command);

    public enum RegisterType
    {
        AllowMultiple
    }

    public class ActApplication
    {
        private readonly Dictionary<string, CommandHandler> commands = new Dictionary<string, CommandHandler>();

        public ActApplication(string contactsCsvFile)
        {
            ActFramework = new ActFramework(contactsCsvFile);
            ApplicationState = new ApplicationState(this);
            UIContactManager = new UIContactManager(this);
            Explorer = new Explorer(this);
        }

        public event EventHandler AfterLogon;

        public event EventHandler BeforeLogoff;

        public ActFramework ActFramework { get; private set; }

        public Explorer Explorer { get; private set; }

        public UIContactManager UIContactManager { get; private set; }

        public ApplicationState ApplicationState { get; private set; }

        public void Logon(string userName)
        {
            ActFramework.CurrentUser = userName;
            ActFramework.IsLoggedOn = true;
            if (AfterLogon != null)
                AfterLogon(this, EventArgs.Empty);
        }

        public void Logoff()
        {
            if (BeforeLogoff != null)
                BeforeLogoff(this, EventArgs.Empty);
            ActFramework.IsLoggedOn = false;
        }

        /// <summary>A command registered again (AllowMultiple) takes the new handler.</summary>
        public void RegisterCommand(string urn, CommandHandler handler, RegisterType registerType)
        {
            commands[urn] = handler;
        }

        public void RevokeCommand(string urn)
        {
            commands.Remove(urn);
        }

        /// <summary>Runs the command registered for the URN, as a click on its menu item does; false when none is.</summary>
        public bool RunCommand(string urn)
        {
            CommandHandler handler;
            if (!commands.TryGetValue(urn, out handler))
                return false;
            handler(urn);
            return true;
        }

        public void RefreshView(string viewName)
        {
            Explorer.ShowContacts();
        }
    }

    public class ApplicationState
    {
        private readonly ActApplication application;

        internal ApplicationState(ActApplication application)
        {
            this.application = application;
        }

        public Contact CurrentContact
        {
            get
            {
                DataGridViewRow row = application.Explorer.Grid.CurrentRow;
                return row == null ? null : (Contact)row.Tag;
            }
        }

        public ContactList CurrentContactList
        {
            get { return application.ActFramework.CurrentLookupContactList; }
        }

        public bool IsCurrentContactQueryAllContacts { get; internal set; } = true;
    }

    public class UIContactManager
    {
        private readonly ContactView view;

        internal UIContactManager(ActApplication application)
        {
            view = new ContactView(application);
        }

        public ContactView GetDefaultContactView()
        {
            return view;
        }
    }

    public class ContactView
    {
        private readonly ActApplication application;

        internal ContactView(ActApplication application)
        {
            this.application = application;
        }

        internal string DisplayName { get; set; } = "Contact List";

        public string InterfaceDisplayName()
        {
            return DisplayName;
        }

        public Contact[] GetSelectedContacts()
        {
            return application.Explorer.Grid.SelectedRows.Cast<DataGridViewRow>()
                .OrderBy(row => row.Index).Select(row => (Contact)row.Tag).ToArray();
        }
    }

    /// <summary>The host's main window: the grid shows the current lookup.</summary>
    public class Explorer : Form
    {
        public const string ToolsMenuUrn = "act-ui://com.act/application/menu/tools";

        private readonly ActApplication application;
        private readonly MenuStrip menuStrip = new MenuStrip();

        internal Explorer(ActApplication application)
        {
            this.application = application;
            Text = "Contacts";
            Size = new Size(800, 500);

            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            foreach (string fieldName in application.ActFramework.Contacts.GetFieldNames())
                Grid.Columns.Add(fieldName, fieldName);

            ToolStripMenuItem view = new ToolStripMenuItem("&View");
            view.DropDownItems.Add("Contact List", null, (s, e) => SetView("Contact List"));
            view.DropDownItems.Add("Contact Detail", null, (s, e) => SetView("Contact Detail"));
            ToolStripMenuItem lookup = new ToolStripMenuItem("&Lookup");
            lookup.DropDownItems.Add("All Contacts", null, (s, e) => LookupAllContacts());
            lookup.DropDownItems.Add("Selected Contacts", null, (s, e) => LookupSelectedContacts());
            CommandBarControl tools = new CommandBarControl(application, "&Tools", ToolsMenuUrn);
            menuStrip.Items.AddRange(new ToolStripItem[] { view, lookup, tools.MenuItem });

            CommandBarCollection = new Dictionary<string, CommandBar>();
            CommandBarCollection["Connected Menus"] = new CommandBar(tools);

            Controls.Add(Grid);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            SetLookup(application.ActFramework.CurrentLookupContactList, true);
            SetView("Contact List");
        }

        public Dictionary<string, CommandBar> CommandBarCollection { get; private set; }

        public DataGridView Grid { get; private set; }

        public void SetView(string displayName)
        {
            application.UIContactManager.GetDefaultContactView().DisplayName = displayName;
            Text = "Contacts - " + displayName;
        }

        public void LookupAllContacts()
        {
            SetLookup(application.ActFramework.Contacts.GetContacts(), true);
        }

        public void LookupSelectedContacts()
        {
            Contact[] selected = application.UIContactManager.GetDefaultContactView().GetSelectedContacts();
            SetLookup(new ContactList(application.ActFramework.Contacts, selected), false);
        }

        /// <summary>Re-reads the grid from the current lookup.</summary>
        public void ShowContacts()
        {
            Grid.Rows.Clear();
            foreach (Contact contact in application.ActFramework.CurrentLookupContactList)
            {
                int index = Grid.Rows.Add(Grid.Columns.Cast<DataGridViewColumn>().Select(column => contact.Fields[column.Name]).ToArray());
                Grid.Rows[index].Tag = contact;
            }
        }

        private void SetLookup(ContactList contacts, bool allContacts)
        {
            contacts.DataRefreshed += (s, e) => ShowContacts();
            application.ActFramework.CurrentLookupContactList = contacts;
            application.ApplicationState.IsCurrentContactQueryAllContacts = allContacts;
            ShowContacts();
        }
    }
}

namespace Act.UI.Core
{
    public class CommandBar
    {
        internal CommandBar(CommandBarControl root)
        {
            ControlCollection = new CommandBarControlCollection(root);
        }

        public CommandBarControlCollection ControlCollection { get; private set; }
    }

    public class CommandBarControlCollection
    {
        private readonly CommandBarControl root;

        internal CommandBarControlCollection(CommandBarControl root)
        {
            this.root = root;
        }

        /// <summary>The control with this URN at any depth of the bar, or null.</summary>
        public CommandBarControl this[string urn]
        {
            get { return root.Find(urn); }
        }
    }

    public class CommandBarControl
    {
        public enum ItemDisplayStyle
        {
            Text
        }

        private readonly List<CommandBarControl> subItems = new List<CommandBarControl>();
        private ActApplication application;

        internal CommandBarControl(ActApplication application, string text, string urn)
        {
            this.application = application;
            Urn = urn;
            MenuItem = new ToolStripMenuItem(text);
            MenuItem.Click += (s, e) =>
            {
                if (this.application != null)
                    this.application.RunCommand(Urn);
            };
        }

        public string Urn { get; private set; }

        public ToolStripMenuItem MenuItem { get; private set; }

        public ItemDisplayStyle DisplayStyle
        {
            set { MenuItem.DisplayStyle = ToolStripItemDisplayStyle.Text; }
        }

        public void AddSubItem(CommandBarControl control)
        {
            control.application = application;
            subItems.Add(control);
            MenuItem.DropDownItems.Add(control.MenuItem);
        }

        public void RemoveSubItem(CommandBarControl control)
        {
            subItems.Remove(control);
            MenuItem.DropDownItems.Remove(control.MenuItem);
        }

        internal CommandBarControl Find(string urn)
        {
            if (Urn == urn)
                return this;
            return subItems.Select(item => item.Find(urn)).FirstOrDefault(found => found != null);
        }
    }

    public class CommandBarButton : CommandBarControl
    {
        public CommandBarButton(string text, string toolTipText, Image image, string urn, object x, object y)
            : base(null, text, urn)
        {
            MenuItem.ToolTipText = toolTipText;
            MenuItem.Image = image;
        }
    }
}
