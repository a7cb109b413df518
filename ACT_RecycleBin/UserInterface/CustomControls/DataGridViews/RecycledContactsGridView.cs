/*
 * Data grid that, after each data source change, hides every column and then shows a fixed set of
 * named columns in a fixed order through FormatDataGridViewColumn.
 */
namespace ACT_RecycleBin.UserInterface.CustomControls.DataGridViews
{
	using ACT_RecycleBin.UserInterface.CustomControls.BaseControls;
	using System.Windows.Forms;
	//-------------------------------------------------------------------------------------------------

	public class RecycledContactsGridView : BaseDataGridView
	{
		protected override void AfterDataSourceChanged()
		{ 
			this.Format(); 
		}
		//-------------------------------------------------------------------------------------------------

		protected override void Format()
		{
			//Sets all column Visible == False
			foreach (DataGridViewColumn col in this.Columns)
			{
				// Hiding every column first means any column not named below stays invisible.
				col.Visible = false;
			}

			// sets custom columns
			// ------------------------
			FormatDataGridViewColumn("Select", "Select", 0, false, 80.0F, DataGridViewContentAlignment.MiddleCenter);
			// These names must match the data source's column names, such as the FullName and
			// Company columns that ConfirmSendToRecycleBin builds.
			FormatDataGridViewColumn("FullName", "Name", 1, true, 350.0f);
			FormatDataGridViewColumn("Company", "Company", 2, true, 350.0f);
			FormatDataGridViewColumn("DateAdded", "Date Added", 3, true, 100.0f);
			FormatDataGridViewColumn("AddedBy", "Added By", 4, true, 200.0f);
		}
	}
}
