/*
 * A small theme picker. On load it lists the theme names and preselects the current one, and OK
 * writes the chosen name to the saved application settings. Both buttons close the dialog through
 * their DialogResult values, so the handlers only save or do nothing.
 */
using System;
using System.Windows.Forms;
using PFS.Properties;

public sealed class ThemeDialog : DraggableForm
{
    private System.ComponentModel.Container components;
    private Label label1;
    private Button button1;
    private ComboBox combobox;
    private Button button2;

    public ThemeDialog() { InitializeComponent(); }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.label1 = new Label();
        this.button1 = new Button();
        this.button2 = new Button();
        this.combobox = new ComboBox();
        this.SuspendLayout();

        // 
        // label1
        // 
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.ForeColor = System.Drawing.Color.White;
        this.label1.Location = new System.Drawing.Point(15, 8);
        this.label1.Name = StringTable.efe(805503004);
        this.label1.Size = new System.Drawing.Size(101, 21);
        this.label1.TabIndex = 0;
        this.label1.Text = StringTable.efe(805510420);
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // button1
        // 
        this.button1.DialogResult = DialogResult.Cancel;
        this.button1.FlatStyle = FlatStyle.System;
        this.button1.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button1.Location = new System.Drawing.Point(56, 40);
        this.button1.Name = StringTable.efe(805506163);
        this.button1.Size = new System.Drawing.Size(75, 26);
        this.button1.TabIndex = 4;
        this.button1.Text = StringTable.efe(805510403);
        this.button1.UseVisualStyleBackColor = false;
        this.button1.Click += new EventHandler(this.button1_Click);
        // 
        // button2
        // 
        this.button2.DialogResult = DialogResult.OK;
        this.button2.FlatStyle = FlatStyle.System;
        this.button2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.button2.Location = new System.Drawing.Point(136, 40);
        this.button2.Name = StringTable.efe(805506968);
        this.button2.Size = new System.Drawing.Size(75, 26);
        this.button2.TabIndex = 5;
        this.button2.Text = StringTable.efe(805506715);
        this.button2.UseVisualStyleBackColor = false;
        this.button2.Click += new EventHandler(this.button2_Click);
        // 
        // combobox
        // 
        this.combobox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.combobox.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.combobox.Location = new System.Drawing.Point(132, 6);
        this.combobox.Name = StringTable.efe(805510526);
        this.combobox.Size = new System.Drawing.Size(143, 25);
        this.combobox.TabIndex = 6;
        // 
        // ThemeDialog
        // 
        this.AcceptButton = this.button2;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = ImageLayout.Center;
        this.CancelButton = this.button1;
        this.ClientSize = new System.Drawing.Size(291, 83);
        this.ControlBox = false;
        this.Controls.Add(this.combobox);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.label1);
        this.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.efe(805510510);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.efe(805510486);
        this.Activated += new EventHandler(this.ThemeSelect_Activated);
        this.Load += new EventHandler(this.ThemeSelect_Load);

        this.ResumeLayout(false);
    }
    #endregion

    private void button2_Click(object sender, EventArgs e)
    {
        // SelectedItem is set on load to the current theme name; if that name is not among the
        // listed themes and none is chosen, nothing is selected and the stored name is kept.
        if (combobox.SelectedItem == null)
            return;
        Settings.Default.Theme = combobox.SelectedItem.ToString();
        // Save writes the setting to storage, so the choice lasts across restarts.
        Settings.Default.Save();
    }

    /// <summary>
    /// Cancel needs no code, because its DialogResult closes the dialog without saving.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    { }

    /// <summary>
    /// Focus is given to the list on each activation, so a theme can be picked with the keyboard at
    /// once.
    /// </summary>
    private void ThemeSelect_Activated(object sender, EventArgs e)
    { combobox.Focus(); }

    private void ThemeSelect_Load(object sender, EventArgs e)
    {
        // Themes are listed in the order GetThemeNames returns them.
        foreach (string theme in GameDataUtilities.GetThemeNames())
        {
            combobox.Items.Add(theme);
        }

        combobox.SelectedItem = GameDataUtilities.GetCurrentThemeName();
    }
}
