/*
 * Lets the user pick a file and an import format, then passes the file to one of four league
 * import methods. Button1_Click checks and stores the chosen path in filePath; ButtonClick reads
 * filePath, the combo selection and the checkbox, and dispatches. A file must be picked and a
 * league draft must exist before importing.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using PFS;

public sealed class ImportForm : DraggableForm {
    Label label2;
    Button button1;
    Button buttonImport;
    ComboBox comboBox1;
    Label label1;
    RichTextBox richTextBox1;
    CheckBox checkBox1;
    Container components;

    #region -- Private Members --
    /// <summary>
    /// Empty means no acceptable file is chosen, and ButtonClick refuses to import until
    /// Button1_Click sets it.
    /// </summary>
    String filePath = string.Empty;
    #endregion

    public ImportForm () {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
        if(disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportForm));
        label2 = new Label();
        button1 = new Button();
        buttonImport = new Button();
        comboBox1 = new ComboBox();
        label1 = new Label();
        richTextBox1 = new RichTextBox();
        checkBox1 = new CheckBox();
        SuspendLayout();

        label2.BackColor = Color.Transparent;
        label2.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
        label2.ForeColor = Color.White;
        label2.Location = new Point(12, 106);
        label2.Name = StringTable.Get(805509790);
        label2.Size = new Size(342, 23);
        label2.TabIndex = 4;
        label2.TextAlign = ContentAlignment.MiddleLeft;

        button1.FlatStyle = FlatStyle.System;
        button1.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
        button1.Location = new Point(12, 12);
        button1.Name = StringTable.Get(805515318);
        button1.Size = new Size(225, 23);
        button1.TabIndex = 0;
        button1.Text = StringTable.Get(805531093);
        button1.UseVisualStyleBackColor = false;
        button1.Click += Button1_Click;

        buttonImport.FlatStyle = FlatStyle.System;
        buttonImport.Font = new Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
        buttonImport.Location = new Point(211, 195);
        buttonImport.Name = StringTable.Get(805506163);
        buttonImport.Size = new Size(143, 29);
        buttonImport.TabIndex = 3;
        buttonImport.Text = StringTable.Get(805535753);
        buttonImport.UseVisualStyleBackColor = false;
        buttonImport.Click += ButtonClick;

        comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox1.FormattingEnabled = true;
        comboBox1.Items.AddRange(new object[] { "League Backup File", "All Teams Report", "Team Report", "Player List Report" });
        comboBox1.Location = new Point(187, 73);
        comboBox1.Name = StringTable.Get(805530804);
        comboBox1.Size = new Size(167, 21);
        comboBox1.TabIndex = 2;

        label1.BackColor = Color.Transparent;
        label1.Font = new Font(StringTable.Get(805504744), 8.25f);
        label1.ForeColor = Color.White;
        label1.Location = new Point(12, 72);
        label1.Name = StringTable.Get(805515504);
        label1.Size = new Size(169, 20);
        label1.TabIndex = 5;
        label1.Text = StringTable.Get(805530778);
        label1.TextAlign = ContentAlignment.MiddleLeft;

        richTextBox1.BackColor = Color.LightBlue;
        richTextBox1.ForeColor = Color.Black;
        richTextBox1.Location = new Point(360, 12);
        richTextBox1.Name = StringTable.Get(805504705);
        richTextBox1.ReadOnly = true;
        richTextBox1.Size = new Size(408, 315);
        richTextBox1.TabIndex = 7;
        richTextBox1.Text = resources.GetString(StringTable.Get(805530728));
        richTextBox1.LinkClicked += LinkLabel1_Click;

        checkBox1.BackColor = Color.Transparent;
        checkBox1.CheckAlign = ContentAlignment.MiddleRight;
        checkBox1.Font = new Font(StringTable.Get(805504744), 7.8f, FontStyle.Underline, GraphicsUnit.Point, (byte) 0);
        checkBox1.ForeColor = Color.White;
        checkBox1.Location = new Point(15, 132);
        checkBox1.Name = StringTable.Get(805535748);
        checkBox1.Size = new Size(255, 24);
        checkBox1.TabIndex = 8;
        checkBox1.Text = StringTable.Get(805535850);
        checkBox1.UseVisualStyleBackColor = false;

        AutoScroll = true;
        BackColor = SystemColors.Control;
        BackgroundImage = ImageResources.FormBackgroundImage();
        BackgroundImageLayout = ImageLayout.Center;
        ClientSize = new Size(780, 336);
        Controls.Add(checkBox1);
        Controls.Add(richTextBox1);
        Controls.Add(label1);
        Controls.Add(comboBox1);
        Controls.Add(buttonImport);
        Controls.Add(label2);
        Controls.Add(button1);
        DoubleBuffered = true;
        Font = new Font(StringTable.Get(805504744), 8.25f);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Icon = (Icon) resources.GetObject(StringTable.Get(805507066));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(805535815);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(805536675);
        ResumeLayout(false);
    }

    void Button1_Click(object sender, EventArgs e) {
        OpenFileDialog openFile = new OpenFileDialog();
        openFile.Filter = StringTable.Get(805523662);
        openFile.DefaultExt = StringTable.Get(805523494);
        openFile.CheckFileExists = true;
        openFile.AddExtension = true;

        var result = openFile.ShowDialog(this);
        // Anything but Cancel counts as a choice, but a file name without the required ending
        // clears the path and label just as cancelling does.
        if(result != DialogResult.Cancel) {
            if(!openFile.FileName.EndsWith(StringTable.Get(805523472), StringComparison.InvariantCultureIgnoreCase)) {
                filePath = string.Empty;
                this.label2.Text = string.Empty;
                this.button1.Enabled = true;
                return;
            }

            FileInfo file = new FileInfo(openFile.FileName);
            this.label2.Text = StringTable.Get(805523469) + file.Name;
            filePath = openFile.FileName;
        } else {
            filePath = string.Empty;
            this.label2.Text = string.Empty;
            this.button1.Enabled = true;
        }

        openFile.Dispose();
    }

    void ButtonClick(object sender, EventArgs e)
    {
        // Both a chosen file and an existing draft are required; if either is missing, the same
        // 'open the file first' message is shown.
        if (!string.IsNullOrEmpty(filePath) && SessionState.CurrentLeague.GetCurrentDraft() != null)
        {
            if(comboBox1.SelectedItem == null) {
                MessageBox.Show(StringTable.Get(805531426));
                return;
            }

            // Any exception from an import keeps the form open with a generic message, so the user
            // can try again.
            try
            {
                // The case labels repeat the strings added to comboBox1 in InitializeComponent;
                // changing one list without the other leaves that item with no matching case.
                switch (comboBox1.SelectedItem.ToString())
                {
                    case "League Backup File":
                        SessionState.CurrentLeague.ImportPlayerCsv(filePath, checkBox1.Checked);
                        break;
                    case "All Teams Report":
                        SessionState.CurrentLeague.ImportPlayerCsvWide(filePath, checkBox1.Checked);
                        break;
                    case "Team Report":
                        SessionState.CurrentLeague.ImportPlayersFromCsv(filePath, checkBox1.Checked);
                        break;
                    case "Player List Report":
                        SessionState.CurrentLeague.ImportPlayersFromLines(filePath, checkBox1.Checked);
                        break;
                }
                MessageBox.Show("Completed importing: " + SessionState.ImportedItemCount);
                this.Close();
            }
            catch
            {
                MessageBox.Show("Technical error occurred. Please retry.");
            }
        }
        else
        {
            MessageBox.Show("Please open the file first...");
        }
    }

    /// <summary>
    /// Opens the clicked link text from the read-only help box with the system's default handler.
    /// </summary>
    void LinkLabel1_Click(object sender, LinkClickedEventArgs e) {
        System.Diagnostics.Process.Start(e.LinkText);
    }
}
