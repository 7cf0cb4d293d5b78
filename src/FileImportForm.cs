/*
 * Imports data into the current league's draft, either from a file picked through a dialog or by
 * loading a whole season chosen from a year list. Browsing stores the chosen path in filePath,
 * which the import button later reads along with the selected import type and the update checkbox.
 * Both import routes show a message built from the SessionState counts and then close the form.
 * The year list is filled when the form loads.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using PFS;

public sealed class FileImportForm : DraggableForm
{
    private Label fileLabel;
    private Button browseButton;
    private CheckBox updateDatabasesCheckBox;
    private Button importButton;
    private ComboBox importTypeComboBox;
    private Label importTypeLabel;
    private Label instructionsLabel;
    private RichTextBox helpTextBox;
    private ComboBox yearComboBox;
    private Button importYearButton;
    private Label draftHeaderLabel;
    private Label yearLabel;
    private Label generateHeaderLabel;
    private System.ComponentModel.Container components;

    /// <summary>
    /// Full path of the accepted file. Empty means no usable file, which makes ImportButton_Click
    /// refuse to import.
    /// </summary>
    private string filePath = String.Empty;

    public FileImportForm()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing) { if (this.components != null) { this.components.Dispose(); } }
        base.Dispose(disposing);
        GC.SuppressFinalize(this); 
    }

    /// <summary>
    /// The four import-type items use the same StringTable entries that ImportButton_Click compares
    /// against, so changing one side means changing the other.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileImportForm));
        fileLabel = new Label();
        browseButton = new Button();
        updateDatabasesCheckBox = new CheckBox();
        importButton = new Button();
        importTypeComboBox = new ComboBox();
        importTypeLabel = new Label();
        instructionsLabel = new Label();
        helpTextBox = new RichTextBox();
        yearComboBox = new ComboBox();
        importYearButton = new Button();
        draftHeaderLabel = new Label();
        yearLabel = new Label();
        generateHeaderLabel = new Label();
        SuspendLayout();
        fileLabel.BackColor = Color.Transparent;
        fileLabel.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        fileLabel.ForeColor = Color.White;
        fileLabel.Location = new Point(12, 233);
        fileLabel.Name = StringTable.Get(805509790);
        fileLabel.Size = new Size(342, 23);
        fileLabel.TabIndex = 0x04;
        fileLabel.TextAlign = ContentAlignment.MiddleLeft;
        browseButton.FlatStyle = FlatStyle.System;
        browseButton.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        browseButton.Location = new Point(12, 169);
        browseButton.Name = StringTable.Get(805515318);
        browseButton.Size = new Size(225, 23);
        browseButton.TabIndex = 0;
        browseButton.Text = StringTable.Get(805531093);
        browseButton.UseVisualStyleBackColor = false;
        browseButton.Click += new EventHandler(BrowseButton_Click);
        updateDatabasesCheckBox.BackColor = Color.Transparent;
        updateDatabasesCheckBox.CheckAlign = ContentAlignment.MiddleRight;
        updateDatabasesCheckBox.Font = new Font(StringTable.Get(805504744), 7.8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
        updateDatabasesCheckBox.ForeColor = Color.White;
        updateDatabasesCheckBox.Location = new Point(12, 12);
        updateDatabasesCheckBox.Name = StringTable.Get(805508832);
        updateDatabasesCheckBox.Size = new Size(228, 24);
        updateDatabasesCheckBox.TabIndex = 0x01;
        updateDatabasesCheckBox.Text = StringTable.Get(805530922);
        updateDatabasesCheckBox.UseVisualStyleBackColor = false;
        importButton.FlatStyle = FlatStyle.System;
        importButton.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        importButton.Location = new Point(211, 265);
        importButton.Name = StringTable.Get(805506163);
        importButton.Size = new Size(143, 29);
        importButton.TabIndex = 0x03;
        importButton.Text = StringTable.Get(805530893);
        importButton.UseVisualStyleBackColor = false;
        importButton.Click += new EventHandler(ImportButton_Click);
        importTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        importTypeComboBox.FormattingEnabled = true;
        importTypeComboBox.Items.AddRange(new Object[] {
        StringTable.Get(805530994),
        StringTable.Get(805530969),
        StringTable.Get(805530959),
        StringTable.Get(805524534)});
        importTypeComboBox.Location = new Point(187, 200);
        importTypeComboBox.Name = StringTable.Get(805530804);
        importTypeComboBox.Size = new Size(167, 25);
        importTypeComboBox.TabIndex = 0x02;
        importTypeLabel.BackColor = Color.Transparent;
        importTypeLabel.Font = new Font(StringTable.Get(805504744), 8.25F);
        importTypeLabel.ForeColor = Color.White;
        importTypeLabel.Location = new Point(12, 202);
        importTypeLabel.Name = StringTable.Get(805515504);
        importTypeLabel.Size = new Size(169, 20);
        importTypeLabel.TabIndex = 0x05;
        importTypeLabel.Text = StringTable.Get(805530778);
        importTypeLabel.TextAlign = ContentAlignment.MiddleLeft;
        instructionsLabel.BackColor = Color.White;
        instructionsLabel.BorderStyle = BorderStyle.FixedSingle;
        instructionsLabel.Font = new Font(StringTable.Get(805504744), 8.25F);
        instructionsLabel.ForeColor = SystemColors.ControlText;
        instructionsLabel.Location = new Point(9, 325);
        instructionsLabel.Name = StringTable.Get(805503004);
        instructionsLabel.Padding = new Padding(3);
        instructionsLabel.Size = new Size(345, 72);
        instructionsLabel.TabIndex = 0x06;
        instructionsLabel.Text = StringTable.Get(805530758);
        instructionsLabel.TextAlign = ContentAlignment.MiddleLeft;
        helpTextBox.BackColor = Color.LightBlue;
        helpTextBox.ForeColor = Color.Black;
        helpTextBox.Location = new Point(360, 12);
        helpTextBox.Name = StringTable.Get(805504705);
        helpTextBox.ReadOnly = true;
        helpTextBox.Size = new Size(408, 385);
        helpTextBox.TabIndex = 0x07;
        helpTextBox.Text = resources.GetString(StringTable.Get(805530728));
        helpTextBox.LinkClicked += new LinkClickedEventHandler(HelpTextBox_LinkClicked);
        yearComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        yearComboBox.FormattingEnabled = true;
        yearComboBox.Location = new Point(87, 83);
        yearComboBox.Name = StringTable.Get(805522001);
        yearComboBox.Size = new Size(79, 25);
        yearComboBox.TabIndex = 0x08;
        importYearButton.FlatStyle = FlatStyle.System;
        importYearButton.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        importYearButton.Location = new Point(187, 81);
        importYearButton.Name = StringTable.Get(805530704);
        importYearButton.Size = new Size(167, 29);
        importYearButton.TabIndex = 0x09;
        importYearButton.Text = StringTable.Get(805531581);
        importYearButton.UseVisualStyleBackColor = false;
        importYearButton.Click += new EventHandler(ImportYearButton_Click);
        draftHeaderLabel.BackColor = Color.Transparent;
        draftHeaderLabel.Font = new Font(StringTable.Get(805504744), 7.8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
        draftHeaderLabel.ForeColor = Color.White;
        draftHeaderLabel.Location = new Point(12, 59);
        draftHeaderLabel.Name = StringTable.Get(805509795);
        draftHeaderLabel.Size = new Size(193, 20);
        draftHeaderLabel.TabIndex = 0x0A;
        draftHeaderLabel.Text = StringTable.Get(805531559);
        draftHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        yearLabel.BackColor = Color.Transparent;
        yearLabel.Font = new Font(StringTable.Get(805504744), 8.25F);
        yearLabel.ForeColor = Color.White;
        yearLabel.Location = new Point(12, 85);
        yearLabel.Name = StringTable.Get(805509773);
        yearLabel.Size = new Size(69, 20);
        yearLabel.TabIndex = 0x0B;
        yearLabel.Text = StringTable.Get(805531527);
        yearLabel.TextAlign = ContentAlignment.MiddleLeft;
        generateHeaderLabel.BackColor = Color.Transparent;
        generateHeaderLabel.Font = new Font(StringTable.Get(805504744), 7.8F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
        generateHeaderLabel.ForeColor = Color.White;
        generateHeaderLabel.Location = new Point(12, 141);
        generateHeaderLabel.Name = StringTable.Get(805509880);
        generateHeaderLabel.Size = new Size(193, 20);
        generateHeaderLabel.TabIndex = 0x0C;
        generateHeaderLabel.Text = StringTable.Get(805531635);
        generateHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        AutoScroll = true;
        BackColor = SystemColors.Control;
        BackgroundImage = ImageResources.FormBackgroundImage();
        BackgroundImageLayout = ImageLayout.Center;
        ClientSize = new Size(780, 406);
        Controls.Add(generateHeaderLabel);
        Controls.Add(yearLabel);
        Controls.Add(draftHeaderLabel);
        Controls.Add(importYearButton);
        Controls.Add(yearComboBox);
        Controls.Add(helpTextBox);
        Controls.Add(instructionsLabel);
        Controls.Add(importTypeLabel);
        Controls.Add(importTypeComboBox);
        Controls.Add(importButton);
        Controls.Add(fileLabel);
        Controls.Add(browseButton);
        Controls.Add(updateDatabasesCheckBox);
        DoubleBuffered = true;
        Font = new Font(StringTable.Get(805504744), 8.25F);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Icon = (Icon)resources.GetObject(StringTable.Get(805507066));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(805540962);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(805531448);
        Load += new EventHandler(FileImportForm_Load);
        ResumeLayout(false);
    }

    /// <summary>
    /// On cancel, or on a file whose name fails the suffix check, the path and label are cleared.
    /// Otherwise the label shows a prefix plus the bare file name, and filePath keeps the full
    /// path.
    /// </summary>
    private void BrowseButton_Click(object s, EventArgs e)
    {
        FileDialog openFileDialog;

        OpenFileDialog fileDialog = new OpenFileDialog();

        fileDialog.Filter = StringTable.Get(805523662);
        fileDialog.DefaultExt = StringTable.Get(805523494);
        fileDialog.CheckFileExists = true;
        fileDialog.AddExtension = true;

        openFileDialog = fileDialog;

        if (openFileDialog.ShowDialog(this) != DialogResult.Cancel)
        {
            // The comparison ignores case, so an upper-case extension still passes.
            if (!openFileDialog.FileName.EndsWith(StringTable.Get(805523472), 
                    StringComparison.InvariantCultureIgnoreCase))
            {
                filePath = String.Empty;
                fileLabel.Text = String.Empty;
                browseButton.Enabled = true;
                return;
            }

            FileInfo myFileInfo = new FileInfo(openFileDialog.FileName);

            fileLabel.Text = String.Concat(StringTable.Get(805523469), myFileInfo.Name);

            filePath = openFileDialog.FileName;
        }
        else
        {
            filePath = String.Empty;
            fileLabel.Text = String.Empty;
            browseButton.Enabled = true;
        }

        // Reached on every branch except the early return for a rejected suffix.
        openFileDialog.Dispose();
    }

    /// <summary>
    /// An import needs both a stored path and a current draft; only after that is a missing import
    /// type reported. Each import method receives the checkbox state and true.
    /// </summary>
    private void ImportButton_Click(object s, EventArgs e)
    {
        if (!String.IsNullOrEmpty(filePath) && 
               SessionState.CurrentLeague.GetCurrentDraft() != null)
        {
            if (importTypeComboBox.SelectedItem == null)
            {
                MessageBox.Show(StringTable.Get(805531426));
                return;
            }

            try
            {
                string importType = importTypeComboBox.SelectedItem.ToString();

                // Dispatch is by exact text equality with the selected item. An item matching no
                // branch imports nothing but still shows the count message and closes.
                if (importType == StringTable.Get(805530994))
                {
                    SessionState.CurrentLeague.GetCurrentDraft().ImportPlayerCsv(filePath, 
                        updateDatabasesCheckBox.Checked, true);
                }
                else if (importType == StringTable.Get(805530969))
                {
                    SessionState.CurrentLeague.GetCurrentDraft().ImportRookieCsv(filePath, 
                        updateDatabasesCheckBox.Checked, true);
                }
                else if (importType == StringTable.Get(805530959))
                {
                    SessionState.CurrentLeague.GetCurrentDraft().ImportPlayerCsvWithReader(filePath, 
                        updateDatabasesCheckBox.Checked, true);
                }
                else if (importType == StringTable.Get(805524534))
                {
                    SessionState.CurrentLeague.GetCurrentDraft().ImportDraftCsv(filePath, 
                        updateDatabasesCheckBox.Checked, true);
                }

                // The counts are read from SessionState after the import call returns.
                MessageBox.Show(String.Concat(StringTable.Get(805531505), 
                    SessionState.ImportedItemCount, 
                        StringTable.Get(805531468), 
                            SessionState.TotalItemCount));

                Close();
            }
            catch
            {
                // Any exception is swallowed into a message, and the form stays open so the user
                // can retry.
                MessageBox.Show(StringTable.Get(805531317));
            }
        }
        else
        {
            MessageBox.Show(StringTable.Get(805531381));
        }
    }

    private void HelpTextBox_LinkClicked(object s, LinkClickedEventArgs e)
    {
        Process.Start(e.LinkText);
    }

    private void ImportYearButton_Click(object s, EventArgs e)
    {
        if (yearComboBox.SelectedItem == null)
        {
            MessageBox.Show(StringTable.Get(805531337));
            return;
        }

        // Parsing cannot fail here because every item comes from the integer loop in
        // FileImportForm_Load.
        int selectedYear = Int32.Parse(yearComboBox.SelectedItem.ToString());

        // There is no try/catch, so an exception from this static call propagates to the caller.
        PFS.Draft.LoadPlayersForSeason(selectedYear, updateDatabasesCheckBox.Checked, true);

        MessageBox.Show(String.Concat(StringTable.Get(805531505), 
            SessionState.ImportedItemCount, 
                StringTable.Get(805531468), 
                    SessionState.TotalItemCount));

        Close();
    }

    private void FileImportForm_Load(object s, EventArgs e)
    {
        // Adds 95 entries, newest first, from 2014 down to 1920.
        for (int year = 2014; year >= 1920; year--)
        {
            yearComboBox.Items.Add(year.ToString());
        }
    }
}
