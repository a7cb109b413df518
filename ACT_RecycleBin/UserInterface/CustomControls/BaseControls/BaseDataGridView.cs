namespace ACT_RecycleBin.UserInterface.CustomControls.BaseControls
{
	using System;
	using System.Windows.Forms;
	//-------------------------------------------------------------------------------------------------

	public class BaseDataGridView : DataGridView
	{
		public new object DataSource
		{
			get { return base.DataSource; }
			set
			{
				// Mono writes the current cell back to its row when the source changes, even when the
				// user left it unchanged; as on Windows, only a changed cell is kept.
				if (!this.IsCurrentCellDirty)
					this.CancelEdit();
				base.DataSource = value;
			}
		}

		//-------------------------------------------------------------------------------------------------

		protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
		{
			base.OnDataBindingComplete(e);
			this.AfterDataSourceChanged();
		}

		//-------------------------------------------------------------------------------------------------

		protected virtual void AfterDataSourceChanged()
		{
		}

		//-------------------------------------------------------------------------------------------------

		protected virtual void Format()
		{
		}

		//-------------------------------------------------------------------------------------------------

		/// <summary>
		/// Shows and formats the column of this name; a grid whose data source has no such column
		/// is left as it is.
		/// </summary>
		protected void FormatDataGridViewColumn(string name, string header, int displayIndex, bool readOnly, float fillWeight, DataGridViewContentAlignment alignment = DataGridViewContentAlignment.MiddleLeft)
		{
			DataGridViewColumn column = this.Columns[name];
			if (column == null)
				return;

			column.Visible = true;
			column.HeaderText = header;
			column.DisplayIndex = displayIndex;
			column.ReadOnly = readOnly;
			column.FillWeight = fillWeight;
			column.DefaultCellStyle.Alignment = alignment;
		}
	}
}
