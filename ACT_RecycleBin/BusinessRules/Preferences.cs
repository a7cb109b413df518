namespace ACT_RecycleBin.BusinessRules
{
	using Ixleria.Configuration;
	//-------------------------------------------------------------------------------------------------

	/// <summary>
	/// Which contact fields hold the date a contact was added to the recycle bin and who added it.
	/// </summary>
	public class Preferences
	{
		//-------------------------------------------------------------------------------------------------

		static public string DateAddedFieldName
		{
			get { return Settings.GetValue("DateAddedField"); }
			set { Settings.SetValue("DateAddedField", value); }
		}

		//-------------------------------------------------------------------------------------------------

		static public string AddedByFieldName
		{
			get { return Settings.GetValue("AddedByField"); }
			set { Settings.SetValue("AddedByField", value); }
		}

		//-------------------------------------------------------------------------------------------------

		static public bool IsValid
		{
			get { return DateAddedFieldName != string.Empty && AddedByFieldName != string.Empty; }
		}
	}
}
