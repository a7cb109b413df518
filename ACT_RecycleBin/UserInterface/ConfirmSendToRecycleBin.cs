/*
 * Dialog that lists the contacts about to be recycled and lets the user recycle either just those
 * contacts or the whole current lookup list. The two-argument constructor stores the application
 * and the contacts. On Load, FillWorkArea binds a FullName/Company table to the grid and writes
 * the instruction text. It then enables the buttons based on the licence, Preferences.IsValid and
 * whether the current lookup covers all contacts. The user's choice comes back through
 * DialogResult: OK for the listed contacts, Yes for the lookup list.
 */
namespace ACT_RecycleBin.UserInterface
{
	using ACT_RecycleBin.BusinessRules;
	using ACT_RecycleBin.UserInterface.CustomControls;
	using ACT_RecycleBin.UserInterface.CustomControls.DataGridViews;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Text;
	using System.Windows.Forms;
	using Act.Framework.Contacts;
	using Act.UI;
	//-------------------------------------------------------------------------------------------------

	public class ConfirmSendToRecycleBin : BaseForm
	{
		/// <summary>
		/// Holds designer components, which Dispose releases; it stays null when the designer adds
		/// none.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if ((disposing) && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			this.questionLabel = new Label();
			this.deleteContactButton = new Button();
			this.deleteContactListButton = new Button();
			this.licenceWarningNotificationBar1 = new LicenceWarningNotificationBar();
			this.gridView = new RecycledContactsGridView();
			this.gbButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// gbButtons
			// 
			this.gbButtons.Controls.Add(this.deleteContactButton);
			this.gbButtons.Controls.Add(this.deleteContactListButton);
			this.gbButtons.Location = new System.Drawing.Point(0, 366);
			this.gbButtons.Size = new System.Drawing.Size(706, 48);
			this.gbButtons.Controls.SetChildIndex(this.deleteContactListButton, 0);
			this.gbButtons.Controls.SetChildIndex(this.deleteContactButton, 0);
			this.gbButtons.Controls.SetChildIndex(this.btnOK, 0);
			this.gbButtons.Controls.SetChildIndex(this.btnCancel, 0);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.btnCancel.Location = new System.Drawing.Point(607, 17);
			this.btnCancel.Size = new System.Drawing.Size(87, 27);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.btnOK.Location = new System.Drawing.Point(650, 17);
			this.btnOK.Size = new System.Drawing.Size(87, 27);
			this.btnOK.Visible = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// questionLabel
			// 
			this.questionLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.questionLabel.Font = new System.Drawing.Font("Calibri", 12F);
			this.questionLabel.Location = new System.Drawing.Point(0, 233);
			this.questionLabel.Name = "questionLabel";
			this.questionLabel.Size = new System.Drawing.Size(706, 133);
			this.questionLabel.TabIndex = 1;
			this.questionLabel.Text = "what to do..?";
			this.questionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// deleteContactButton
			// 
			this.deleteContactButton.Location = new System.Drawing.Point(28, 17);
			this.deleteContactButton.Name = "deleteContactButton";
			this.deleteContactButton.Size = new System.Drawing.Size(170, 27);
			this.deleteContactButton.TabIndex = 2;
			this.deleteContactButton.Text = "Send Contact to Recycle Bin";
			this.deleteContactButton.UseVisualStyleBackColor = true;
			this.deleteContactButton.Click += new System.EventHandler(this.deleteContactButton_Click);
			// 
			// deleteContactListButton
			// 
			this.deleteContactListButton.Location = new System.Drawing.Point(288, 17);
			this.deleteContactListButton.Name = "deleteContactListButton";
			this.deleteContactListButton.Size = new System.Drawing.Size(170, 27);
			this.deleteContactListButton.TabIndex = 3;
			this.deleteContactListButton.Text = "Send List to Recycle Bin";
			this.deleteContactListButton.UseVisualStyleBackColor = true;
			this.deleteContactListButton.Click += new System.EventHandler(this.deleteContactListButton_Click);
			// 
			// licenceWarningNotificationBar1
			// 
			this.licenceWarningNotificationBar1.BackColor = System.Drawing.SystemColors.Info;
			this.licenceWarningNotificationBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.licenceWarningNotificationBar1.ImageIndex = 0;
			this.licenceWarningNotificationBar1.Location = new System.Drawing.Point(0, 0);
			this.licenceWarningNotificationBar1.Name = "licenceWarningNotificationBar1";
			this.licenceWarningNotificationBar1.OnClickMenuStrip = null;
			this.licenceWarningNotificationBar1.PlaySoundWhenShown = true;
			this.licenceWarningNotificationBar1.Size = new System.Drawing.Size(706, 27);
			this.licenceWarningNotificationBar1.SmallImageList = null;
			this.licenceWarningNotificationBar1.TabIndex = 2;
			this.licenceWarningNotificationBar1.Text = "licenceWarningNotificationBar1";
			this.licenceWarningNotificationBar1.Visible = false;
			// 
			// gridView
			// 
			this.gridView.AllowUserToAddRows = false;
			this.gridView.AllowUserToDeleteRows = false;
			this.gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.gridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.gridView.BackgroundColor = System.Drawing.Color.White;
			this.gridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle.Font = new System.Drawing.Font("Calibri", 9.75F);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
			this.gridView.DefaultCellStyle = dataGridViewCellStyle;
			this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridView.EditMode = DataGridViewEditMode.EditOnEnter;
			this.gridView.Font = new System.Drawing.Font("Calibri", 9.75F);
			this.gridView.Location = new System.Drawing.Point(0, 27);
			this.gridView.Name = "gridView";
			this.gridView.RowHeadersVisible = false;
			this.gridView.RowTemplate.Height = 24;
			this.gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.gridView.Size = new System.Drawing.Size(706, 206);
			this.gridView.TabIndex = 3;
			// 
			// ConfirmSendToRecycleBin
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(706, 414);
			this.Controls.Add(this.gridView);
			this.Controls.Add(this.questionLabel);
			this.Controls.Add(this.licenceWarningNotificationBar1);
			this.Name = "ConfirmSendToRecycleBin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Confirm Send To Recycle Bin";
			this.Load += new System.EventHandler(this.Form_Load);
			this.Controls.SetChildIndex(this.licenceWarningNotificationBar1, 0);
			this.Controls.SetChildIndex(this.gbButtons, 0);
			this.Controls.SetChildIndex(this.questionLabel, 0);
			this.Controls.SetChildIndex(this.gridView, 0);
			this.gbButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Label questionLabel;
		private Button deleteContactButton;
		private Button deleteContactListButton;
		private LicenceWarningNotificationBar licenceWarningNotificationBar1;
		private RecycledContactsGridView gridView;

		/// <summary>
		/// Both are set only by the two-argument constructor. With the parameterless one they stay
		/// null, so FillWorkArea throws and Form_Load reports the error through _ErrorBox.
		/// </summary>
		private ActApplication application;
		private List<Contact> recycleContacts;

		//-------------------------------------------------------------------------------------------------

		public ConfirmSendToRecycleBin()
		{
			this.InitializeComponent();
		}

		//-------------------------------------------------------------------------------------------------

		public ConfirmSendToRecycleBin(ActApplication application, List<Contact> contacts)
			: this()
		{
			this.application = application;
			this.recycleContacts = contacts;
		}

		//-------------------------------------------------------------------------------------------------

		

		private void Form_Load(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				this.FillWorkArea();
			}
			catch (Exception ex)
			{
				// ex.ToString includes the exception type and stack trace, not only the message.
				this._ErrorBox(ex.ToString());
			}
			finally
			{
				// Restores the cursor even when loading failed.
				this.Cursor = Cursors.Default;
			}
		}

		//-------------------------------------------------------------------------------------------------

		private void FillWorkArea()
		{
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.StartPosition = FormStartPosition.CenterScreen;

			DataTable dt = this.BuildContactsTable();
			this.gridView.DataSource = dt;

			this.questionLabel.Text = this.BuildQuestionLabel();

			// Setup Button Enable State
			bool IsLicenceValid = LicenceManager.IsAuthorised;
			// This runs after BuildQuestionLabel, so these assignments set the final Enabled state
			// and replace the value BuildQuestionLabel gave the list button.
			this.deleteContactButton.Enabled = IsLicenceValid && Preferences.IsValid;  // when valid licence and have some preferences
			this.deleteContactListButton.Enabled = IsLicenceValid && Preferences.IsValid && !this.application.ApplicationState.IsCurrentContactQueryAllContacts;  // when valid licence, have some preferences and can see the contact list

			// Setup Warning
			this.licenceWarningNotificationBar1.SetLicenceWarningNotificationBar(true);
			this.licenceWarningNotificationBar1.SetPreferencesNotSetNotificationBar(false);
		}

		//-------------------------------------------------------------------------------------------------

		private DataTable BuildContactsTable()
		{
			DataTable table = new DataTable();
			table.Columns.Add("FullName", typeof(string));
			table.Columns.Add("Company", typeof(string));

			// An empty contact list gives an empty table. The column names must match the names
			// RecycledContactsGridView formats, FullName and Company.
			foreach (Contact contact in this.recycleContacts)
			{
				table.Rows.Add(contact.FullName, contact.Company);
			}

			return table;
		}

		//-------------------------------------------------------------------------------------------------

		private string BuildQuestionLabel()
		{
			StringBuilder sb = new StringBuilder();

			this.deleteContactListButton.Enabled = false;
			string line1 = string.Format("If you want to move the above contact(s) to the recycle bin then click '{0}' button", this.deleteContactButton.Text);
			// Count is the size of the current lookup list; for example, a lookup of 25 contacts
			// gives "move all 25 contacts".
			string line2 = string.Format("If you want to move all {0} contacts from the current lookup list then click '{1}' button", this.application.ApplicationState.CurrentContactList.Count.ToString(),this.deleteContactListButton.Text);
			string line3 = "If you want to cancel this operation then click 'Cancel' button";
			sb.AppendLine(line1);

			// The list option text and the list button apply only when the current lookup is
			// narrower than all contacts.
			if (!this.application.ApplicationState.IsCurrentContactQueryAllContacts)
			{
				sb.AppendLine();
				sb.AppendLine(line2);

				this.deleteContactListButton.Enabled = true;
			}

			sb.AppendLine();
			sb.AppendLine(line3);

			return sb.ToString();
		}

		//-------------------------------------------------------------------------------------------------

		private void btnOK_Click(object sender, EventArgs e)
		{
		}

		//-------------------------------------------------------------------------------------------------

		private void btnCancel_Click(object sender, EventArgs e)
		{	
		}

		//-------------------------------------------------------------------------------------------------

		private void deleteContactButton_Click(object sender, EventArgs e)
		{
			// OK marks the listed-contacts choice, as distinct from the Yes that
			// deleteContactListButton_Click returns for the whole list.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		//-------------------------------------------------------------------------------------------------

		private void deleteContactListButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}

		
	}
}
