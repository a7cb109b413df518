// Stand-in for the CRM host's framework (Act.Framework.*, Act.Shared.Collections): contacts held in
// memory, loaded from a CSV file whose header names the fields. Only what the plug-in calls.
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;
using Act.Framework.Contacts;
using Act.Shared.Collections;

namespace Act.Shared.Collections
{
    public interface IData
    {
    }

    public class DataList<T> : List<T>
    {
        public event EventHandler DataRefreshed;

        public virtual void RefreshData()
        {
            if (DataRefreshed != null)
                DataRefreshed(this, EventArgs.Empty);
        }
    }
}

namespace Act.Framework
{
    public class ActFramework
    {
        public ActFramework(string contactsCsvFile)
        {
            Contacts = new ContactManager(contactsCsvFile);
            Database = new Database.DatabaseManager();
            CurrentLookupContactList = Contacts.GetContacts();
        }

        public bool IsLoggedOn { get; internal set; }

        /// <summary>The name of the logged-on user.</summary>
        public string CurrentUser { get; internal set; }

        public Database.DatabaseManager Database { get; private set; }

        public ContactManager Contacts { get; private set; }

        public ContactList CurrentLookupContactList { get; internal set; }
    }
}

namespace Act.Framework.Database
{
    public class DatabaseLockInformation
    {
    }

    public delegate void DatabaseLockHandler(object sender, DatabaseLockInformation lockInformation);

    public class DatabaseManager
    {
        public event DatabaseLockHandler BeforeDatabaseLock;
    }
}

namespace Act.Framework.Contacts
{
    public class Contact : IData
    {
        internal Contact()
        {
            Fields = new Dictionary<string, object>();
        }

        /// <summary>The contact's field values by field name; an empty field holds null.</summary>
        public Dictionary<string, object> Fields { get; private set; }

        public string FullName
        {
            get { return Convert.ToString(Fields["Name"]); }
        }

        public string Company
        {
            get { return Convert.ToString(Fields["Company"]); }
        }
    }

    public class ContactList : DataList<IData>
    {
        private readonly ContactManager manager;

        internal ContactList(ContactManager manager, IEnumerable<Contact> contacts)
        {
            this.manager = manager;
            AddRange(contacts);
        }

        /// <summary>Drops the contacts deleted from the database, then tells the views.</summary>
        public override void RefreshData()
        {
            RemoveAll(contact => !manager.Contains((Contact)contact));
            base.RefreshData();
        }
    }

    public class ContactManager
    {
        private readonly List<Contact> contacts = new List<Contact>();
        private readonly string[] fieldNames;

        internal ContactManager(string csvFile)
        {
            using (TextFieldParser parser = new TextFieldParser(csvFile))
            {
                parser.SetDelimiters(",");
                fieldNames = parser.ReadFields();
                while (!parser.EndOfData)
                {
                    string[] values = parser.ReadFields();
                    Contact contact = new Contact();
                    for (int i = 0; i < fieldNames.Length; i++)
                        contact.Fields[fieldNames[i]] = i < values.Length && values[i] != "" ? values[i] : null;
                    contacts.Add(contact);
                }
            }
        }

        public string[] GetFieldNames()
        {
            return (string[])fieldNames.Clone();
        }

        /// <summary>All contacts of the database.</summary>
        public ContactList GetContacts()
        {
            return new ContactList(this, contacts);
        }

        public void DeleteContact(Contact contact)
        {
            contacts.Remove(contact);
        }

        internal bool Contains(Contact contact)
        {
            return contacts.Contains(contact);
        }
    }
}
