namespace ACT_RecycleBin.Properties
{
	using System.Drawing;
	//-------------------------------------------------------------------------------------------------

	/// <summary>
	/// The images shipped inside the assembly (blank placeholders).
	/// </summary>
	internal class Resources
	{
		internal static Bitmap Deletion_icon { get { return Load("Deletion_icon"); } }

		internal static Bitmap Approve_icon { get { return Load("Approve_icon"); } }

		internal static Bitmap information_icon { get { return Load("information_icon"); } }

		internal static Bitmap preferences { get { return Load("preferences"); } }

		//-------------------------------------------------------------------------------------------------

		private static Bitmap Load(string name)
		{
			return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("ACT_RecycleBin.Properties." + name + ".png"));
		}
	}
}
