namespace ACT_RecycleBin.BusinessRules
{
	using System;
	using System.Collections.Generic;
	using Act.Framework.Contacts;
	using Act.UI;
	//-------------------------------------------------------------------------------------------------

	/// <summary>
	/// Sends contacts to the recycle bin, lists, restores and empties them. A contact is in the bin
	/// while the date field chosen in the preferences holds a value.
	/// </summary>
	public class RecyclingManager
	{
		private ActApplication application;

		public RecyclingManager(ActApplication application)
		{
			this.application = application;
		}

		//-------------------------------------------------------------------------------------------------

		public void AddToRecycleBin(List<Contact> contacts)
		{
			string dateAddedField = Preferences.DateAddedFieldName;
			string addedByField = Preferences.AddedByFieldName;

			foreach (Contact contact in contacts)
			{
				contact.Fields[dateAddedField] = DateTime.Now;
				contact.Fields[addedByField] = this.application.ActFramework.CurrentUser;
			}
		}

		//-------------------------------------------------------------------------------------------------

		public void AddToRecycleBin(ContactList contacts)
		{
			this.AddToRecycleBin(contacts.ConvertAll(contact => (Contact)contact));
		}

		//-------------------------------------------------------------------------------------------------

		public List<RecycledContact> GetContactsList()
		{
			List<RecycledContact> list = new List<RecycledContact>();

			// without a date field chosen, no contact can be in the bin
			if (!Preferences.IsValid)
				return list;

			string dateAddedField = Preferences.DateAddedFieldName;
			string addedByField = Preferences.AddedByFieldName;
			foreach (Contact contact in this.application.ActFramework.Contacts.GetContacts())
			{
				if (Convert.ToString(contact.Fields[dateAddedField]) != string.Empty)
					list.Add(new RecycledContact(contact, dateAddedField, addedByField));
			}

			return list;
		}

		//-------------------------------------------------------------------------------------------------

		public void RestoreContact(RecycledContact recycledContact)
		{
			recycledContact.Contact.Fields[Preferences.DateAddedFieldName] = null;
			recycledContact.Contact.Fields[Preferences.AddedByFieldName] = null;
		}

		//-------------------------------------------------------------------------------------------------

		public void EmptyFromRecycleBin(RecycledContact recycledContact)
		{
			this.application.ActFramework.Contacts.DeleteContact(recycledContact.Contact);
		}
	}
}
