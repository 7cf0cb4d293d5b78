/// <summary>
/// Lets the user edit paired numeric limits held in SessionState, and writes them back only when
/// every pair is consistent. The constructor builds the controls, then LoadSettings copies
/// SessionState values into them. OkButtonClick runs AreRangesValid and, on success, SaveSettings
/// copies the control values back and the form closes. The defaults button resets the values
/// through GameDataUtilities and reloads them. Each row has a left and a right spinner, and the
/// height row stores one value split into feet and inches.
/// </summary>
public sealed class RangeSettingsForm : DraggableForm
{
    private System.ComponentModel.Container components;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.NumericUpDown rating9MinUpDown;
    private System.Windows.Forms.Label rating9Label;
    private System.Windows.Forms.NumericUpDown rating11MinUpDown;
    private System.Windows.Forms.Label rating11Label;
    private System.Windows.Forms.NumericUpDown ageMinUpDown;
    private System.Windows.Forms.Label ageLabel;
    /// <summary>
    /// The feet spinner (4–7) and the inches spinner (0–11) on one row form a single value in
    /// inches. LoadSettings splits it, and SaveSettings and AreRangesValid recombine it as feet *
    /// 12 + inches.
    /// </summary>
    private System.Windows.Forms.NumericUpDown heightInchesMinUpDown;
    private System.Windows.Forms.NumericUpDown heightFeetMinUpDown;
    private System.Windows.Forms.Label heightLabel;
    private System.Windows.Forms.NumericUpDown rating13MinUpDown;
    private System.Windows.Forms.NumericUpDown rating12MinUpDown;
    private System.Windows.Forms.NumericUpDown rating7MinUpDown;
    private System.Windows.Forms.NumericUpDown rating10MinUpDown;
    private System.Windows.Forms.NumericUpDown rating8MinUpDown;
    private System.Windows.Forms.NumericUpDown rating6MinUpDown;
    private System.Windows.Forms.NumericUpDown rating5MinUpDown;
    private System.Windows.Forms.NumericUpDown rating4MinUpDown;
    private System.Windows.Forms.NumericUpDown rating3MinUpDown;
    private System.Windows.Forms.NumericUpDown rating2MinUpDown;
    private System.Windows.Forms.NumericUpDown rating1MinUpDown;
    private System.Windows.Forms.Label rating13Label;
    private System.Windows.Forms.Label rating12Label;
    private System.Windows.Forms.Label rating7Label;
    private System.Windows.Forms.Label rating6Label;
    private System.Windows.Forms.Label rating10Label;
    private System.Windows.Forms.Label rating3Label;
    private System.Windows.Forms.Label rating1Label;
    private System.Windows.Forms.Label rating2Label;
    private System.Windows.Forms.Label rating8Label;
    private System.Windows.Forms.Label rating4Label;
    private System.Windows.Forms.Label rating5Label;
    private System.Windows.Forms.NumericUpDown rating9MaxUpDown;
    private System.Windows.Forms.NumericUpDown rating11MaxUpDown;
    private System.Windows.Forms.NumericUpDown ageMaxUpDown;
    private System.Windows.Forms.NumericUpDown heightInchesMaxUpDown;
    private System.Windows.Forms.NumericUpDown rating13MaxUpDown;
    private System.Windows.Forms.NumericUpDown rating12MaxUpDown;
    private System.Windows.Forms.NumericUpDown rating7MaxUpDown;
    private System.Windows.Forms.NumericUpDown rating10MaxUpDown;
    private System.Windows.Forms.NumericUpDown rating8MaxUpDown;
    private System.Windows.Forms.NumericUpDown rating6MaxUpDown;
    private System.Windows.Forms.NumericUpDown rating5MaxUpDown;
    private System.Windows.Forms.NumericUpDown rating4MaxUpDown;
    private System.Windows.Forms.NumericUpDown rating3MaxUpDown;
    private System.Windows.Forms.NumericUpDown rating2MaxUpDown;
    private System.Windows.Forms.NumericUpDown rating1MaxUpDown;
    private System.Windows.Forms.NumericUpDown heightFeetMaxUpDown;
    /// <summary>
    /// Range row, where InitializeComponent limits both spinners to 0–50.
    /// </summary>
    private System.Windows.Forms.NumericUpDown rangeMaxUpDown;
    private System.Windows.Forms.NumericUpDown rangeMinUpDown;
    private System.Windows.Forms.Label rangeLabel;
    private System.Windows.Forms.Button defaultsButton;
    /// <summary>
    /// InitializeComponent has to run first because LoadSettings writes into the spinners it
    /// creates. The three style flags make painting go through an off-screen buffer in one pass,
    /// which keeps the centred background image from flickering when controls repaint.
    /// </summary>
    public RangeSettingsForm()
    {
        InitializeComponent();
        base.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
        base.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
        base.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
        LoadSettings();
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
        System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Creates and lays out every control. BeginInit on each spinner defers range checks until
    /// EndInit, so Minimum, Maximum and Value can be set in any order. Spinners without an explicit
    /// Maximum keep the NumericUpDown default range of 0–100. The Values set here (age 16, feet 5,
    /// range max 50) are only starting points, which LoadSettings replaces right after.
    /// AcceptButton makes Enter follow the same path as clicking OK.
    /// </summary>
    private void InitializeComponent()
    {
        okButton = new System.Windows.Forms.Button();
        defaultsButton = new System.Windows.Forms.Button();
        rating9MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating9Label = new System.Windows.Forms.Label();
        rating11MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating11Label = new System.Windows.Forms.Label();
        ageMinUpDown = new System.Windows.Forms.NumericUpDown();
        ageLabel = new System.Windows.Forms.Label();
        heightInchesMinUpDown = new System.Windows.Forms.NumericUpDown();
        heightFeetMinUpDown = new System.Windows.Forms.NumericUpDown();
        heightLabel = new System.Windows.Forms.Label();
        rating13MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating12MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating7MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating10MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating8MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating6MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating5MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating4MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating3MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating2MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating1MinUpDown = new System.Windows.Forms.NumericUpDown();
        rating13Label = new System.Windows.Forms.Label();
        rating12Label = new System.Windows.Forms.Label();
        rating7Label = new System.Windows.Forms.Label();
        rating6Label = new System.Windows.Forms.Label();
        rating10Label = new System.Windows.Forms.Label();
        rating3Label = new System.Windows.Forms.Label();
        rating1Label = new System.Windows.Forms.Label();
        rating2Label = new System.Windows.Forms.Label();
        rating8Label = new System.Windows.Forms.Label();
        rating4Label = new System.Windows.Forms.Label();
        rating5Label = new System.Windows.Forms.Label();
        rating9MaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating11MaxUpDown = new System.Windows.Forms.NumericUpDown();
        ageMaxUpDown = new System.Windows.Forms.NumericUpDown();
        heightInchesMaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating13MaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating12MaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating7MaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating10MaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating8MaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating6MaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating5MaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating4MaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating3MaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating2MaxUpDown = new System.Windows.Forms.NumericUpDown();
        rating1MaxUpDown = new System.Windows.Forms.NumericUpDown();
        heightFeetMaxUpDown = new System.Windows.Forms.NumericUpDown();
        rangeMaxUpDown = new System.Windows.Forms.NumericUpDown();
        rangeMinUpDown = new System.Windows.Forms.NumericUpDown();
        rangeLabel = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(rating9MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating11MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(ageMinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(heightInchesMinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(heightFeetMinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating13MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating12MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating7MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating10MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating8MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating6MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating5MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating4MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating3MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating2MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating1MinUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating9MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating11MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(ageMaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(heightInchesMaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating13MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating12MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating7MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating10MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating8MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating6MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating5MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating4MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating3MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating2MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rating1MaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(heightFeetMaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rangeMaxUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(rangeMinUpDown)).BeginInit();
        SuspendLayout();

        // okButton
        okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        okButton.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        okButton.Location = new System.Drawing.Point(242, 543);
        okButton.Name = StringTable.efe(805457608);
        okButton.Size = new System.Drawing.Size(73, 23);
        okButton.TabIndex = 51;
        okButton.Text = StringTable.efe(805506715);
        okButton.UseVisualStyleBackColor = false;
        okButton.Click += OkButtonClick;
        // defaultsButton
        defaultsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        defaultsButton.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        defaultsButton.Location = new System.Drawing.Point(163, 543);
        defaultsButton.Name = StringTable.efe(805506903);
        defaultsButton.Size = new System.Drawing.Size(73, 23);
        defaultsButton.TabIndex = 50;
        defaultsButton.Text = StringTable.efe(805530242);
        defaultsButton.UseVisualStyleBackColor = false;
        defaultsButton.Click += DefaultsButtonClick;
        // rating9MinUpDown
        rating9MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating9MinUpDown.Location = new System.Drawing.Point(136, 362);
        rating9MinUpDown.Name = StringTable.efe(805532413);
        rating9MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating9MinUpDown.TabIndex = 36;
        // rating9Label
        rating9Label.BackColor = System.Drawing.Color.Transparent;
        rating9Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating9Label.ForeColor = System.Drawing.Color.White;
        rating9Label.Location = new System.Drawing.Point(12, 364);
        rating9Label.Name = StringTable.efe(805515585);
        rating9Label.Size = new System.Drawing.Size(118, 20);
        rating9Label.TabIndex = 35;
        rating9Label.Text = StringTable.efe(805532394);
        rating9Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating11MinUpDown
        rating11MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating11MinUpDown.Location = new System.Drawing.Point(136, 426);
        rating11MinUpDown.Name = StringTable.efe(805532377);
        rating11MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating11MinUpDown.TabIndex = 42;
        // rating11Label
        rating11Label.BackColor = System.Drawing.Color.Transparent;
        rating11Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating11Label.ForeColor = System.Drawing.Color.White;
        rating11Label.Location = new System.Drawing.Point(12, 428);
        rating11Label.Name = StringTable.efe(805515472);
        rating11Label.Size = new System.Drawing.Size(118, 20);
        rating11Label.TabIndex = 41;
        rating11Label.Text = StringTable.efe(805532367);
        rating11Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // ageMinUpDown
        ageMinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        ageMinUpDown.Location = new System.Drawing.Point(136, 11);
        ageMinUpDown.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
        ageMinUpDown.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
        ageMinUpDown.Name = StringTable.efe(805532285);
        ageMinUpDown.Size = new System.Drawing.Size(48, 21);
        ageMinUpDown.TabIndex = 1;
        ageMinUpDown.Value = new decimal(new int[] { 16, 0, 0, 0 });
        // ageLabel
        ageLabel.BackColor = System.Drawing.Color.Transparent;
        ageLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        ageLabel.ForeColor = System.Drawing.Color.White;
        ageLabel.Location = new System.Drawing.Point(12, 13);
        ageLabel.Name = StringTable.efe(805516501);
        ageLabel.Size = new System.Drawing.Size(118, 20);
        ageLabel.TabIndex = 0;
        ageLabel.Text = StringTable.efe(805512348);
        ageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // heightInchesMinUpDown
        heightInchesMinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        heightInchesMinUpDown.Location = new System.Drawing.Point(136, 74);
        heightInchesMinUpDown.Maximum = new decimal(new int[] { 11, 0, 0, 0 });
        heightInchesMinUpDown.Name = StringTable.efe(805532234);
        heightInchesMinUpDown.Size = new System.Drawing.Size(48, 21);
        heightInchesMinUpDown.TabIndex = 8;
        // heightFeetMinUpDown
        heightFeetMinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        heightFeetMinUpDown.Location = new System.Drawing.Point(82, 74);
        heightFeetMinUpDown.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
        heightFeetMinUpDown.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
        heightFeetMinUpDown.Name = StringTable.efe(805535152);
        heightFeetMinUpDown.Size = new System.Drawing.Size(48, 21);
        heightFeetMinUpDown.TabIndex = 7;
        heightFeetMinUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
        // heightLabel
        heightLabel.BackColor = System.Drawing.Color.Transparent;
        heightLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        heightLabel.ForeColor = System.Drawing.Color.White;
        heightLabel.Location = new System.Drawing.Point(10, 76);
        heightLabel.Name = StringTable.efe(805509813);
        heightLabel.Size = new System.Drawing.Size(66, 20);
        heightLabel.TabIndex = 6;
        heightLabel.Text = StringTable.efe(805535140);
        heightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating13MinUpDown
        rating13MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating13MinUpDown.Location = new System.Drawing.Point(136, 490);
        rating13MinUpDown.Name = StringTable.efe(805535122);
        rating13MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating13MinUpDown.TabIndex = 48;
        // rating12MinUpDown
        rating12MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating12MinUpDown.Location = new System.Drawing.Point(136, 458);
        rating12MinUpDown.Name = StringTable.efe(805535224);
        rating12MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating12MinUpDown.TabIndex = 45;
        // rating7MinUpDown
        rating7MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating7MinUpDown.Location = new System.Drawing.Point(136, 298);
        rating7MinUpDown.Name = StringTable.efe(805535214);
        rating7MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating7MinUpDown.TabIndex = 30;
        // rating10MinUpDown
        rating10MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating10MinUpDown.Location = new System.Drawing.Point(136, 394);
        rating10MinUpDown.Name = StringTable.efe(805535187);
        rating10MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating10MinUpDown.TabIndex = 39;
        // rating8MinUpDown
        rating8MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating8MinUpDown.Location = new System.Drawing.Point(136, 330);
        rating8MinUpDown.Name = StringTable.efe(805535174);
        rating8MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating8MinUpDown.TabIndex = 33;
        // rating6MinUpDown
        rating6MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating6MinUpDown.Location = new System.Drawing.Point(136, 266);
        rating6MinUpDown.Name = StringTable.efe(805535031);
        rating6MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating6MinUpDown.TabIndex = 27;
        // rating5MinUpDown
        rating5MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating5MinUpDown.Location = new System.Drawing.Point(136, 234);
        rating5MinUpDown.Name = StringTable.efe(805535001);
        rating5MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating5MinUpDown.TabIndex = 24;
        // rating4MinUpDown
        rating4MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating4MinUpDown.Location = new System.Drawing.Point(136, 202);
        rating4MinUpDown.Name = StringTable.efe(805534987);
        rating4MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating4MinUpDown.TabIndex = 21;
        // rating3MinUpDown
        rating3MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating3MinUpDown.Location = new System.Drawing.Point(136, 170);
        rating3MinUpDown.Name = StringTable.efe(805535089);
        rating3MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating3MinUpDown.TabIndex = 18;
        // rating2MinUpDown
        rating2MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating2MinUpDown.Location = new System.Drawing.Point(136, 138);
        rating2MinUpDown.Name = StringTable.efe(805535084);
        rating2MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating2MinUpDown.TabIndex = 15;
        // rating1MinUpDown
        rating1MinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating1MinUpDown.Location = new System.Drawing.Point(136, 106);
        rating1MinUpDown.Name = StringTable.efe(805535071);
        rating1MinUpDown.Size = new System.Drawing.Size(48, 21);
        rating1MinUpDown.TabIndex = 12;
        // rating13Label
        rating13Label.BackColor = System.Drawing.Color.Transparent;
        rating13Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating13Label.ForeColor = System.Drawing.Color.White;
        rating13Label.Location = new System.Drawing.Point(12, 492);
        rating13Label.Name = StringTable.efe(805509790);
        rating13Label.Size = new System.Drawing.Size(118, 20);
        rating13Label.TabIndex = 47;
        rating13Label.Text = StringTable.efe(805534897);
        rating13Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating12Label
        rating12Label.BackColor = System.Drawing.Color.Transparent;
        rating12Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating12Label.ForeColor = System.Drawing.Color.White;
        rating12Label.Location = new System.Drawing.Point(12, 460);
        rating12Label.Name = StringTable.efe(805509773);
        rating12Label.Size = new System.Drawing.Size(118, 20);
        rating12Label.TabIndex = 44;
        rating12Label.Text = StringTable.efe(805534884);
        rating12Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating7Label
        rating7Label.BackColor = System.Drawing.Color.Transparent;
        rating7Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating7Label.ForeColor = System.Drawing.Color.White;
        rating7Label.Location = new System.Drawing.Point(12, 300);
        rating7Label.Name = StringTable.efe(805509880);
        rating7Label.Size = new System.Drawing.Size(118, 20);
        rating7Label.TabIndex = 29;
        rating7Label.Text = StringTable.efe(805534859);
        rating7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating6Label
        rating6Label.BackColor = System.Drawing.Color.Transparent;
        rating6Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating6Label.ForeColor = System.Drawing.Color.White;
        rating6Label.Location = new System.Drawing.Point(12, 268);
        rating6Label.Name = StringTable.efe(805508761);
        rating6Label.Size = new System.Drawing.Size(118, 20);
        rating6Label.TabIndex = 26;
        rating6Label.Text = StringTable.efe(805534970);
        rating6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating10Label
        rating10Label.BackColor = System.Drawing.Color.Transparent;
        rating10Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating10Label.ForeColor = System.Drawing.Color.White;
        rating10Label.Location = new System.Drawing.Point(12, 396);
        rating10Label.Name = StringTable.efe(805509879);
        rating10Label.Size = new System.Drawing.Size(118, 20);
        rating10Label.TabIndex = 38;
        rating10Label.Text = StringTable.efe(805534954);
        rating10Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating3Label
        rating3Label.BackColor = System.Drawing.Color.Transparent;
        rating3Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating3Label.ForeColor = System.Drawing.Color.White;
        rating3Label.Location = new System.Drawing.Point(12, 172);
        rating3Label.Name = StringTable.efe(805509858);
        rating3Label.Size = new System.Drawing.Size(118, 20);
        rating3Label.TabIndex = 17;
        rating3Label.Text = StringTable.efe(805534942);
        rating3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating1Label
        rating1Label.BackColor = System.Drawing.Color.Transparent;
        rating1Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating1Label.ForeColor = System.Drawing.Color.White;
        rating1Label.Location = new System.Drawing.Point(12, 108);
        rating1Label.Name = StringTable.efe(805509841);
        rating1Label.Size = new System.Drawing.Size(118, 20);
        rating1Label.TabIndex = 11;
        rating1Label.Text = StringTable.efe(805534923);
        rating1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating2Label
        rating2Label.BackColor = System.Drawing.Color.Transparent;
        rating2Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating2Label.ForeColor = System.Drawing.Color.White;
        rating2Label.Location = new System.Drawing.Point(12, 140);
        rating2Label.Name = StringTable.efe(805509836);
        rating2Label.Size = new System.Drawing.Size(118, 20);
        rating2Label.TabIndex = 14;
        rating2Label.Text = StringTable.efe(805534779);
        rating2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating8Label
        rating8Label.BackColor = System.Drawing.Color.Transparent;
        rating8Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating8Label.ForeColor = System.Drawing.Color.White;
        rating8Label.Location = new System.Drawing.Point(12, 332);
        rating8Label.Name = StringTable.efe(805509690);
        rating8Label.Size = new System.Drawing.Size(118, 20);
        rating8Label.TabIndex = 32;
        rating8Label.Text = StringTable.efe(805534760);
        rating8Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating4Label
        rating4Label.BackColor = System.Drawing.Color.Transparent;
        rating4Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating4Label.ForeColor = System.Drawing.Color.White;
        rating4Label.Location = new System.Drawing.Point(12, 204);
        rating4Label.Name = StringTable.efe(805509961);
        rating4Label.Size = new System.Drawing.Size(118, 20);
        rating4Label.TabIndex = 20;
        rating4Label.Text = StringTable.efe(805534759);
        rating4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating5Label
        rating5Label.BackColor = System.Drawing.Color.Transparent;
        rating5Label.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rating5Label.ForeColor = System.Drawing.Color.White;
        rating5Label.Location = new System.Drawing.Point(12, 236);
        rating5Label.Name = StringTable.efe(805518621);
        rating5Label.Size = new System.Drawing.Size(118, 20);
        rating5Label.TabIndex = 23;
        rating5Label.Text = StringTable.efe(805534731);
        rating5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // rating9MaxUpDown
        rating9MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating9MaxUpDown.Location = new System.Drawing.Point(261, 362);
        rating9MaxUpDown.Name = StringTable.efe(805457468);
        rating9MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating9MaxUpDown.TabIndex = 37;
        // rating11MaxUpDown
        rating11MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating11MaxUpDown.Location = new System.Drawing.Point(261, 426);
        rating11MaxUpDown.Name = StringTable.efe(805457454);
        rating11MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating11MaxUpDown.TabIndex = 43;
        // ageMaxUpDown
        ageMaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        ageMaxUpDown.Location = new System.Drawing.Point(261, 11);
        ageMaxUpDown.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
        ageMaxUpDown.Minimum = new decimal(new int[] { 16, 0, 0, 0 });
        ageMaxUpDown.Name = StringTable.efe(805457417);
        ageMaxUpDown.Size = new System.Drawing.Size(48, 21);
        ageMaxUpDown.TabIndex = 2;
        ageMaxUpDown.Value = new decimal(new int[] { 16, 0, 0, 0 });
        // heightInchesMaxUpDown
        heightInchesMaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        heightInchesMaxUpDown.Location = new System.Drawing.Point(261, 74);
        heightInchesMaxUpDown.Maximum = new decimal(new int[] { 11, 0, 0, 0 });
        heightInchesMaxUpDown.Name = StringTable.efe(805457529);
        heightInchesMaxUpDown.Size = new System.Drawing.Size(48, 21);
        heightInchesMaxUpDown.TabIndex = 10;
        // rating13MaxUpDown
        rating13MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating13MaxUpDown.Location = new System.Drawing.Point(261, 490);
        rating13MaxUpDown.Name = StringTable.efe(805457504);
        rating13MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating13MaxUpDown.TabIndex = 49;
        // rating12MaxUpDown
        rating12MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating12MaxUpDown.Location = new System.Drawing.Point(261, 458);
        rating12MaxUpDown.Name = StringTable.efe(805457483);
        rating12MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating12MaxUpDown.TabIndex = 46;
        // rating7MaxUpDown
        rating7MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating7MaxUpDown.Location = new System.Drawing.Point(261, 298);
        rating7MaxUpDown.Name = StringTable.efe(805456306);
        rating7MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating7MaxUpDown.TabIndex = 31;
        // rating10MaxUpDown
        rating10MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating10MaxUpDown.Location = new System.Drawing.Point(261, 394);
        rating10MaxUpDown.Name = StringTable.efe(805456280);
        rating10MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating10MaxUpDown.TabIndex = 40;
        // rating8MaxUpDown
        rating8MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating8MaxUpDown.Location = new System.Drawing.Point(261, 330);
        rating8MaxUpDown.Name = StringTable.efe(805456256);
        rating8MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating8MaxUpDown.TabIndex = 34;
        // rating6MaxUpDown
        rating6MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating6MaxUpDown.Location = new System.Drawing.Point(261, 266);
        rating6MaxUpDown.Name = StringTable.efe(805456370);
        rating6MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating6MaxUpDown.TabIndex = 28;
        // rating5MaxUpDown
        rating5MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating5MaxUpDown.Location = new System.Drawing.Point(261, 234);
        rating5MaxUpDown.Name = StringTable.efe(805456345);
        rating5MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating5MaxUpDown.TabIndex = 25;
        // rating4MaxUpDown
        rating4MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating4MaxUpDown.Location = new System.Drawing.Point(261, 202);
        rating4MaxUpDown.Name = StringTable.efe(805456332);
        rating4MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating4MaxUpDown.TabIndex = 22;
        // rating3MaxUpDown
        rating3MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating3MaxUpDown.Location = new System.Drawing.Point(261, 170);
        rating3MaxUpDown.Name = StringTable.efe(805456183);
        rating3MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating3MaxUpDown.TabIndex = 19;
        // rating2MaxUpDown
        rating2MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating2MaxUpDown.Location = new System.Drawing.Point(261, 138);
        rating2MaxUpDown.Name = StringTable.efe(805456167);
        rating2MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating2MaxUpDown.TabIndex = 16;
        // rating1MaxUpDown
        rating1MaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rating1MaxUpDown.Location = new System.Drawing.Point(261, 106);
        rating1MaxUpDown.Name = StringTable.efe(805456139);
        rating1MaxUpDown.Size = new System.Drawing.Size(48, 21);
        rating1MaxUpDown.TabIndex = 13;
        // heightFeetMaxUpDown
        heightFeetMaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        heightFeetMaxUpDown.Location = new System.Drawing.Point(207, 74);
        heightFeetMaxUpDown.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
        heightFeetMaxUpDown.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
        heightFeetMaxUpDown.Name = StringTable.efe(805456254);
        heightFeetMaxUpDown.Size = new System.Drawing.Size(48, 21);
        heightFeetMaxUpDown.TabIndex = 9;
        heightFeetMaxUpDown.Value = new decimal(new int[] { 5, 0, 0, 0 });
        // rangeMaxUpDown
        rangeMaxUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rangeMaxUpDown.Location = new System.Drawing.Point(261, 42);
        rangeMaxUpDown.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
        rangeMaxUpDown.Name = StringTable.efe(805456231);
        rangeMaxUpDown.Size = new System.Drawing.Size(48, 21);
        rangeMaxUpDown.TabIndex = 5;
        rangeMaxUpDown.Value = new decimal(new int[] { 50, 0, 0, 0 });
        // rangeMinUpDown
        rangeMinUpDown.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        rangeMinUpDown.Location = new System.Drawing.Point(136, 42);
        rangeMinUpDown.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
        rangeMinUpDown.Name = StringTable.efe(805532169);
        rangeMinUpDown.Size = new System.Drawing.Size(48, 21);
        rangeMinUpDown.TabIndex = 4;
        // rangeLabel
        rangeLabel.BackColor = System.Drawing.Color.Transparent;
        rangeLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        rangeLabel.ForeColor = System.Drawing.Color.White;
        rangeLabel.Location = new System.Drawing.Point(12, 44);
        rangeLabel.Name = StringTable.efe(805503004);
        rangeLabel.Size = new System.Drawing.Size(118, 20);
        rangeLabel.TabIndex = 3;
        rangeLabel.Text = StringTable.efe(805532264);
        rangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // Form
        AcceptButton = okButton;
        BackColor = System.Drawing.SystemColors.Control;
        BackgroundImage = ImageResources.FormBackgroundImage();
        BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        ClientSize = new System.Drawing.Size(327, 577);
        Controls.Add(rangeMaxUpDown);
        Controls.Add(rangeMinUpDown);
        Controls.Add(rangeLabel);
        Controls.Add(heightFeetMaxUpDown);
        Controls.Add(rating9MaxUpDown);
        Controls.Add(rating11MaxUpDown);
        Controls.Add(ageMaxUpDown);
        Controls.Add(heightInchesMaxUpDown);
        Controls.Add(rating13MaxUpDown);
        Controls.Add(rating12MaxUpDown);
        Controls.Add(rating7MaxUpDown);
        Controls.Add(rating10MaxUpDown);
        Controls.Add(rating8MaxUpDown);
        Controls.Add(rating6MaxUpDown);
        Controls.Add(rating5MaxUpDown);
        Controls.Add(rating4MaxUpDown);
        Controls.Add(rating3MaxUpDown);
        Controls.Add(rating2MaxUpDown);
        Controls.Add(rating1MaxUpDown);
        Controls.Add(rating9MinUpDown);
        Controls.Add(rating9Label);
        Controls.Add(rating11MinUpDown);
        Controls.Add(rating11Label);
        Controls.Add(ageMinUpDown);
        Controls.Add(ageLabel);
        Controls.Add(heightInchesMinUpDown);
        Controls.Add(heightFeetMinUpDown);
        Controls.Add(heightLabel);
        Controls.Add(rating13MinUpDown);
        Controls.Add(rating12MinUpDown);
        Controls.Add(rating7MinUpDown);
        Controls.Add(rating10MinUpDown);
        Controls.Add(rating8MinUpDown);
        Controls.Add(rating6MinUpDown);
        Controls.Add(rating5MinUpDown);
        Controls.Add(rating4MinUpDown);
        Controls.Add(rating3MinUpDown);
        Controls.Add(rating2MinUpDown);
        Controls.Add(rating1MinUpDown);
        Controls.Add(rating13Label);
        Controls.Add(rating12Label);
        Controls.Add(rating7Label);
        Controls.Add(rating6Label);
        Controls.Add(rating10Label);
        Controls.Add(rating3Label);
        Controls.Add(rating1Label);
        Controls.Add(rating2Label);
        Controls.Add(rating8Label);
        Controls.Add(rating4Label);
        Controls.Add(rating5Label);
        Controls.Add(defaultsButton);
        Controls.Add(okButton);
        DoubleBuffered = true;
        Font = new System.Drawing.Font(StringTable.efe(805504744), (float)8.25);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.efe(805456204);
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.efe(805503016);
        ((System.ComponentModel.ISupportInitialize)(rating9MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating11MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(ageMinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(heightInchesMinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(heightFeetMinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating13MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating12MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating7MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating10MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating8MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating6MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating5MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating4MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating3MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating2MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating1MinUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating9MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating11MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(ageMaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(heightInchesMaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating13MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating12MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating7MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating10MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating8MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating6MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating5MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating4MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating3MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating2MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rating1MaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(heightFeetMaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rangeMaxUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(rangeMinUpDown)).EndInit();
        ResumeLayout(false);
    }
    /// <summary>
    /// Copies SessionState into the spinners. Each property goes to one fixed control, and
    /// SaveSettings reads that same control back into the same property, so any change to this
    /// mapping must be made in both methods. Setting Value outside a spinner's Minimum..Maximum
    /// throws ArgumentOutOfRangeException, so every stored value must fit its control's range, for
    /// example 16–60 for the age spinners.
    /// </summary>
    private void LoadSettings()
    {
        // A total in inches is split into feet and a remainder; for whole numbers, 67 shows as 5
        // and 7. With feet limited to 4–7, the total must lie between 48 and 95.
        heightFeetMinUpDown.Value = (decimal)(SessionState.GamesPerSeason / 12);
        heightInchesMinUpDown.Value = (decimal)(SessionState.GamesPerSeason % 12);
        ageMinUpDown.Value = SessionState.DefaultRosterSize;
        rangeMinUpDown.Value = SessionState.StartingWeek;
        rating1MinUpDown.Value = SessionState.MinRating;
        rating2MinUpDown.Value = SessionState.MaxRating;
        rating3MinUpDown.Value = SessionState.MinAge;
        rating8MinUpDown.Value = SessionState.MaxAge;
        rating9MinUpDown.Value = SessionState.MinHeight;
        rating4MinUpDown.Value = SessionState.MaxHeight;
        rating5MinUpDown.Value = SessionState.MinWeight;
        rating11MinUpDown.Value = SessionState.MaxWeight;
        rating10MinUpDown.Value = SessionState.MinSpeed;
        rating6MinUpDown.Value = SessionState.MaxSpeed;
        rating12MinUpDown.Value = SessionState.MinStrength;
        rating13MinUpDown.Value = SessionState.MaxStrength;
        rating7MinUpDown.Value = SessionState.MinAwareness;
        heightFeetMaxUpDown.Value = (decimal)(SessionState.MaxPotential / 12);
        heightInchesMaxUpDown.Value = (decimal)(SessionState.MaxPotential % 12);
        ageMaxUpDown.Value = SessionState.DefaultMorale;
        rangeMaxUpDown.Value = SessionState.BaseRating;
        rating1MaxUpDown.Value = SessionState.PassingWeight;
        rating2MaxUpDown.Value = SessionState.RushingWeight;
        rating3MaxUpDown.Value = SessionState.ReceivingWeight;
        rating8MaxUpDown.Value = SessionState.BlockingWeight;
        rating9MaxUpDown.Value = SessionState.PuntingWeight;
        rating4MaxUpDown.Value = SessionState.KickingWeight;
        rating5MaxUpDown.Value = SessionState.SpecialTeamsWeight;
        rating11MaxUpDown.Value = SessionState.CoverageWeight;
        rating10MaxUpDown.Value = SessionState.PressureWeight;
        rating6MaxUpDown.Value = SessionState.ReturnWeight;
        rating12MaxUpDown.Value = SessionState.TackleWeight;
        rating13MaxUpDown.Value = SessionState.InterceptWeight;
        rating7MaxUpDown.Value = SessionState.FumbleWeight;
    }
    /// <summary>
    /// Writes each spinner back to the property LoadSettings read it from, truncating the decimal
    /// Value to int. In this form it runs only after AreRangesValid succeeds, so nothing is written
    /// when any row fails.
    /// </summary>
    private void SaveSettings()
    {
        SessionState.MinRating = (int)rating1MinUpDown.Value;
        SessionState.MaxRating = (int)rating2MinUpDown.Value;
        SessionState.MinAge = (int)rating3MinUpDown.Value;
        SessionState.MaxAge = (int)rating8MinUpDown.Value;
        SessionState.MinHeight = (int)rating9MinUpDown.Value;
        SessionState.MaxHeight = (int)rating4MinUpDown.Value;
        SessionState.MinWeight = (int)rating5MinUpDown.Value;
        SessionState.MaxWeight = (int)rating11MinUpDown.Value;
        SessionState.MinSpeed = (int)rating10MinUpDown.Value;
        SessionState.MaxSpeed = (int)rating6MinUpDown.Value;
        SessionState.MinStrength = (int)rating12MinUpDown.Value;
        SessionState.MaxStrength = (int)rating13MinUpDown.Value;
        SessionState.MinAwareness = (int)rating7MinUpDown.Value;
        SessionState.PassingWeight = (int)rating1MaxUpDown.Value;
        SessionState.RushingWeight = (int)rating2MaxUpDown.Value;
        SessionState.ReceivingWeight = (int)rating3MaxUpDown.Value;
        SessionState.BlockingWeight = (int)rating8MaxUpDown.Value;
        SessionState.PuntingWeight = (int)rating9MaxUpDown.Value;
        SessionState.KickingWeight = (int)rating4MaxUpDown.Value;
        SessionState.SpecialTeamsWeight = (int)rating5MaxUpDown.Value;
        SessionState.CoverageWeight = (int)rating11MaxUpDown.Value;
        SessionState.PressureWeight = (int)rating10MaxUpDown.Value;
        SessionState.ReturnWeight = (int)rating6MaxUpDown.Value;
        SessionState.TackleWeight = (int)rating12MaxUpDown.Value;
        SessionState.InterceptWeight = (int)rating13MaxUpDown.Value;
        SessionState.FumbleWeight = (int)rating7MaxUpDown.Value;
        SessionState.DefaultRosterSize = (int)ageMinUpDown.Value;
        SessionState.DefaultMorale = (int)ageMaxUpDown.Value;
        SessionState.StartingWeek = (int)rangeMinUpDown.Value;
        SessionState.BaseRating = (int)rangeMaxUpDown.Value;
        // Recombines feet and inches: 5 feet 7 inches gives 5 * 12 + 7 = 67.
        SessionState.GamesPerSeason = (int)(heightFeetMinUpDown.Value * 12 + heightInchesMinUpDown.Value);
        SessionState.MaxPotential = (int)(heightFeetMaxUpDown.Value * 12 + heightInchesMaxUpDown.Value);
    }
    /// <summary>
    /// Resets the limits through GameDataUtilities, then reloads so the spinners show what
    /// SessionState holds afterwards; the form stays open.
    /// </summary>
    private void DefaultsButtonClick(object sender, System.EventArgs e)
    {
        GameDataUtilities.ResetDefaultRatingLimits();
        LoadSettings();
    }
    /// <summary>
    /// On success the values are saved and the form closes. Otherwise a message is shown, nothing
    /// is saved, and the form stays open for correction.
    /// </summary>
    private void OkButtonClick(object sender, System.EventArgs e)
    {
        if (AreRangesValid())
        {
            SaveSettings();
            Close();
            return;
        }
        System.Windows.Forms.MessageBox.Show(StringTable.efe(805456049));
    }
    /// <summary>
    /// Checks each row in turn, comparing the left spinner with the right one on the same row. It
    /// returns false at the first row where the left value exceeds the right, and equal values
    /// pass. Rows are compared by control position, not by the SessionState properties the controls
    /// hold.
    /// </summary>
    private bool AreRangesValid()
    {
        if (ageMinUpDown.Value > ageMaxUpDown.Value)
        {
            return false;
        }
        if (rangeMinUpDown.Value > rangeMaxUpDown.Value)
        {
            return false;
        }
        if (rating1MinUpDown.Value > rating1MaxUpDown.Value)
        {
            return false;
        }
        if (rating2MinUpDown.Value > rating2MaxUpDown.Value)
        {
            return false;
        }
        if (rating3MinUpDown.Value > rating3MaxUpDown.Value)
        {
            return false;
        }
        if (rating8MinUpDown.Value > rating8MaxUpDown.Value)
        {
            return false;
        }
        if (rating9MinUpDown.Value > rating9MaxUpDown.Value)
        {
            return false;
        }
        if (rating4MinUpDown.Value > rating4MaxUpDown.Value)
        {
            return false;
        }
        if (rating5MinUpDown.Value > rating5MaxUpDown.Value)
        {
            return false;
        }
        if (rating11MinUpDown.Value > rating11MaxUpDown.Value)
        {
            return false;
        }
        if (rating10MinUpDown.Value > rating10MaxUpDown.Value)
        {
            return false;
        }
        if (rating6MinUpDown.Value > rating6MaxUpDown.Value)
        {
            return false;
        }
        if (rating12MinUpDown.Value > rating12MaxUpDown.Value)
        {
            return false;
        }
        if (rating13MinUpDown.Value > rating13MaxUpDown.Value)
        {
            return false;
        }
        if (rating7MinUpDown.Value > rating7MaxUpDown.Value)
        {
            return false;
        }
        // Height rows are compared as totals rather than part by part: a left of 5'11" (71) and a
        // right of 6'0" (72) pass, although the inches alone, 11 against 0, would not.
        decimal d = heightFeetMinUpDown.Value * 12 + heightInchesMinUpDown.Value;
        decimal d2 = heightFeetMaxUpDown.Value * 12 + heightInchesMaxUpDown.Value;
        return d <= d2;
    }
}
