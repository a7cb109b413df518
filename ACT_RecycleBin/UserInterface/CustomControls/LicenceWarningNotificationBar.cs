namespace ACT_RecycleBin.UserInterface.CustomControls
{
	using System;
	using System.Drawing;
	using System.Media;
	using System.Windows.Forms;
	using ACT_RecycleBin.BusinessRules;
	//-------------------------------------------------------------------------------------------------

	/// <summary>
	/// A bar across the top of a dialog that tells the user the plug-in is not licensed, or that its
	/// preferences are not set; it is hidden while there is nothing to tell.
	/// </summary>
	public class LicenceWarningNotificationBar : Label
	{
		private bool showLicenceWarning;
		private bool showPreferencesNotSet;

		public LicenceWarningNotificationBar()
		{
			this.ImageAlign = ContentAlignment.MiddleLeft;
			this.TextAlign = ContentAlignment.MiddleCenter;
		}

		//-------------------------------------------------------------------------------------------------

		public ImageList SmallImageList
		{
			get { return this.ImageList; }
			set { this.ImageList = value; }
		}

		public ContextMenuStrip OnClickMenuStrip { get; set; }

		public bool PlaySoundWhenShown { get; set; }

		//-------------------------------------------------------------------------------------------------

		public void SetLicenceWarningNotificationBar(bool show)
		{
			this.showLicenceWarning = show && !LicenceManager.IsAuthorised;
			this.ShowMessages();
		}

		//-------------------------------------------------------------------------------------------------

		public void SetPreferencesNotSetNotificationBar(bool show)
		{
			this.showPreferencesNotSet = show && !Preferences.IsValid;
			this.ShowMessages();
		}

		//-------------------------------------------------------------------------------------------------

		private void ShowMessages()
		{
			string text = string.Empty;
			if (this.showLicenceWarning)
				text = "This copy is not licensed: sending, restoring and deleting contacts are disabled.";
			if (this.showPreferencesNotSet)
				text = (text + " The recycle bin fields are not set: choose them in Preferences.").Trim();

			bool wasVisible = this.Visible;
			this.Text = text;
			this.Visible = text != string.Empty;

			if (this.Visible && !wasVisible && this.PlaySoundWhenShown)
				SystemSounds.Exclamation.Play();
		}

		//-------------------------------------------------------------------------------------------------

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (this.OnClickMenuStrip != null)
				this.OnClickMenuStrip.Show(this, 0, this.Height);
		}
	}
}
