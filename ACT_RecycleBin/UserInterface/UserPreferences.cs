namespace ACT_RecycleBin.UserInterface
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using ACT_RecycleBin.BusinessRules;
	using Act.UI;
	//-------------------------------------------------------------------------------------------------

	/// <summary>
	/// Chooses the contact fields that hold the date a contact was added to the recycle bin and who
	/// added it; OK keeps the choice in the preferences.
	/// </summary>
	public class UserPreferences : BaseForm
	{
		private Label dateAddedLabel;
		private ComboBox dateAddedComboBox;
		private Label addedByLabel;
		private ComboBox addedByComboBox;

		private ActApplication application;

		//-------------------------------------------------------------------------------------------------

		public UserPreferences(ActApplication application)
		{
			this.application = application;
			this.InitializeComponent();
		}

		//-------------------------------------------------------------------------------------------------

		private void InitializeComponent()
		{
			this.dateAddedLabel = new Label();
			this.dateAddedComboBox = new ComboBox();
			this.addedByLabel = new Label();
			this.addedByComboBox = new ComboBox();
			this.SuspendLayout();
			// 
			// dateAddedLabel
			// 
			this.dateAddedLabel.Location = new Point(12, 20);
			this.dateAddedLabel.Name = "dateAddedLabel";
			this.dateAddedLabel.Size = new Size(360, 20);
			this.dateAddedLabel.Text = "Field holding the date a contact was added to the bin:";
			// 
			// dateAddedComboBox
			// 
			this.dateAddedComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.dateAddedComboBox.Location = new Point(12, 43);
			this.dateAddedComboBox.Name = "dateAddedComboBox";
			this.dateAddedComboBox.Size = new Size(360, 23);
			// 
			// addedByLabel
			// 
			this.addedByLabel.Location = new Point(12, 90);
			this.addedByLabel.Name = "addedByLabel";
			this.addedByLabel.Size = new Size(360, 20);
			this.addedByLabel.Text = "Field holding who added it:";
			// 
			// addedByComboBox
			// 
			this.addedByComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.addedByComboBox.Location = new Point(12, 113);
			this.addedByComboBox.Name = "addedByComboBox";
			this.addedByComboBox.Size = new Size(360, 23);
			// 
			// btnOK
			// 
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// UserPreferences
			// 
			this.AcceptButton = this.btnOK;
			this.Controls.Add(this.dateAddedLabel);
			this.Controls.Add(this.dateAddedComboBox);
			this.Controls.Add(this.addedByLabel);
			this.Controls.Add(this.addedByComboBox);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "UserPreferences";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Preferences";
			this.Load += new EventHandler(this.UserPreferences_Load);
			this.ResumeLayout(false);
		}

		//-------------------------------------------------------------------------------------------------

		private void UserPreferences_Load(object sender, EventArgs e)
		{
			try
			{
				string[] fieldNames = this.application.ActFramework.Contacts.GetFieldNames();
				this.dateAddedComboBox.Items.AddRange(fieldNames);
				this.addedByComboBox.Items.AddRange(fieldNames);
				this.dateAddedComboBox.SelectedItem = Preferences.DateAddedFieldName;
				this.addedByComboBox.SelectedItem = Preferences.AddedByFieldName;
			}
			catch (Exception ex)
			{
				this._ErrorBox(ex.Message);
			}
		}

		//-------------------------------------------------------------------------------------------------

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				Preferences.DateAddedFieldName = Convert.ToString(this.dateAddedComboBox.SelectedItem);
				Preferences.AddedByFieldName = Convert.ToString(this.addedByComboBox.SelectedItem);
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				this._ErrorBox(ex.Message);
			}
		}
	}
}
