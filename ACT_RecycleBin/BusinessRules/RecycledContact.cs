namespace ACT_RecycleBin.BusinessRules
{
	using System;
	using Act.Framework.Contacts;
	//-------------------------------------------------------------------------------------------------

	/// <summary>
	/// A contact in the recycle bin, as one row of the recycle bin's grid.
	/// </summary>
	public class RecycledContact
	{
		public RecycledContact(Contact contact, string dateAddedField, string addedByField)
		{
			this.Contact = contact;
			this.FullName = contact.FullName;
			this.Company = contact.Company;
			this.DateAdded = Convert.ToDateTime(contact.Fields[dateAddedField]);
			this.AddedBy = Convert.ToString(contact.Fields[addedByField]);
		}

		//-------------------------------------------------------------------------------------------------

		public bool Select { get; set; }

		public string FullName { get; private set; }

		public string Company { get; private set; }

		public DateTime DateAdded { get; private set; }

		public string AddedBy { get; private set; }

		public Contact Contact { get; private set; }
	}
}
