namespace ACT_RecycleBin.UserInterface
{
	using System.Drawing;
	using System.Windows.Forms;
	using Ixleria.Common.Classes;
	//-------------------------------------------------------------------------------------------------

	/// <summary>
	/// The About box: product, version, copyright and company.
	/// </summary>
	public class frmAbout : BaseForm
	{
		private Label aboutLabel;

		public frmAbout()
		{
			this.aboutLabel = new Label();
			this.SuspendLayout();
			// 
			// aboutLabel
			// 
			this.aboutLabel.Dock = DockStyle.Fill;
			this.aboutLabel.Font = new Font("Segoe UI", 11F);
			this.aboutLabel.Name = "aboutLabel";
			this.aboutLabel.Text = AssemblyInfo.Product + "\n\nVersion " + AssemblyInfo.Version + "\n" + AssemblyInfo.Copyright + "\n" + AssemblyInfo.CompanyName;
			this.aboutLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btnOK
			// 
			this.btnOK.Visible = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Text = "&Close";
			// 
			// frmAbout
			// 
			this.ClientSize = new Size(384, 226);
			this.Controls.Add(this.aboutLabel);
			this.Controls.SetChildIndex(this.aboutLabel, 0);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About " + AssemblyInfo.Product;
			this.ResumeLayout(false);
		}
	}
}
