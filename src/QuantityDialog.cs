/// <summary>
/// Modal prompt for a count. OK and Cancel both close it through their DialogResult; OK stores the
/// spinner value in SessionState.RoundCount and Cancel stores 0.
/// </summary>
public sealed class QuantityDialog : DraggableForm {
    private System.ComponentModel.Container components;

    private System.Windows.Forms.Label promptLabel;

    private System.Windows.Forms.Button cancelButton;

    private System.Windows.Forms.NumericUpDown quantityUpDown;

    private System.Windows.Forms.Button okButton;

    public QuantityDialog() {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// new decimal({1,0,0,0}) is 1 and {3,0,0,0} is 3, so the spinner starts at 3, cannot go below
    /// 1, and keeps the control's default maximum of 100.
    /// </summary>
    private void InitializeComponent() {
        promptLabel = new System.Windows.Forms.Label();
        cancelButton = new System.Windows.Forms.Button();
        okButton = new System.Windows.Forms.Button();
        quantityUpDown = new System.Windows.Forms.NumericUpDown();
        ((System.ComponentModel.ISupportInitialize)quantityUpDown).BeginInit();
        SuspendLayout();
        promptLabel.BackColor = System.Drawing.Color.Transparent;
        promptLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        promptLabel.ForeColor = System.Drawing.Color.White;
        promptLabel.Location = new System.Drawing.Point(63, 8);
        promptLabel.Name = StringTable.efe(805503004);
        promptLabel.Size = new System.Drawing.Size(117, 21);
        promptLabel.TabIndex = 0;
        promptLabel.Text = StringTable.efe(805449518);
        promptLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        cancelButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        cancelButton.Location = new System.Drawing.Point(47, 40);
        cancelButton.Name = StringTable.efe(805506163);
        cancelButton.Size = new System.Drawing.Size(99, 23);
        cancelButton.TabIndex = 4;
        cancelButton.Text = StringTable.efe(805510403);
        cancelButton.UseVisualStyleBackColor = false;
        cancelButton.Click += new System.EventHandler(OnCancelClick);
        okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        okButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        okButton.Location = new System.Drawing.Point(152, 40);
        okButton.Name = StringTable.efe(805506968);
        okButton.Size = new System.Drawing.Size(99, 23);
        okButton.TabIndex = 5;
        okButton.Text = StringTable.efe(805449489);
        okButton.UseVisualStyleBackColor = false;
        okButton.Click += new System.EventHandler(OnOkClick);
        quantityUpDown.Location = new System.Drawing.Point(176, 8);
        int[] bits = new int[4] { 1, 0, 0, 0 };
        quantityUpDown.Minimum = new decimal(bits);
        quantityUpDown.Name = StringTable.efe(805449486);
        quantityUpDown.Size = new System.Drawing.Size(50, 24);
        quantityUpDown.TabIndex = 6;
        int[] bits2 = new int[4] { 3, 0, 0, 0 };
        quantityUpDown.Value = new decimal(bits2);
        AcceptButton = okButton;
        BackColor = System.Drawing.SystemColors.Control;
        BackgroundImage = ImageResources.FormBackgroundImage();
        BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        CancelButton = cancelButton;
        base.ClientSize = new System.Drawing.Size(298, 72);
        base.ControlBox = false;
        base.Controls.Add(quantityUpDown);
        base.Controls.Add(okButton);
        base.Controls.Add(cancelButton);
        base.Controls.Add(promptLabel);
        base.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        base.Name = StringTable.efe(805449589);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.efe(805449553);
        ((System.ComponentModel.ISupportInitialize)quantityUpDown).EndInit();
        ResumeLayout(false);
    }

    private void OnOkClick(object sender, System.EventArgs e) {
        SessionState.RoundCount = (int)quantityUpDown.Value;
    }

    private void OnCancelClick(object sender, System.EventArgs e) {
        SessionState.RoundCount = 0;
    }
}
