namespace ACT_RecycleBin.BusinessRules
{
	using System;
	using Ixleria.Common.Classes;
	using Ixleria.Configuration;
	//-------------------------------------------------------------------------------------------------

	public class LicenceManager
	{
		//-------------------------------------------------------------------------------------------------

		/// <summary>
		/// True only when the licence key in the settings decrypts to this machine's name.
		/// </summary>
		static public bool IsAuthorised
		{
			get
			{
				string key = Settings.GetValue("LicenceKey");
				if (key == string.Empty)
					return false;

				try
				{
					return Encryption.DecryptString(key, AssemblyInfo.CompanyName) == Environment.MachineName;
				}
				catch (Exception)
				{
					// a key that is not valid Base64 or does not decrypt is no licence
					return false;
				}
			}
		}
	}
}
