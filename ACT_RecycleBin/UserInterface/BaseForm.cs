namespace ACT_RecycleBin.UserInterface
{
	using System.Drawing;
	using System.Windows.Forms;
	//-------------------------------------------------------------------------------------------------

	/// <summary>
	/// The plug-in's dialogs: a strip of buttons along the bottom holding OK and Cancel; Cancel
	/// closes the dialog.
	/// </summary>
	public class BaseForm : Form
	{
		protected GroupBox gbButtons;
		protected Button btnOK;
		protected Button btnCancel;

		//-------------------------------------------------------------------------------------------------

		public BaseForm()
		{
			this.gbButtons = new GroupBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.gbButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbButtons
			// 
			this.gbButtons.Controls.Add(this.btnOK);
			this.gbButtons.Controls.Add(this.btnCancel);
			this.gbButtons.Dock = DockStyle.Bottom;
			this.gbButtons.Location = new Point(0, 218);
			this.gbButtons.Name = "gbButtons";
			this.gbButtons.Size = new Size(384, 48);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnOK.Location = new Point(192, 17);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(87, 27);
			this.btnOK.Text = "&OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(285, 17);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(87, 27);
			this.btnCancel.Text = "&Cancel";
			// 
			// BaseForm
			// 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(384, 266);
			this.Controls.Add(this.gbButtons);
			this.Font = new Font("Segoe UI", 9F);
			this.gbButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		//-------------------------------------------------------------------------------------------------

		protected void _ErrorBox(string text)
		{
			MessageBox.Show(this, text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
