/*
 * Updates the current league's draft from a chosen .db file, or reloads draft players for one
 * season picked from a year list. Picking a file sets selectedFilePath. Begin needs that path, a
 * current draft and a scope choice, and routes to one of four import calls on the draft. Both
 * paths report SessionState's counts and close the form. The year list is filled on Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed class DraftImportForm : DraggableForm
{
    private Label txtSelectedFile;
    private Button cmdChooseFile;
    private CheckBox chkReattachOwners;
    private Button cmdBegin;
    private ComboBox cboScope;
    private Label lblScope;
    private Label lblInfo;
    private RichTextBox txtHelpText;
    private System.Windows.Forms.ComboBox cboYear;
    private System.Windows.Forms.Button btnDraftFix;
    private System.Windows.Forms.Label lblFix;
    private System.Windows.Forms.Label lblYear;
    private System.Windows.Forms.Label lblLegacyImport;
    private System.ComponentModel.Container components;
    /// <summary>
    /// Full path of the picked file; empty means nothing usable is chosen, and cmdBegin_Click
    /// refuses to run while it is empty.
    /// </summary>
    private string selectedFilePath;

    public DraftImportForm()
    {
        this.selectedFilePath = string.Empty;
        this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
        System.GC.SuppressFinalize(this);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DraftImportForm));
        this.txtSelectedFile = new System.Windows.Forms.Label();
        this.cmdChooseFile = new System.Windows.Forms.Button();
        this.chkReattachOwners = new System.Windows.Forms.CheckBox();
        this.cmdBegin = new System.Windows.Forms.Button();
        this.cboScope = new System.Windows.Forms.ComboBox();
        this.lblScope = new System.Windows.Forms.Label();
        this.lblInfo = new System.Windows.Forms.Label();
        this.txtHelpText = new System.Windows.Forms.RichTextBox();
        this.cboYear = new System.Windows.Forms.ComboBox();
        this.btnDraftFix = new System.Windows.Forms.Button();
        this.lblFix = new System.Windows.Forms.Label();
        this.lblYear = new System.Windows.Forms.Label();
        this.lblLegacyImport = new System.Windows.Forms.Label();
        base.SuspendLayout();
        this.txtSelectedFile.BackColor = System.Drawing.Color.Transparent;
        this.txtSelectedFile.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.txtSelectedFile.ForeColor = System.Drawing.Color.White;
        this.txtSelectedFile.Location = new System.Drawing.Point(12, 233);
        this.txtSelectedFile.Name = "txtSelectedFile";
        this.txtSelectedFile.Size = new System.Drawing.Size(342, 23);
        this.txtSelectedFile.TabIndex = 4;
        this.txtSelectedFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.cmdChooseFile.Font = new System.Drawing.Font("Segoe UI", 7.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.cmdChooseFile.Location = new System.Drawing.Point(12, 171);
        this.cmdChooseFile.Name = "cmdChooseFile";
        this.cmdChooseFile.Size = new System.Drawing.Size(225, 23);
        this.cmdChooseFile.TabIndex = 0;
        this.cmdChooseFile.Text = "Choose DB File";
        this.cmdChooseFile.Click += new System.EventHandler(this.cmdChooseFile_Click);
        this.chkReattachOwners.BackColor = System.Drawing.Color.Transparent;
        this.chkReattachOwners.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.chkReattachOwners.Font = new System.Drawing.Font("Segoe UI", 7.8f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
        this.chkReattachOwners.ForeColor = System.Drawing.Color.White;
        this.chkReattachOwners.Location = new System.Drawing.Point(12, 12);
        this.chkReattachOwners.Name = "chkReattachOwners";
        this.chkReattachOwners.Size = new System.Drawing.Size(228, 24);
        this.chkReattachOwners.TabIndex = 1;
        this.chkReattachOwners.Text = "Re-attach owners?";
        this.chkReattachOwners.UseVisualStyleBackColor = false;
        this.cmdBegin.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cmdBegin.Font = new System.Drawing.Font("Segoe UI", 7.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.cmdBegin.Location = new System.Drawing.Point(214, 269);
        this.cmdBegin.Name = "cmdBegin";
        this.cmdBegin.Size = new System.Drawing.Size(143, 29);
        this.cmdBegin.TabIndex = 3;
        this.cmdBegin.Text = "Begin Update";
        this.cmdBegin.UseVisualStyleBackColor = false;
        this.cmdBegin.Click += new System.EventHandler(this.cmdBegin_Click);
        this.cboScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboScope.FormattingEnabled = true;
        string[] items = new string[] { "Players", "Players+Stats", "Everything", "League+Stats" };
        this.cboScope.Items.AddRange(items);
        this.cboScope.Location = new System.Drawing.Point(187, 200);
        this.cboScope.Name = "cboScope";
        this.cboScope.Size = new System.Drawing.Size(167, 25);
        this.cboScope.TabIndex = 2;
        this.lblScope.BackColor = System.Drawing.Color.Transparent;
        this.lblScope.Font = new System.Drawing.Font("Segoe UI", 8.25f);
        this.lblScope.ForeColor = System.Drawing.Color.White;
        this.lblScope.Location = new System.Drawing.Point(12, 202);
        this.lblScope.Name = "label93";
        this.lblScope.Size = new System.Drawing.Size(169, 20);
        this.lblScope.TabIndex = 5;
        this.lblScope.Text = "Scope of Update";
        this.lblScope.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblInfo.BackColor = System.Drawing.Color.White;
        this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 8.25f);
        this.lblInfo.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblInfo.Location = new System.Drawing.Point(12, 312);
        this.lblInfo.Name = "label74";
        this.lblInfo.Padding = new System.Windows.Forms.Padding(3);
        this.lblInfo.Size = new System.Drawing.Size(345, 72);
        this.lblInfo.TabIndex = 6;
        this.lblInfo.Text = "INFO: We are accepting game data files from all versions again.\r\n \r\nIf you get \"File not recognized\" after picking your file, your game files may have gotten out of sync with each other. Please run through the installation procedure again.";
        this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.txtHelpText.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
        this.txtHelpText.Location = new System.Drawing.Point(360, 12);
        this.txtHelpText.Name = "txtHelpText";
        this.txtHelpText.ReadOnly = true;
        this.txtHelpText.Size = new System.Drawing.Size(408, 372);
        this.txtHelpText.TabIndex = 7;
        this.txtHelpText.Text = resources.GetString("txtHelpText.Text");
        this.txtHelpText.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtHelpText_LinkClicked);
        this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboYear.FormattingEnabled = true;
        this.cboYear.Location = new System.Drawing.Point(87, 83);
        this.cboYear.Name = "cboYear";
        this.cboYear.Size = new System.Drawing.Size(79, 25);
        this.cboYear.TabIndex = 8;
        this.btnDraftFix.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnDraftFix.Font = new System.Drawing.Font("Segoe UI", 7.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.btnDraftFix.Location = new System.Drawing.Point(187, 81);
        this.btnDraftFix.Name = "btnDraftFix";
        this.btnDraftFix.Size = new System.Drawing.Size(167, 29);
        this.btnDraftFix.TabIndex = 9;
        this.btnDraftFix.Text = "PF&&&&&&&&&&&&&&&&&";
        this.btnDraftFix.UseVisualStyleBackColor = false;
        this.btnDraftFix.Click += new System.EventHandler(this.btnDraftFix_Click);
        this.lblFix.BackColor = System.Drawing.Color.Transparent;
        this.lblFix.Font = new System.Drawing.Font("Segoe UI", 7.8f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
        this.lblFix.ForeColor = System.Drawing.Color.White;
        this.lblFix.Location = new System.Drawing.Point(12, 59);
        this.lblFix.Name = "lblFix";
        this.lblFix.Size = new System.Drawing.Size(193, 20);
        this.lblFix.TabIndex = 10;
        this.lblFix.Text = "Fix Draft Picks";
        this.lblFix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblYear.BackColor = System.Drawing.Color.Transparent;
        this.lblYear.Font = new System.Drawing.Font("Segoe UI", 8.25f);
        this.lblYear.ForeColor = System.Drawing.Color.White;
        this.lblYear.Location = new System.Drawing.Point(12, 85);
        this.lblYear.Name = "lblYear";
        this.lblYear.Size = new System.Drawing.Size(69, 20);
        this.lblYear.TabIndex = 11;
        this.lblYear.Text = "Fix Year";
        this.lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.lblLegacyImport.BackColor = System.Drawing.Color.Transparent;
        this.lblLegacyImport.Font = new System.Drawing.Font("Segoe UI", 7.8f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
        this.lblLegacyImport.ForeColor = System.Drawing.Color.White;
        this.lblLegacyImport.Location = new System.Drawing.Point(12, 141);
        this.lblLegacyImport.Name = "label98";
        this.lblLegacyImport.Size = new System.Drawing.Size(193, 20);
        this.lblLegacyImport.TabIndex = 12;
        this.lblLegacyImport.Text = "Legacy Data File Import";
        this.lblLegacyImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        base.AutoScroll = true;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        base.ClientSize = new System.Drawing.Size(780, 396);
        base.Controls.Add(this.lblLegacyImport);
        base.Controls.Add(this.lblYear);
        base.Controls.Add(this.lblFix);
        base.Controls.Add(this.btnDraftFix);
        base.Controls.Add(this.cboYear);
        base.Controls.Add(this.txtHelpText);
        base.Controls.Add(this.lblInfo);
        base.Controls.Add(this.lblScope);
        base.Controls.Add(this.cboScope);
        base.Controls.Add(this.cmdBegin);
        base.Controls.Add(this.txtSelectedFile);
        base.Controls.Add(this.cmdChooseFile);
        base.Controls.Add(this.chkReattachOwners);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Segoe UI", 8.25f);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        base.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "frmUpdate";
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Pro Football Simulator - Update";
        base.Load += new System.EventHandler(this.frmUpdate_Load);
        base.ResumeLayout(false);
    }

    private void cmdChooseFile_Click(object sender, EventArgs e)
    {
        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog {
            Filter = "LEAGUE Files|*.db",
            DefaultExt = "DB",
            CheckFileExists = true,
            AddExtension = true
        };
        // Any result but Cancel counts as a pick; a cancel clears the stored path and the shown
        // name, so an earlier selection does not survive.
        if (dialog.ShowDialog(this) != System.Windows.Forms.DialogResult.Cancel)
        {
            // The name is checked again ignoring case, so data.DB passes while data.csv clears the
            // selection instead of being stored.
            if (!dialog.FileName.EndsWith(".db", StringComparison.InvariantCultureIgnoreCase))
            {
                this.selectedFilePath = string.Empty;
                this.txtSelectedFile.Text = string.Empty;
                this.cmdChooseFile.Enabled = true;
                return;
            }
            FileInfo info = new FileInfo(dialog.FileName);
            this.txtSelectedFile.Text = "File Selected: " + info.Name;
            this.selectedFilePath = dialog.FileName;
        }
        else
        {
            this.selectedFilePath = string.Empty;
            this.txtSelectedFile.Text = string.Empty;
            this.cmdChooseFile.Enabled = true;
        }
        dialog.Dispose();
    }

    private void cmdBegin_Click(object sender, EventArgs e)
    {
        // A missing path and a missing current draft both lead to the same 'choose a valid file'
        // message.
        if (!string.IsNullOrEmpty(this.selectedFilePath) && (SessionState.CurrentLeague.GetCurrentDraft() != null))
        {
            if (this.cboScope.SelectedItem == null)
            {
                MessageBox.Show("Please select an option from the dropdown first.");
                return;
            }
            try
            {
                // The scope text picks the import call by exact match against the four items added
                // in InitializeComponent; each call gets the path, the checkbox state and false.
                string str = this.cboScope.SelectedItem.ToString();
                if (str == "Players")
                {
                    SessionState.CurrentLeague.GetCurrentDraft().ImportPlayerCsv(this.selectedFilePath, this.chkReattachOwners.Checked, false);
                }
                else if (str == "Players+Stats")
                {
                    SessionState.CurrentLeague.GetCurrentDraft().ImportRookieCsv(this.selectedFilePath, this.chkReattachOwners.Checked, false);
                }
                else if (str == "Everything")
                {
                    SessionState.CurrentLeague.GetCurrentDraft().ImportPlayerCsvWithReader(this.selectedFilePath, this.chkReattachOwners.Checked, false);
                }
                else if (str == "League+Stats")
                {
                    SessionState.CurrentLeague.GetCurrentDraft().ImportDraftCsv(this.selectedFilePath, this.chkReattachOwners.Checked, false);
                }
                // The counts shown are whatever the import call left in SessionState; the form
                // closes only on this success path.
                MessageBox.Show("Update completed successfully!\r\rInserted " + SessionState.ImportedItemCount + " new records and updated " + SessionState.TotalItemCount + " existing records.");
                this.Close();
            }
            catch
            {
                // Any exception from the import lands here and the form stays open, so another
                // file or scope can be tried.
                MessageBox.Show("Errors occurred during the update process.  Please ensure you are choosing a proper Football Forge update file.  Contact support if the issue persists.");
            }
        }
        else
        {
            MessageBox.Show("Please choose a valid file before continuing.");
        }
    }

    private void txtHelpText_LinkClicked(object sender, LinkClickedEventArgs e)
    {
        Process.Start(e.LinkText);
    }

    private void btnDraftFix_Click(object sender, EventArgs e)
    {
        if (this.cboYear.SelectedItem == null)
        {
            MessageBox.Show("Please select a target year from the dropdown first.");
        }
        else
        {
            // Every year item is an integer string added in frmUpdate_Load, so "1999" parses to
            // 1999.
            int num = int.Parse(this.cboYear.SelectedItem.ToString());
            // This path ignores the chosen file; it passes only the year and the owner checkbox.
            PFS.Draft.LoadPlayersForSeason(num, this.chkReattachOwners.Checked, false);
            MessageBox.Show("Update completed successfully!\r\rInserted " + SessionState.ImportedItemCount + " new records and updated " + SessionState.TotalItemCount + " existing records.");
            this.Close();
        }
    }

    private void frmUpdate_Load(object sender, EventArgs e)
    {
        // Years run newest first, 2014 down to 1920, 95 entries; none is preselected, so
        // btnDraftFix_Click asks for a choice until one is picked.
        for (int i = 2014; i >= 1920; i--)
        {
            this.cboYear.Items.Add(i.ToString());
        }
    }
}
