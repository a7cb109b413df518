/*
 * Lists the contacts in the host application's recycle bin in a grid, lets the user tick rows, and
 * restores or permanently removes the ticked contacts. On load the window is sized, Restore and
 * Delete are enabled from the licence and preferences, and the grid is bound to the list that
 * RecyclingManager returns. Both ribbon actions go through ApplyChanges, which walks the bound
 * list, calls the manager for each ticked contact, refreshes the host, and then rebinds the grid.
 * Select All and Unselect All change the Select flag on that same bound list. The grid's
 * DataSource is the state these methods share: both ApplyChanges and ContactSelection cast it back
 * to List<RecycledContact>.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ixleria.Configuration;
using Ixleria.Winforms.Controls.Buttons.RibbonStyle;

using Act.UI;
using Act.Shared.Collections;

using ACT_RecycleBin.BusinessRules;
using ACT_RecycleBin.UserInterface.CustomControls;
using ACT_RecycleBin.UserInterface.CustomControls.DataGridViews;

namespace ACT_RecycleBin.UserInterface
{
    public class RecycleBinForm : BaseForm
    {
        #region Enums
        /// <summary>
        /// Chooses which RecyclingManager call ApplyChanges makes for each ticked contact.
        /// </summary>
        enum Action
        {
            Restore,
            Delete
        }
        #endregion

        #region Fields
        /// <summary>
        /// Host application handle. Only the second constructor sets it, and every RecyclingManager
        /// in this form is built from it.
        /// </summary>
        private ActApplication application;
        private Panel topPanel;
        private RibbonMenuButton preferencesMenuButton;
        private Button applyButton;
        private RecycledContactsGridView contactsDataGridView;
        private RibbonMenuButton aboutMenuButton;
        private Button unselectAllButton;
        private Button selectAllButton;
        private RibbonMenuButton deleteMenuButton;
        private RibbonMenuButton restoreMenuButton;
        private LicenceWarningNotificationBar licenceWarningNotificationBar1;
        private IContainer components = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves application null, so loading finds no data to bind and the grid stays empty.
        /// </summary>
        public RecycleBinForm()
        {
            this.InitializeComponent();
        }

        public RecycleBinForm(ActApplication actApplication)
        {
            this.InitializeComponent();
            this.application = actApplication;
        }
        #endregion

        #region GUI Item Events
        private void preferencesMenuButton_Click(object sender, EventArgs e)
        {
            UserPreferences userPreferencesForm = new UserPreferences(application);
            userPreferencesForm.ShowDialog(this);
            userPreferencesForm.Dispose();

            // Rerun after the dialog so Restore and Delete pick up the new Preferences.IsValid.
            // This also resizes the window back to 75% of the screen.
            this.InitialiseScreen();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent. A load failure shows the full exception text,
        /// including the stack trace from ToString, whereas ApplyChanges shows only the message.
        /// </summary>
        private void RecycleBinForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.FillWorkArea();
            }
            catch (Exception ex)
            {
                _ErrorBox(ex.ToString());
            }
            finally
            {
                // The cursor is restored even if loading fails.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region Methods

        #region Private
        /// <summary>
        /// Screen setup runs before the data is bound, so the buttons are already enabled or
        /// disabled when the rows appear.
        /// </summary>
        private void FillWorkArea()
        {
            this.InitialiseScreen();
            this.FillContentsOfRecycleBin();
        }

        private void InitialiseScreen()
        {
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;

            // The window is sized to 75% of the primary working area, for example 1920x1040
            // becomes 1440x780.
            int screenWidth = (int)(Screen.PrimaryScreen.WorkingArea.Width * 0.75);
            int screenHeight = (int)(Screen.PrimaryScreen.WorkingArea.Height * 0.75);
            this.Size = new Size(screenWidth, screenHeight);

            // Both actions need a licence and valid preferences. Either one missing disables both
            // buttons.
            bool isAuthorised = LicenceManager.IsAuthorised;
            this.restoreMenuButton.Enabled = isAuthorised && Preferences.IsValid;
            this.deleteMenuButton.Enabled = isAuthorised && Preferences.IsValid;

            this.licenceWarningNotificationBar1.SetLicenceWarningNotificationBar(true);
            this.licenceWarningNotificationBar1.SetPreferencesNotSetNotificationBar(false);
        }

        /// <summary>
        /// Also called after every Restore or Delete, so the grid always shows the bin as the
        /// manager now reports it.
        /// </summary>
        private void FillContentsOfRecycleBin()
        {
            // Without an application the grid stays unbound, as with the parameterless
            // constructor.
            if (this.application != null)
            {
                // A new manager is created on each fill. Its list is bound as is, and the later
                // casts to List<RecycledContact> rely on it keeping that type.
                RecyclingManager recyclingManager = new RecyclingManager(this.application);
                this.contactsDataGridView.DataSource = recyclingManager.GetContactsList();
            }
        }

        /// <summary>
        /// Returns true only when the whole run completes. Example: with three rows and two ticked,
        /// Restore makes two RestoreContact calls, refreshes the host and grid, and returns true.
        /// Both button handlers discard the result.
        /// </summary>
        private bool ApplyChanges(Action action)
        {
            bool success = false;

            this.Cursor = Cursors.WaitCursor;

            try
            {
                // One manager serves the whole batch of ticked contacts.
                RecyclingManager recyclingManager = new RecyclingManager(this.application);

                //
                // Get each row selection and delete or restore; 
                // the binding list is not used as the check boxes were 
                // binded directly and no synchronization required.
                var contactsList = this.contactsDataGridView.DataSource as List<RecycledContact>;
                // Only ticked rows are acted on. The tick is read straight from the bound
                // RecycledContact objects, because the check box column writes to them directly.
                foreach (RecycledContact c in contactsList)
                {
                    // Unticked rows are skipped. If no row is ticked, the host refresh and grid
                    // reload still run.
                    if (c.Select)
                    {
                        // Delete empties the contact from the bin permanently. Restore returns it.
                        if (action == Action.Restore)
                            recyclingManager.RestoreContact(c);
                        else if (action == Action.Delete)
                            recyclingManager.EmptyFromRecycleBin(c);
                    }
                }

                ((DataList<IData>)this.application.ActFramework.CurrentLookupContactList).RefreshData();

                // Refresh the host's contact views so restored or removed contacts show there
                // without a manual reload.
                this.application.RefreshView("Act.UI.IContactDetailView");

                // To update the grid... reload contacts
                this.FillContentsOfRecycleBin();

                // Set only after every selected contact was processed and the grid reloaded. Any
                // exception leaves it false and shows the message instead.
                success = true;
            }
            catch (Exception ex)
            {
                // Each contact is handled as the loop reaches it, so a failure partway leaves the
                // contacts already processed restored or deleted. The grid is not reloaded in that
                // case.
                _ErrorBox(ex.Message);
            }

            // The cursor is reset after the catch, so it is restored on failure too.
            this.Cursor = Cursors.Default;

            return success;
        }

        #endregion

        #endregion

        #region GUI Item Events
        private void aboutMenuButton_Click(object sender, EventArgs e)
        {
            frmAbout aboutForm = new frmAbout();
            aboutForm.ShowDialog(this);
            aboutForm.Dispose();
        }

        private void restoreMenuButton_Click(object sender, EventArgs e)
        {
            // Runs at once with no confirmation step. The success flag is not used here.
            this.ApplyChanges(Action.Restore);
        }

        private void deleteMenuButton_Click(object sender, EventArgs e)
        {
            // Like Restore, runs at once with no confirmation and ignores the success flag.
            this.ApplyChanges(Action.Delete);
        }

        private void selectAllButton_Click(object sender, EventArgs e)
        {
            this.ContactSelection(true);
        }

        private void unselectAllButton_Click(object sender, EventArgs e)
        {
            this.ContactSelection(false);
        }

        /// <summary>
        /// Sets Select on every bound contact: true ticks all rows and false clears them all.
        /// </summary>
        private void ContactSelection(bool selected)
        {
            var contactsList = contactsDataGridView.DataSource as List<RecycledContact>;
            foreach (RecycledContact c in contactsList)
                c.Select = selected;
            // Clearing DataSource first forces the grid to rebind. Reassigning the same List<T>
            // may be ignored, and a plain List raises no change events, so the ticks would not
            // redraw.
            contactsDataGridView.DataSource = null;
            contactsDataGridView.DataSource = contactsList;
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer container when it exists, then lets BaseForm release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and places the inherited gbButtons, btnOK and btnCancel. The final
        /// SetChildIndex calls leave the grid at index 0, below topPanel, the notification bar and
        /// gbButtons. WinForms docks controls from the highest index down, so the bar takes the top
        /// edge first, the ribbon panel sits under it, and the Fill grid takes whatever space
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.topPanel = new Panel();
            this.deleteMenuButton = new RibbonMenuButton();
            this.restoreMenuButton = new RibbonMenuButton();
            this.aboutMenuButton = new RibbonMenuButton();
            this.preferencesMenuButton = new RibbonMenuButton();
            this.contactsDataGridView = new RecycledContactsGridView();
            this.applyButton = new Button();
            this.selectAllButton = new Button();
            this.unselectAllButton = new Button();
            this.licenceWarningNotificationBar1 = new LicenceWarningNotificationBar();
            this.gbButtons.SuspendLayout();
            this.topPanel.SuspendLayout();
            ((ISupportInitialize)(this.contactsDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // gbButtons
            // 
            this.gbButtons.Controls.Add(this.unselectAllButton);
            this.gbButtons.Controls.Add(this.selectAllButton);
            this.gbButtons.Controls.Add(this.applyButton);
            this.gbButtons.Location = new Point(0, 438);
            this.gbButtons.Size = new Size(1051, 48);
            this.gbButtons.Controls.SetChildIndex(this.btnCancel, 0);
            this.gbButtons.Controls.SetChildIndex(this.applyButton, 0);
            this.gbButtons.Controls.SetChildIndex(this.btnOK, 0);
            this.gbButtons.Controls.SetChildIndex(this.selectAllButton, 0);
            this.gbButtons.Controls.SetChildIndex(this.unselectAllButton, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Location = new Point(952, 17);
            this.btnCancel.Size = new Size(87, 27);
            this.btnCancel.Text = "&Close";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOK.Location = new Point(564, 17);
            this.btnOK.Size = new Size(87, 27);
            this.btnOK.Visible = false;
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.deleteMenuButton);
            this.topPanel.Controls.Add(this.restoreMenuButton);
            this.topPanel.Controls.Add(this.aboutMenuButton);
            this.topPanel.Controls.Add(this.preferencesMenuButton);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new Point(0, 27);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new Size(1051, 80);
            this.topPanel.TabIndex = 1;
            // 
            // deleteMenuButton
            // 
            this.deleteMenuButton.Arrow = RibbonMenuButton.e_arrow.none;
            this.deleteMenuButton.BackColor = Color.Transparent;
            this.deleteMenuButton.ColorBase = Color.LightSteelBlue;
            this.deleteMenuButton.ColorBaseStroke = Color.FromArgb(100, 60, 67, 76);
            this.deleteMenuButton.ColorOn = Color.FromArgb(255, 214, 78);
            this.deleteMenuButton.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this.deleteMenuButton.ColorPress = Color.FromArgb(255, 128, 0);
            this.deleteMenuButton.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.deleteMenuButton.FadingSpeed = 0;
            this.deleteMenuButton.FlatAppearance.BorderSize = 0;
            this.deleteMenuButton.FlatStyle = FlatStyle.Flat;
            this.deleteMenuButton.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.deleteMenuButton.ForeColor = Color.DarkBlue;
            this.deleteMenuButton.GroupPos = RibbonMenuButton.e_groupPos.None;
            this.deleteMenuButton.Image = ACT_RecycleBin.Properties.Resources.Deletion_icon;
            this.deleteMenuButton.ImageLocation = RibbonMenuButton.e_imagelocation.Top;
            this.deleteMenuButton.ImageOffset = 5;
            this.deleteMenuButton.IsPressed = false;
            this.deleteMenuButton.KeepPress = false;
            this.deleteMenuButton.Location = new Point(149, 8);
            this.deleteMenuButton.MaxImageSize = new Point(38, 0);
            this.deleteMenuButton.MenuPos = new Point(0, 0);
            this.deleteMenuButton.Name = "deleteMenuButton";
            this.deleteMenuButton.Radius = 8;
            this.deleteMenuButton.ShowBase = RibbonMenuButton.e_showbase.Yes;
            this.deleteMenuButton.Size = new Size(107, 66);
            this.deleteMenuButton.SplitButton = RibbonMenuButton.e_splitbutton.No;
            this.deleteMenuButton.SplitDistance = 0;
            this.deleteMenuButton.TabIndex = 46;
            this.deleteMenuButton.Text = "Delete";
            this.deleteMenuButton.Title = "";
            this.deleteMenuButton.UseVisualStyleBackColor = true;
            this.deleteMenuButton.Click += new EventHandler(this.deleteMenuButton_Click);
            // 
            // restoreMenuButton
            // 
            this.restoreMenuButton.Arrow = RibbonMenuButton.e_arrow.none;
            this.restoreMenuButton.BackColor = Color.Transparent;
            this.restoreMenuButton.ColorBase = Color.LightSteelBlue;
            this.restoreMenuButton.ColorBaseStroke = Color.FromArgb(100, 60, 67, 76);
            this.restoreMenuButton.ColorOn = Color.FromArgb(255, 214, 78);
            this.restoreMenuButton.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this.restoreMenuButton.ColorPress = Color.FromArgb(255, 128, 0);
            this.restoreMenuButton.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.restoreMenuButton.FadingSpeed = 0;
            this.restoreMenuButton.FlatAppearance.BorderSize = 0;
            this.restoreMenuButton.FlatStyle = FlatStyle.Flat;
            this.restoreMenuButton.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.restoreMenuButton.ForeColor = Color.DarkBlue;
            this.restoreMenuButton.GroupPos = RibbonMenuButton.e_groupPos.None;
            this.restoreMenuButton.Image = ACT_RecycleBin.Properties.Resources.Approve_icon;
            this.restoreMenuButton.ImageLocation = RibbonMenuButton.e_imagelocation.Top;
            this.restoreMenuButton.ImageOffset = 5;
            this.restoreMenuButton.IsPressed = false;
            this.restoreMenuButton.KeepPress = false;
            this.restoreMenuButton.Location = new Point(12, 8);
            this.restoreMenuButton.MaxImageSize = new Point(38, 0);
            this.restoreMenuButton.MenuPos = new Point(0, 0);
            this.restoreMenuButton.Name = "restoreMenuButton";
            this.restoreMenuButton.Radius = 8;
            this.restoreMenuButton.ShowBase = RibbonMenuButton.e_showbase.Yes;
            this.restoreMenuButton.Size = new Size(107, 66);
            this.restoreMenuButton.SplitButton = RibbonMenuButton.e_splitbutton.No;
            this.restoreMenuButton.SplitDistance = 0;
            this.restoreMenuButton.TabIndex = 45;
            this.restoreMenuButton.Text = "Restore";
            this.restoreMenuButton.Title = "";
            this.restoreMenuButton.UseVisualStyleBackColor = true;
            this.restoreMenuButton.Click += new EventHandler(this.restoreMenuButton_Click);
            // 
            // aboutMenuButton
            // 
            this.aboutMenuButton.Arrow = RibbonMenuButton.e_arrow.none;
            this.aboutMenuButton.BackColor = Color.Transparent;
            this.aboutMenuButton.ColorBase = Color.LightSteelBlue;
            this.aboutMenuButton.ColorBaseStroke = Color.FromArgb(100, 60, 67, 76);
            this.aboutMenuButton.ColorOn = Color.FromArgb(255, 214, 78);
            this.aboutMenuButton.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this.aboutMenuButton.ColorPress = Color.FromArgb(255, 128, 0);
            this.aboutMenuButton.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.aboutMenuButton.FadingSpeed = 0;
            this.aboutMenuButton.FlatAppearance.BorderSize = 0;
            this.aboutMenuButton.FlatStyle = FlatStyle.Flat;
            this.aboutMenuButton.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.aboutMenuButton.ForeColor = Color.DarkBlue;
            this.aboutMenuButton.GroupPos = RibbonMenuButton.e_groupPos.None;
            this.aboutMenuButton.Image = ACT_RecycleBin.Properties.Resources.information_icon;
            this.aboutMenuButton.ImageLocation = RibbonMenuButton.e_imagelocation.Top;
            this.aboutMenuButton.ImageOffset = 5;
            this.aboutMenuButton.IsPressed = false;
            this.aboutMenuButton.KeepPress = false;
            this.aboutMenuButton.Location = new Point(610, 8);
            this.aboutMenuButton.MaxImageSize = new Point(38, 0);
            this.aboutMenuButton.MenuPos = new Point(0, 0);
            this.aboutMenuButton.Name = "aboutMenuButton";
            this.aboutMenuButton.Radius = 8;
            this.aboutMenuButton.ShowBase = RibbonMenuButton.e_showbase.Yes;
            this.aboutMenuButton.Size = new Size(107, 66);
            this.aboutMenuButton.SplitButton = RibbonMenuButton.e_splitbutton.No;
            this.aboutMenuButton.SplitDistance = 0;
            this.aboutMenuButton.TabIndex = 44;
            this.aboutMenuButton.Text = "About";
            this.aboutMenuButton.Title = "";
            this.aboutMenuButton.UseVisualStyleBackColor = true;
            this.aboutMenuButton.Click += new EventHandler(this.aboutMenuButton_Click);
            // 
            // preferencesMenuButton
            // 
            this.preferencesMenuButton.Arrow = RibbonMenuButton.e_arrow.none;
            this.preferencesMenuButton.BackColor = Color.Transparent;
            this.preferencesMenuButton.ColorBase = Color.LightSteelBlue;
            this.preferencesMenuButton.ColorBaseStroke = Color.FromArgb(100, 60, 67, 76);
            this.preferencesMenuButton.ColorOn = Color.FromArgb(255, 214, 78);
            this.preferencesMenuButton.ColorOnStroke = Color.FromArgb(196, 177, 118);
            this.preferencesMenuButton.ColorPress = Color.FromArgb(255, 128, 0);
            this.preferencesMenuButton.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.preferencesMenuButton.FadingSpeed = 0;
            this.preferencesMenuButton.FlatAppearance.BorderSize = 0;
            this.preferencesMenuButton.FlatStyle = FlatStyle.Flat;
            this.preferencesMenuButton.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.preferencesMenuButton.ForeColor = Color.DarkBlue;
            this.preferencesMenuButton.GroupPos = RibbonMenuButton.e_groupPos.None;
            this.preferencesMenuButton.Image = ACT_RecycleBin.Properties.Resources.preferences;
            this.preferencesMenuButton.ImageLocation = RibbonMenuButton.e_imagelocation.Top;
            this.preferencesMenuButton.ImageOffset = 5;
            this.preferencesMenuButton.IsPressed = false;
            this.preferencesMenuButton.KeepPress = false;
            this.preferencesMenuButton.Location = new Point(497, 8);
            this.preferencesMenuButton.MaxImageSize = new Point(38, 0);
            this.preferencesMenuButton.MenuPos = new Point(0, 0);
            this.preferencesMenuButton.Name = "preferencesMenuButton";
            this.preferencesMenuButton.Radius = 8;
            this.preferencesMenuButton.ShowBase = RibbonMenuButton.e_showbase.Yes;
            this.preferencesMenuButton.Size = new Size(107, 66);
            this.preferencesMenuButton.SplitButton = RibbonMenuButton.e_splitbutton.No;
            this.preferencesMenuButton.SplitDistance = 0;
            this.preferencesMenuButton.TabIndex = 43;
            this.preferencesMenuButton.Text = "Preferences";
            this.preferencesMenuButton.Title = "";
            this.preferencesMenuButton.UseVisualStyleBackColor = true;
            this.preferencesMenuButton.Click += new EventHandler(this.preferencesMenuButton_Click);
            // 
            // contactsDataGridView
            // 
            this.contactsDataGridView.AllowUserToAddRows = false;
            this.contactsDataGridView.AllowUserToDeleteRows = false;
            this.contactsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.contactsDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.contactsDataGridView.BackgroundColor = Color.White;
            this.contactsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Calibri", 9.75F);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.contactsDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.contactsDataGridView.Dock = DockStyle.Fill;
            this.contactsDataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            this.contactsDataGridView.Font = new Font("Calibri", 9.75F);
            this.contactsDataGridView.Location = new Point(0, 107);
            this.contactsDataGridView.Name = "contactsDataGridView";
            this.contactsDataGridView.RowHeadersVisible = false;
            this.contactsDataGridView.RowTemplate.Height = 24;
            this.contactsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.contactsDataGridView.Size = new Size(1051, 331);
            this.contactsDataGridView.TabIndex = 0;
            // 
            // applyButton
            // 
            this.applyButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.applyButton.Location = new Point(751, 17);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new Size(87, 27);
            this.applyButton.TabIndex = 2;
            this.applyButton.Text = "Apply";
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Visible = false;
            // 
            // selectAllButton
            // 
            this.selectAllButton.Location = new Point(12, 17);
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new Size(87, 27);
            this.selectAllButton.TabIndex = 3;
            this.selectAllButton.Text = "Select All";
            this.selectAllButton.UseVisualStyleBackColor = true;
            this.selectAllButton.Click += new EventHandler(this.selectAllButton_Click);
            // 
            // unselectAllButton
            // 
            this.unselectAllButton.Location = new Point(121, 17);
            this.unselectAllButton.Name = "unselectAllButton";
            this.unselectAllButton.Size = new Size(87, 27);
            this.unselectAllButton.TabIndex = 4;
            this.unselectAllButton.Text = "Unselect All";
            this.unselectAllButton.UseVisualStyleBackColor = true;
            this.unselectAllButton.Click += new EventHandler(this.unselectAllButton_Click);
            // 
            // licenceWarningNotificationBar1
            // 
            this.licenceWarningNotificationBar1.BackColor = SystemColors.Info;
            this.licenceWarningNotificationBar1.Dock = DockStyle.Top;
            this.licenceWarningNotificationBar1.ImageIndex = 0;
            this.licenceWarningNotificationBar1.Location = new Point(0, 0);
            this.licenceWarningNotificationBar1.Name = "licenceWarningNotificationBar1";
            this.licenceWarningNotificationBar1.OnClickMenuStrip = null;
            this.licenceWarningNotificationBar1.PlaySoundWhenShown = true;
            this.licenceWarningNotificationBar1.Size = new Size(1051, 27);
            this.licenceWarningNotificationBar1.SmallImageList = null;
            this.licenceWarningNotificationBar1.TabIndex = 47;
            this.licenceWarningNotificationBar1.Text = "licenceWarningNotificationBar1";
            this.licenceWarningNotificationBar1.Visible = false;
            // 
            // RecycleBinForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1051, 486);
            this.Controls.Add(this.contactsDataGridView);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.licenceWarningNotificationBar1);
            this.Name = "RecycleBinForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "View Recycle Bin";
            this.Load += new EventHandler(this.RecycleBinForm_Load);
            this.Controls.SetChildIndex(this.gbButtons, 0);
            this.Controls.SetChildIndex(this.licenceWarningNotificationBar1, 0);
            this.Controls.SetChildIndex(this.topPanel, 0);
            this.Controls.SetChildIndex(this.contactsDataGridView, 0);
            this.gbButtons.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.contactsDataGridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
