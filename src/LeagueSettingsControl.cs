/*
 * Builds a seven-tab settings screen, wiring its buttons to handlers and hooking LoadSettings to
 * the control's Load event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Ionic.Zip;
using System.Media;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using Microsoft.AspNet.SignalR.Client;
using PFS;

public sealed partial class LeagueSettingsControl : UserControl
{
    /// <summary>
    /// Layout stays suspended until all properties are set, so positions are computed once at the
    /// end.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(LeagueSettingsControl));
        MainPanel = new Panel();
        Divider = new Splitter();
        TopButton = new Button();
        SettingsTabs = new TabControl();
        GeneralTab = new TabPage();
        DraftGroup = new BorderedPanel();
        PlayerGroupBox = new ComboBox();
        ScheduledComboLabel = new Label();
        AdjustLabel = new Label();
        AdjustMethodBox = new ComboBox();
        AdjustAmountBox = new TextBox();
        AdjustDirectionBox = new ComboBox();
        AttributeBox = new ComboBox();
        DraftLabelA = new Label();
        DraftComboBoxD = new ComboBox();
        DraftLabelB = new Label();
        DraftButton = new Button();
        CareerGroup = new BorderedPanel();
        CareerButton = new Button();
        SandboxGroup = new BorderedPanel();
        TiebreakSecondButton = new Button();
        LevelGroup = new BorderedPanel();
        SalaryCapComboBox = new ComboBox();
        SalaryCapLabel = new Label();
        DraftSecondCheckBox = new CheckBox();
        DraftSecondLabel = new Label();
        DraftSecondButton = new Button();
        DraftCheckBox = new CheckBox();
        DraftCheckLabel = new Label();
        PositionComboBox = new ComboBox();
        RatingCheckBox = new CheckBox();
        PositionLabel = new Label();
        RatingLabel = new Label();
        RatingMethodComboBox = new ComboBox();
        RatingMethodLabel = new Label();
        ScheduleCheckBox = new CheckBox();
        ScheduleCheckLabel = new Label();
        ScheduleTextBox = new TextBox();
        ScheduleLabel = new Label();
        GameCountComboBox = new ComboBox();
        GameCountLabel = new Label();
        SeasonNameTextBox = new TextBox();
        OvertimeComboBox = new ComboBox();
        SeasonNameLabel = new Label();
        OvertimeComboLabel = new Label();
        OvertimeFormatComboBox = new ComboBox();
        OvertimeFormatLabel = new Label();
        TiebreakCheckBox = new CheckBox();
        TiebreakLabel = new Label();
        TiebreakButton = new Button();
        PlayoffComboBox = new ComboBox();
        PlayoffComboLabel = new Label();
        PlayoffSecondCheckBox = new CheckBox();
        PlayoffSecondLabel = new Label();
        PlayoffCheckBox = new CheckBox();
        PlayoffLabel = new Label();
        PlayoffValueLabel = new Label();
        PlayoffButton = new Button();
        GamesComboBox = new ComboBox();
        GamesTypeLabel = new Label();
        LevelButton = new Button();
        LevelComboBox = new ComboBox();
        LevelLabel = new Label();
        SeventhGroup = new BorderedPanel();
        SeventhCheckBox = new CheckBox();
        SeventhLabel = new Label();
        EighthButton = new Button();
        SecondaryGroup = new BorderedPanel();
        LevelTextBox = new TextBox();
        LevelTextLabel = new Label();
        SecondaryTextBox = new TextBox();
        SecondaryLabel = new Label();
        SecondaryButton = new Button();
        RosterTab = new TabPage();
        RosterGroup = new BorderedPanel();
        RosterTextBoxA = new TextBox();
        RosterLabelA = new Label();
        RosterTextBoxB = new TextBox();
        RosterLabelB = new Label();
        RosterTextBoxC = new TextBox();
        RosterLabelC = new Label();
        RosterTextBoxD = new TextBox();
        RosterLabelD = new Label();
        RosterTextBoxE = new TextBox();
        RosterLabelE = new Label();
        RosterTextBoxF = new TextBox();
        RosterLabelF = new Label();
        RosterTextBoxG = new TextBox();
        RosterLabelG = new Label();
        RosterTextBoxH = new TextBox();
        RosterLabelH = new Label();
        RosterButton = new Button();
        RosterTextBoxI = new TextBox();
        RosterLabelI = new Label();
        LeagueNameBox = new TextBox();
        RosterLabelJ = new Label();
        RosterSecondButton = new Button();
        RulesTab = new TabPage();
        ThirdGroup = new BorderedPanel();
        BonusPoolTextBox = new TextBox();
        BonusPoolLabel = new Label();
        RevenueTextBox = new TextBox();
        RevenueLabel = new Label();
        ExpenseTextBox = new TextBox();
        ExpenseLabel = new Label();
        SalaryTextBox = new TextBox();
        SalaryLabel = new Label();
        MinimumSalaryTextBox = new TextBox();
        MinimumSalaryLabel = new Label();
        ScheduledCheckBox = new CheckBox();
        ScheduledLabel = new Label();
        RatingTextBox = new TextBox();
        RatingTextLabel = new Label();
        TiebreakComboBox = new ComboBox();
        TiebreakComboLabel = new Label();
        TiebreakSecondCheckBox = new CheckBox();
        TiebreakSecondLabel = new Label();
        FourthTextBox = new TextBox();
        FourthValueLabel = new Label();
        FifthTextBox = new TextBox();
        FifthLabel = new Label();
        ThirdCheckBox = new CheckBox();
        ThirdTextBox = new TextBox();
        ThirdLabel = new Label();
        FourthLabel = new Label();
        FourthButton = new Button();
        ScheduleTab = new TabPage();
        SettingsGroupTwo = new BorderedPanel();
        PlayoffTextBoxA = new TextBox();
        PlayoffLabelA = new Label();
        PlayoffTextBoxB = new TextBox();
        PlayoffLabelB = new Label();
        PlayoffTextBoxC = new TextBox();
        PlayoffLabelC = new Label();
        PlayoffTextBoxD = new TextBox();
        PlayoffLabelD = new Label();
        PlayoffTextBoxE = new TextBox();
        PlayoffLabelE = new Label();
        PlayoffTextBoxF = new TextBox();
        PlayoffLabelF = new Label();
        RatioTextBox = new TextBox();
        RatioLabel = new Label();
        MaxTextBox = new TextBox();
        MaxLabel = new Label();
        MinTextBox = new TextBox();
        MinLabel = new Label();
        LimitTextBox = new TextBox();
        LimitLabel = new Label();
        BonusTextBox = new TextBox();
        BonusLabel = new Label();
        CountTextBox = new TextBox();
        CountLabel = new Label();
        ThresholdValueTextBox = new TextBox();
        ThresholdValueLabel = new Label();
        ThresholdSecondTextBox = new TextBox();
        ThresholdSecondLabel = new Label();
        ThresholdTextBox = new TextBox();
        ThresholdButton = new Button();
        ThresholdLabel = new Label();
        PlayoffTab = new TabPage();
        FifthGroup = new BorderedPanel();
        CurrencyTextBox = new TextBox();
        CurrencyLabel = new Label();
        PlayoffThirdCheckBox = new CheckBox();
        PlayoffThirdLabel = new Label();
        GamesCheckBox = new CheckBox();
        GamesLabel = new Label();
        TenthCheckBox = new CheckBox();
        TenthLabel = new Label();
        NinthCheckBox = new CheckBox();
        NinthLabel = new Label();
        EighthCheckBox = new CheckBox();
        EighthLabel = new Label();
        SixthCheckBox = new CheckBox();
        SixthLabel = new Label();
        FifthCheckBox = new CheckBox();
        FifthValueLabel = new Label();
        SixthButton = new Button();
        OnlineOnlyGroup = new BorderedPanel();
        NinthButton = new Button();
        DescriptionTextBox = new TextBox();
        DescriptionLabel = new Label();
        EnabledCheckBox = new CheckBox();
        EnabledLabel = new Label();
        ShortNameTextBox = new TextBox();
        ShortNameLabel = new Label();
        AbbreviationTextBox = new TextBox();
        AbbreviationLabel = new Label();
        BottomButton = new Button();
        NameTextBox = new TextBox();
        NameLabel = new Label();
        CodeTextBox = new TextBox();
        CodeLabel = new Label();
        FinanceTab = new TabPage();
        NotesBox = new TextBox();
        SalaryCapButton = new Button();
        LimitsTab = new TabPage();
        WeightGroup = new BorderedPanel();
        ThirdTotalUpDown = new NumericUpDown();
        WeightValueLabelC = new Label();
        WeightLabel = new Label();
        SecondTotalUpDown = new NumericUpDown();
        WeightValueLabel = new Label();
        FirstTotalUpDown = new NumericUpDown();
        WeightValueLabelB = new Label();
        WeightButton = new Button();
        ThresholdGroup = new BorderedPanel();
        MinTrackBar = new TrackBar();
        MaxTrackBar = new TrackBar();
        ThresholdLabelA = new Label();
        ThresholdLabelB = new Label();
        ThresholdLabelC = new Label();
        ThresholdButton2 = new Button();
        LimitsGroup = new BorderedPanel();
        MinRosterLabel = new Label();
        MaxRosterUpDown = new NumericUpDown();
        MaxRosterLabel = new Label();
        MinRosterUpDown = new NumericUpDown();
        LimitsLabel = new Label();
        LimitsButton = new Button();
        ActiveCheckBox = new CheckBox();
        ActiveLabel = new Label();
        MainPanel.SuspendLayout();
        SettingsTabs.SuspendLayout();
        GeneralTab.SuspendLayout();
        DraftGroup.SuspendLayout();
        CareerGroup.SuspendLayout();
        SandboxGroup.SuspendLayout();
        LevelGroup.SuspendLayout();
        SeventhGroup.SuspendLayout();
        SecondaryGroup.SuspendLayout();
        RosterTab.SuspendLayout();
        RosterGroup.SuspendLayout();
        RulesTab.SuspendLayout();
        ThirdGroup.SuspendLayout();
        ScheduleTab.SuspendLayout();
        SettingsGroupTwo.SuspendLayout();
        PlayoffTab.SuspendLayout();
        FifthGroup.SuspendLayout();
        OnlineOnlyGroup.SuspendLayout();
        FinanceTab.SuspendLayout();
        LimitsTab.SuspendLayout();
        WeightGroup.SuspendLayout();
        ((ISupportInitialize)(ThirdTotalUpDown)).BeginInit();
        ((ISupportInitialize)(SecondTotalUpDown)).BeginInit();
        ((ISupportInitialize)(FirstTotalUpDown)).BeginInit();
        ThresholdGroup.SuspendLayout();
        ((ISupportInitialize)(MinTrackBar)).BeginInit();
        ((ISupportInitialize)(MaxTrackBar)).BeginInit();
        LimitsGroup.SuspendLayout();
        ((ISupportInitialize)(MaxRosterUpDown)).BeginInit();
        ((ISupportInitialize)(MinRosterUpDown)).BeginInit();
        this.SuspendLayout();
        // 
        // MainPanel
        // 
        MainPanel.BackColor = Color.White;
        MainPanel.Controls.Add(Divider);
        MainPanel.Controls.Add(TopButton);
        MainPanel.Dock = DockStyle.Top;
        MainPanel.Location = new Point(0, 0);
        MainPanel.Name = StringTable.Get(805503128);
        MainPanel.Size = new Size(1009, 34);
        MainPanel.TabIndex = 1;
        // 
        // Divider
        // 
        Divider.BorderStyle = BorderStyle.FixedSingle;
        Divider.Dock = DockStyle.Bottom;
        Divider.Location = new Point(0, 32);
        Divider.Name = StringTable.Get(805503084);
        Divider.Size = new Size(1009, 2);
        Divider.TabIndex = 0;
        Divider.TabStop = false;
        // 
        // TopButton
        // 
        TopButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        TopButton.BackColor = SystemColors.Control;
        TopButton.FlatStyle = FlatStyle.System;
        TopButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        TopButton.Location = new Point(934, 3);
        TopButton.Name = StringTable.Get(805503068);
        TopButton.Size = new Size(72, 23);
        TopButton.TabIndex = 0;
        TopButton.Text = StringTable.Get(805503050);
        TopButton.UseVisualStyleBackColor = false;
        TopButton.Click += new EventHandler(this.HandleClearScreen);
        // 
        // SettingsTabs
        // 
        SettingsTabs.Controls.Add(GeneralTab);
        SettingsTabs.Controls.Add(RosterTab);
        SettingsTabs.Controls.Add(RulesTab);
        SettingsTabs.Controls.Add(ScheduleTab);
        SettingsTabs.Controls.Add(PlayoffTab);
        SettingsTabs.Controls.Add(FinanceTab);
        SettingsTabs.Controls.Add(LimitsTab);
        SettingsTabs.Dock = DockStyle.Fill;
        SettingsTabs.HotTrack = true;
        SettingsTabs.Location = new Point(0, 34);
        SettingsTabs.Margin = new Padding(0);
        SettingsTabs.Name = StringTable.Get(805511503);
        SettingsTabs.SelectedIndex = 0;
        SettingsTabs.Size = new Size(1009, 605);
        SettingsTabs.TabIndex = 1;
        // 
        // GeneralTab
        // 
        GeneralTab.AutoScroll = true;
        GeneralTab.BackColor = Color.FromArgb(8, 43, 63);
        GeneralTab.Controls.Add(DraftGroup);
        GeneralTab.Controls.Add(CareerGroup);
        GeneralTab.Controls.Add(SandboxGroup);
        GeneralTab.Controls.Add(LevelGroup);
        GeneralTab.Controls.Add(SeventhGroup);
        GeneralTab.Controls.Add(SecondaryGroup);
        GeneralTab.Location = new Point(4, 22);
        GeneralTab.Name = StringTable.Get(805511345);
        GeneralTab.Padding = new Padding(3);
        GeneralTab.Size = new Size(1001, 579);
        GeneralTab.TabIndex = 0;
        GeneralTab.Text = StringTable.Get(805511342);
        // 
        // DraftGroup
        // 
        DraftGroup.SetBackgroundColor(Color.Transparent);
        DraftGroup.SetBorderColor(Color.LightSteelBlue);
        DraftGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        DraftGroup.SetBorderHighlightColor(Color.White);
        DraftGroup.SetBorderWidth(1F);
        DraftGroup.Controls.Add(PlayerGroupBox);
        DraftGroup.Controls.Add(ScheduledComboLabel);
        DraftGroup.Controls.Add(AdjustLabel);
        DraftGroup.Controls.Add(AdjustMethodBox);
        DraftGroup.Controls.Add(AdjustAmountBox);
        DraftGroup.Controls.Add(AdjustDirectionBox);
        DraftGroup.Controls.Add(AttributeBox);
        DraftGroup.Controls.Add(DraftLabelA);
        DraftGroup.Controls.Add(DraftComboBoxD);
        DraftGroup.Controls.Add(DraftLabelB);
        DraftGroup.Controls.Add(DraftButton);
        DraftGroup.SetFillColor(Color.White);
        DraftGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        DraftGroup.ForeColor = Color.Black;
        DraftGroup.SetHeaderImage(null);
        DraftGroup.SetHeaderText(StringTable.Get(805511316));
        DraftGroup.Location = new Point(451, 368);
        DraftGroup.Name = StringTable.Get(805511421);
        DraftGroup.Padding = new Padding(10, 30, 10, 10);
        DraftGroup.SetRoundedCorners(true);
        DraftGroup.SetShadowOffset(5);
        DraftGroup.SetShadowColor(Color.DarkGray);
        DraftGroup.SetShadowEnabled(false);
        DraftGroup.SetCornerRadius(3);
        DraftGroup.Size = new Size(326, 186);
        DraftGroup.TabIndex = 5;
        // 
        // PlayerGroupBox
        // 
        PlayerGroupBox.DropDownStyle = ComboBoxStyle.DropDownList;
        PlayerGroupBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        PlayerGroupBox.Items.AddRange(new object[] {
            StringTable.Get(805510863),
            StringTable.Get(805510705),
            StringTable.Get(805511393),
            StringTable.Get(805511379)});
        PlayerGroupBox.Location = new Point(136, 30);
        PlayerGroupBox.Name = StringTable.Get(805511228);
        PlayerGroupBox.Size = new Size(177, 20);
        PlayerGroupBox.TabIndex = 0;
        // 
        // ScheduledComboLabel
        // 
        ScheduledComboLabel.BackColor = Color.Transparent;
        ScheduledComboLabel.ForeColor = Color.White;
        ScheduledComboLabel.Location = new Point(13, 30);
        ScheduledComboLabel.Name = StringTable.Get(805511193);
        ScheduledComboLabel.Size = new Size(117, 23);
        ScheduledComboLabel.TabIndex = 156;
        ScheduledComboLabel.Text = StringTable.Get(805511191);
        ScheduledComboLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // AdjustLabel
        // 
        AdjustLabel.BackColor = Color.Transparent;
        AdjustLabel.ForeColor = Color.White;
        AdjustLabel.Location = new Point(11, 120);
        AdjustLabel.Name = StringTable.Get(805511172);
        AdjustLabel.Size = new Size(117, 23);
        AdjustLabel.TabIndex = 155;
        AdjustLabel.Text = StringTable.Get(805511282);
        AdjustLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // AdjustMethodBox
        // 
        AdjustMethodBox.DropDownStyle = ComboBoxStyle.DropDownList;
        AdjustMethodBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        AdjustMethodBox.Items.AddRange(new object[] {
            StringTable.Get(805511264),
            StringTable.Get(805511256)});
        AdjustMethodBox.Location = new Point(253, 120);
        AdjustMethodBox.Name = StringTable.Get(805511248);
        AdjustMethodBox.Size = new Size(60, 20);
        AdjustMethodBox.TabIndex = 5;
        // 
        // AdjustAmountBox
        // 
        AdjustAmountBox.Location = new Point(202, 120);
        AdjustAmountBox.Name = StringTable.Get(805512115);
        AdjustAmountBox.Size = new Size(45, 19);
        AdjustAmountBox.TabIndex = 4;
        // 
        // AdjustDirectionBox
        // 
        AdjustDirectionBox.DropDownStyle = ComboBoxStyle.DropDownList;
        AdjustDirectionBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        AdjustDirectionBox.Items.AddRange(new object[] {
            StringTable.Get(805512093),
            StringTable.Get(805512085)});
        AdjustDirectionBox.Location = new Point(136, 120);
        AdjustDirectionBox.Name = StringTable.Get(805512077);
        AdjustDirectionBox.Size = new Size(60, 20);
        AdjustDirectionBox.TabIndex = 3;
        // 
        // AttributeBox
        // 
        AttributeBox.DropDownStyle = ComboBoxStyle.DropDownList;
        AttributeBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        AttributeBox.Location = new Point(136, 90);
        AttributeBox.Name = StringTable.Get(805512168);
        AttributeBox.Size = new Size(177, 20);
        AttributeBox.TabIndex = 2;
        // 
        // DraftLabelA
        // 
        DraftLabelA.BackColor = Color.Transparent;
        DraftLabelA.ForeColor = Color.White;
        DraftLabelA.Location = new Point(13, 90);
        DraftLabelA.Name = StringTable.Get(805512146);
        DraftLabelA.Size = new Size(117, 23);
        DraftLabelA.TabIndex = 149;
        DraftLabelA.Text = StringTable.Get(805512128);
        DraftLabelA.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // DraftComboBoxD
        // 
        DraftComboBoxD.DropDownStyle = ComboBoxStyle.DropDownList;
        DraftComboBoxD.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        DraftComboBoxD.Location = new Point(136, 60);
        DraftComboBoxD.Name = StringTable.Get(805511998);
        DraftComboBoxD.Size = new Size(177, 20);
        DraftComboBoxD.TabIndex = 1;
        // 
        // DraftLabelB
        // 
        DraftLabelB.BackColor = Color.Transparent;
        DraftLabelB.ForeColor = Color.White;
        DraftLabelB.Location = new Point(13, 60);
        DraftLabelB.Name = StringTable.Get(805511962);
        DraftLabelB.Size = new Size(117, 23);
        DraftLabelB.TabIndex = 147;
        DraftLabelB.Text = StringTable.Get(805511944);
        DraftLabelB.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // DraftButton
        // 
        DraftButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        DraftButton.BackColor = SystemColors.Control;
        DraftButton.FlatStyle = FlatStyle.System;
        DraftButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        DraftButton.Location = new Point(248, 148);
        DraftButton.Name = StringTable.Get(805512056);
        DraftButton.Size = new Size(65, 25);
        DraftButton.TabIndex = 6;
        DraftButton.Text = StringTable.Get(805512044);
        DraftButton.UseVisualStyleBackColor = false;
        DraftButton.Click += new EventHandler(ApplyAttributeAdjustment);
        // 
        // CareerGroup
        // 
        CareerGroup.SetBackgroundColor(Color.Transparent);
        CareerGroup.SetBorderColor(Color.LightSteelBlue);
        CareerGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        CareerGroup.SetBorderHighlightColor(Color.White);
        CareerGroup.SetBorderWidth(1F);
        CareerGroup.Controls.Add(CareerButton);
        CareerGroup.SetFillColor(Color.White);
        CareerGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        CareerGroup.ForeColor = Color.Black;
        CareerGroup.SetHeaderImage(null);
        CareerGroup.SetHeaderText(StringTable.Get(805512024));
        CareerGroup.Location = new Point(451, 298);
        CareerGroup.Name = StringTable.Get(805512010);
        CareerGroup.Padding = new Padding(10, 30, 10, 10);
        CareerGroup.SetRoundedCorners(true);
        CareerGroup.SetShadowOffset(5);
        CareerGroup.SetShadowColor(Color.DarkGray);
        CareerGroup.SetShadowEnabled(false);
        CareerGroup.SetCornerRadius(3);
        CareerGroup.Size = new Size(247, 62);
        CareerGroup.TabIndex = 4;
        // 
        // CareerButton
        // 
        CareerButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        CareerButton.BackColor = SystemColors.Control;
        CareerButton.FlatStyle = FlatStyle.System;
        CareerButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        CareerButton.Location = new Point(14, 27);
        CareerButton.Name = StringTable.Get(805511870);
        CareerButton.Size = new Size(219, 25);
        CareerButton.TabIndex = 2;
        CareerButton.Text = StringTable.Get(805512024);
        CareerButton.UseVisualStyleBackColor = false;
        CareerButton.Click += new EventHandler(StartTeamSelection);
        // 
        // SandboxGroup
        // 
        SandboxGroup.SetBackgroundColor(Color.Transparent);
        SandboxGroup.SetBorderColor(Color.LightSteelBlue);
        SandboxGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        SandboxGroup.SetBorderHighlightColor(Color.White);
        SandboxGroup.SetBorderWidth(1F);
        SandboxGroup.Controls.Add(TiebreakSecondButton);
        SandboxGroup.SetFillColor(Color.White);
        SandboxGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        SandboxGroup.ForeColor = Color.Black;
        SandboxGroup.SetHeaderImage(null);
        SandboxGroup.SetHeaderText(StringTable.Get(805511852));
        SandboxGroup.Location = new Point(451, 228);
        SandboxGroup.Name = StringTable.Get(805511827);
        SandboxGroup.Padding = new Padding(10, 30, 10, 10);
        SandboxGroup.SetRoundedCorners(true);
        SandboxGroup.SetShadowOffset(5);
        SandboxGroup.SetShadowColor(Color.DarkGray);
        SandboxGroup.SetShadowEnabled(false);
        SandboxGroup.SetCornerRadius(3);
        SandboxGroup.Size = new Size(247, 62);
        SandboxGroup.TabIndex = 3;
        // 
        // TiebreakSecondButton
        // 
        TiebreakSecondButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        TiebreakSecondButton.BackColor = SystemColors.Control;
        TiebreakSecondButton.FlatStyle = FlatStyle.System;
        TiebreakSecondButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        TiebreakSecondButton.Location = new Point(14, 27);
        TiebreakSecondButton.Name = StringTable.Get(805511930);
        TiebreakSecondButton.Size = new Size(219, 25);
        TiebreakSecondButton.TabIndex = 2;
        TiebreakSecondButton.Text = StringTable.Get(805511909);
        TiebreakSecondButton.UseVisualStyleBackColor = false;
        TiebreakSecondButton.Click += new EventHandler(StartNewLeague);
        // 
        // LevelGroup
        // 
        LevelGroup.SetBackgroundColor(Color.Transparent);
        LevelGroup.SetBorderColor(Color.LightSteelBlue);
        LevelGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        LevelGroup.SetBorderHighlightColor(Color.White);
        LevelGroup.SetBorderWidth(1F);
        LevelGroup.Controls.Add(ActiveCheckBox);
        LevelGroup.Controls.Add(ActiveLabel);
        LevelGroup.Controls.Add(SalaryCapComboBox);
        LevelGroup.Controls.Add(SalaryCapLabel);
        LevelGroup.Controls.Add(DraftSecondCheckBox);
        LevelGroup.Controls.Add(DraftSecondLabel);
        LevelGroup.Controls.Add(DraftSecondButton);
        LevelGroup.Controls.Add(DraftCheckBox);
        LevelGroup.Controls.Add(DraftCheckLabel);
        LevelGroup.Controls.Add(PositionComboBox);
        LevelGroup.Controls.Add(RatingCheckBox);
        LevelGroup.Controls.Add(PositionLabel);
        LevelGroup.Controls.Add(RatingLabel);
        LevelGroup.Controls.Add(RatingMethodComboBox);
        LevelGroup.Controls.Add(RatingMethodLabel);
        LevelGroup.Controls.Add(ScheduleCheckBox);
        LevelGroup.Controls.Add(ScheduleCheckLabel);
        LevelGroup.Controls.Add(ScheduleTextBox);
        LevelGroup.Controls.Add(ScheduleLabel);
        LevelGroup.Controls.Add(GameCountComboBox);
        LevelGroup.Controls.Add(GameCountLabel);
        LevelGroup.Controls.Add(SeasonNameTextBox);
        LevelGroup.Controls.Add(OvertimeComboBox);
        LevelGroup.Controls.Add(SeasonNameLabel);
        LevelGroup.Controls.Add(OvertimeComboLabel);
        LevelGroup.Controls.Add(OvertimeFormatComboBox);
        LevelGroup.Controls.Add(OvertimeFormatLabel);
        LevelGroup.Controls.Add(TiebreakCheckBox);
        LevelGroup.Controls.Add(TiebreakLabel);
        LevelGroup.Controls.Add(TiebreakButton);
        LevelGroup.Controls.Add(PlayoffComboBox);
        LevelGroup.Controls.Add(PlayoffComboLabel);
        LevelGroup.Controls.Add(PlayoffSecondCheckBox);
        LevelGroup.Controls.Add(PlayoffSecondLabel);
        LevelGroup.Controls.Add(PlayoffCheckBox);
        LevelGroup.Controls.Add(PlayoffLabel);
        LevelGroup.Controls.Add(PlayoffValueLabel);
        LevelGroup.Controls.Add(PlayoffButton);
        LevelGroup.Controls.Add(GamesComboBox);
        LevelGroup.Controls.Add(GamesTypeLabel);
        LevelGroup.Controls.Add(LevelButton);
        LevelGroup.Controls.Add(LevelComboBox);
        LevelGroup.Controls.Add(LevelLabel);
        LevelGroup.SetFillColor(Color.White);
        LevelGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        LevelGroup.ForeColor = Color.Black;
        LevelGroup.SetHeaderImage(null);
        LevelGroup.SetHeaderText(StringTable.Get(805511342));
        LevelGroup.Location = new Point(6, 6);
        LevelGroup.Name = StringTable.Get(805511874);
        LevelGroup.Padding = new Padding(10, 30, 10, 10);
        LevelGroup.SetRoundedCorners(true);
        LevelGroup.SetShadowOffset(5);
        LevelGroup.SetShadowColor(Color.DarkGray);
        LevelGroup.SetShadowEnabled(false);
        LevelGroup.SetCornerRadius(3);
        LevelGroup.Size = new Size(431, 548);
        LevelGroup.TabIndex = 1;
        // 
        // SalaryCapComboBox
        // 
        SalaryCapComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        SalaryCapComboBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        SalaryCapComboBox.Items.AddRange(new object[] {
            StringTable.Get(805503941),
            StringTable.Get(805511731)});
        SalaryCapComboBox.Location = new Point(186, 481);
        SalaryCapComboBox.Name = StringTable.Get(805511726);
        SalaryCapComboBox.Size = new Size(119, 20);
        SalaryCapComboBox.TabIndex = 39;
        // 
        // SalaryCapLabel
        // 
        SalaryCapLabel.BackColor = Color.Transparent;
        SalaryCapLabel.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        SalaryCapLabel.ForeColor = Color.White;
        SalaryCapLabel.Location = new Point(12, 481);
        SalaryCapLabel.Name = StringTable.Get(805511688);
        SalaryCapLabel.Size = new Size(155, 23);
        SalaryCapLabel.TabIndex = 40;
        SalaryCapLabel.Text = StringTable.Get(805511686);
        SalaryCapLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // DraftSecondCheckBox
        // 
        DraftSecondCheckBox.AutoSize = true;
        DraftSecondCheckBox.Location = new Point(188, 454);
        DraftSecondCheckBox.Name = StringTable.Get(805511776);
        DraftSecondCheckBox.Size = new Size(15, 14);
        DraftSecondCheckBox.TabIndex = 37;
        DraftSecondCheckBox.UseVisualStyleBackColor = true;
        // 
        // DraftSecondLabel
        // 
        DraftSecondLabel.ForeColor = Color.White;
        DraftSecondLabel.Location = new Point(12, 451);
        DraftSecondLabel.Name = StringTable.Get(805511747);
        DraftSecondLabel.Size = new Size(168, 23);
        DraftSecondLabel.TabIndex = 38;
        DraftSecondLabel.Text = StringTable.Get(805514673);
        DraftSecondLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // DraftSecondButton
        // 
        DraftSecondButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        DraftSecondButton.BackColor = SystemColors.Control;
        DraftSecondButton.FlatStyle = FlatStyle.System;
        DraftSecondButton.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        DraftSecondButton.Location = new Point(16, 510);
        DraftSecondButton.Name = StringTable.Get(805514653);
        DraftSecondButton.Size = new Size(109, 22);
        DraftSecondButton.TabIndex = 36;
        DraftSecondButton.Text = StringTable.Get(805514635);
        DraftSecondButton.UseVisualStyleBackColor = false;
        DraftSecondButton.Click += new EventHandler(RefreshGameCache);
        // 
        // DraftCheckBox
        // 
        DraftCheckBox.AutoSize = true;
        DraftCheckBox.Location = new Point(386, 430);
        DraftCheckBox.Name = StringTable.Get(805514748);
        DraftCheckBox.Size = new Size(15, 14);
        DraftCheckBox.TabIndex = 16;
        DraftCheckBox.UseVisualStyleBackColor = true;
        // 
        // DraftCheckLabel
        // 
        DraftCheckLabel.ForeColor = Color.White;
        DraftCheckLabel.Location = new Point(212, 427);
        DraftCheckLabel.Name = StringTable.Get(805514715);
        DraftCheckLabel.Size = new Size(175, 23);
        DraftCheckLabel.TabIndex = 35;
        DraftCheckLabel.Text = StringTable.Get(805514697);
        DraftCheckLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // PositionComboBox
        // 
        PositionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        PositionComboBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        PositionComboBox.Items.AddRange(new object[] {
            StringTable.Get(805506412),
            StringTable.Get(805509544),
            StringTable.Get(805509533),
            StringTable.Get(805514549),
            StringTable.Get(805514541)});
        PositionComboBox.Location = new Point(186, 349);
        PositionComboBox.Name = StringTable.Get(805514533);
        PositionComboBox.Size = new Size(65, 20);
        PositionComboBox.TabIndex = 10;
        // 
        // RatingCheckBox
        // 
        RatingCheckBox.AutoSize = true;
        RatingCheckBox.Location = new Point(386, 406);
        RatingCheckBox.Name = StringTable.Get(805514509);
        RatingCheckBox.Size = new Size(15, 14);
        RatingCheckBox.TabIndex = 14;
        RatingCheckBox.UseVisualStyleBackColor = true;
        // 
        // PositionLabel
        // 
        PositionLabel.BackColor = Color.Transparent;
        PositionLabel.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        PositionLabel.ForeColor = Color.White;
        PositionLabel.Location = new Point(12, 349);
        PositionLabel.Name = StringTable.Get(805514613);
        PositionLabel.Size = new Size(155, 23);
        PositionLabel.TabIndex = 29;
        PositionLabel.Text = StringTable.Get(805514595);
        PositionLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // RatingLabel
        // 
        RatingLabel.ForeColor = Color.White;
        RatingLabel.Location = new Point(212, 403);
        RatingLabel.Name = StringTable.Get(805514568);
        RatingLabel.Size = new Size(175, 23);
        RatingLabel.TabIndex = 34;
        RatingLabel.Text = StringTable.Get(805514566);
        RatingLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // RatingMethodComboBox
        // 
        RatingMethodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        RatingMethodComboBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        RatingMethodComboBox.Items.AddRange(new object[] {
            StringTable.Get(805514415),
            StringTable.Get(805514396)});
        RatingMethodComboBox.Location = new Point(186, 318);
        RatingMethodComboBox.Name = StringTable.Get(805514381);
        RatingMethodComboBox.Size = new Size(216, 20);
        RatingMethodComboBox.TabIndex = 9;
        // 
        // RatingMethodLabel
        // 
        RatingMethodLabel.BackColor = Color.Transparent;
        RatingMethodLabel.ForeColor = Color.White;
        RatingMethodLabel.Location = new Point(12, 317);
        RatingMethodLabel.Name = StringTable.Get(805514473);
        RatingMethodLabel.Size = new Size(168, 23);
        RatingMethodLabel.TabIndex = 28;
        RatingMethodLabel.Text = StringTable.Get(805514471);
        RatingMethodLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // ScheduleCheckBox
        // 
        ScheduleCheckBox.AutoSize = true;
        ScheduleCheckBox.Location = new Point(188, 430);
        ScheduleCheckBox.Name = StringTable.Get(805514435);
        ScheduleCheckBox.Size = new Size(15, 14);
        ScheduleCheckBox.TabIndex = 15;
        ScheduleCheckBox.UseVisualStyleBackColor = true;
        // 
        // ScheduleCheckLabel
        // 
        ScheduleCheckLabel.ForeColor = Color.White;
        ScheduleCheckLabel.Location = new Point(12, 427);
        ScheduleCheckLabel.Name = StringTable.Get(805514285);
        ScheduleCheckLabel.Size = new Size(168, 23);
        ScheduleCheckLabel.TabIndex = 32;
        ScheduleCheckLabel.Text = StringTable.Get(805514267);
        ScheduleCheckLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // ScheduleTextBox
        // 
        ScheduleTextBox.Location = new Point(188, 250);
        ScheduleTextBox.Name = StringTable.Get(805514242);
        ScheduleTextBox.Size = new Size(176, 19);
        ScheduleTextBox.TabIndex = 7;
        // 
        // ScheduleLabel
        // 
        ScheduleLabel.AutoSize = true;
        ScheduleLabel.ForeColor = Color.White;
        ScheduleLabel.Location = new Point(13, 253);
        ScheduleLabel.Name = StringTable.Get(805514336);
        ScheduleLabel.Size = new Size(127, 12);
        ScheduleLabel.TabIndex = 26;
        ScheduleLabel.Text = StringTable.Get(805514334);
        // 
        // GameCountComboBox
        // 
        GameCountComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        GameCountComboBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        GameCountComboBox.Location = new Point(187, 284);
        GameCountComboBox.Name = StringTable.Get(805515193);
        GameCountComboBox.Size = new Size(118, 20);
        GameCountComboBox.TabIndex = 8;
        // 
        // GameCountLabel
        // 
        GameCountLabel.AutoSize = true;
        GameCountLabel.ForeColor = Color.White;
        GameCountLabel.Location = new Point(13, 287);
        GameCountLabel.Name = StringTable.Get(805515170);
        GameCountLabel.Size = new Size(130, 12);
        GameCountLabel.TabIndex = 27;
        GameCountLabel.Text = StringTable.Get(805515152);
        // 
        // SeasonNameTextBox
        // 
        SeasonNameTextBox.Location = new Point(188, 217);
        SeasonNameTextBox.Name = StringTable.Get(805515261);
        SeasonNameTextBox.Size = new Size(176, 19);
        SeasonNameTextBox.TabIndex = 6;
        // 
        // OvertimeComboBox
        // 
        OvertimeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        OvertimeComboBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        OvertimeComboBox.Items.AddRange(new object[] {
            StringTable.Get(805515234),
            StringTable.Get(805515201),
            StringTable.Get(805515047)});
        OvertimeComboBox.Location = new Point(187, 184);
        OvertimeComboBox.Name = StringTable.Get(805515128);
        OvertimeComboBox.Size = new Size(216, 20);
        OvertimeComboBox.TabIndex = 5;
        // 
        // SeasonNameLabel
        // 
        SeasonNameLabel.AutoSize = true;
        SeasonNameLabel.ForeColor = Color.White;
        SeasonNameLabel.Location = new Point(13, 220);
        SeasonNameLabel.Name = StringTable.Get(805515107);
        SeasonNameLabel.Size = new Size(105, 12);
        SeasonNameLabel.TabIndex = 25;
        SeasonNameLabel.Text = StringTable.Get(805515089);
        // 
        // OvertimeComboLabel
        // 
        OvertimeComboLabel.BackColor = Color.Transparent;
        OvertimeComboLabel.ForeColor = Color.White;
        OvertimeComboLabel.Location = new Point(13, 183);
        OvertimeComboLabel.Name = StringTable.Get(805515079);
        OvertimeComboLabel.Size = new Size(168, 23);
        OvertimeComboLabel.TabIndex = 24;
        OvertimeComboLabel.Text = StringTable.Get(805514933);
        OvertimeComboLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // OvertimeFormatComboBox
        // 
        OvertimeFormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        OvertimeFormatComboBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        OvertimeFormatComboBox.Items.AddRange(new object[] {
            StringTable.Get(805514908),
            StringTable.Get(805515234),
            StringTable.Get(805515201),
            StringTable.Get(805514894),
            StringTable.Get(805515047)});
        OvertimeFormatComboBox.Location = new Point(187, 155);
        OvertimeFormatComboBox.Name = StringTable.Get(805514998);
        OvertimeFormatComboBox.Size = new Size(216, 20);
        OvertimeFormatComboBox.TabIndex = 4;
        // 
        // OvertimeFormatLabel
        // 
        OvertimeFormatLabel.BackColor = Color.Transparent;
        OvertimeFormatLabel.ForeColor = Color.White;
        OvertimeFormatLabel.Location = new Point(13, 154);
        OvertimeFormatLabel.Name = StringTable.Get(805514968);
        OvertimeFormatLabel.Size = new Size(136, 23);
        OvertimeFormatLabel.TabIndex = 23;
        OvertimeFormatLabel.Text = StringTable.Get(805514966);
        OvertimeFormatLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // TiebreakCheckBox
        // 
        TiebreakCheckBox.AutoSize = true;
        TiebreakCheckBox.Location = new Point(386, 383);
        TiebreakCheckBox.Name = StringTable.Get(805514815);
        TiebreakCheckBox.Size = new Size(15, 14);
        TiebreakCheckBox.TabIndex = 12;
        TiebreakCheckBox.UseVisualStyleBackColor = true;
        // 
        // TiebreakLabel
        // 
        TiebreakLabel.ForeColor = Color.White;
        TiebreakLabel.Location = new Point(212, 380);
        TiebreakLabel.Name = StringTable.Get(805514778);
        TiebreakLabel.Size = new Size(136, 23);
        TiebreakLabel.TabIndex = 33;
        TiebreakLabel.Text = StringTable.Get(805514760);
        TiebreakLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // TiebreakButton
        // 
        TiebreakButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        TiebreakButton.BackColor = SystemColors.Control;
        TiebreakButton.FlatStyle = FlatStyle.System;
        TiebreakButton.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        TiebreakButton.Location = new Point(318, 121);
        TiebreakButton.Name = StringTable.Get(805514869);
        TiebreakButton.Size = new Size(109, 22);
        TiebreakButton.TabIndex = 18;
        TiebreakButton.Text = StringTable.Get(805514851);
        TiebreakButton.UseVisualStyleBackColor = false;
        TiebreakButton.Click += new EventHandler(AssignPlayerPhotos);
        // 
        // PlayoffComboBox
        // 
        PlayoffComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        PlayoffComboBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        PlayoffComboBox.Items.AddRange(new object[] {
            StringTable.Get(805514834),
            StringTable.Get(805513657),
            StringTable.Get(805513642)});
        PlayoffComboBox.Location = new Point(187, 121);
        PlayoffComboBox.Name = StringTable.Get(805513625);
        PlayoffComboBox.Size = new Size(127, 20);
        PlayoffComboBox.TabIndex = 3;
        // 
        // PlayoffComboLabel
        // 
        PlayoffComboLabel.BackColor = Color.Transparent;
        PlayoffComboLabel.ForeColor = Color.White;
        PlayoffComboLabel.Location = new Point(13, 120);
        PlayoffComboLabel.Name = StringTable.Get(805513602);
        PlayoffComboLabel.Size = new Size(168, 23);
        PlayoffComboLabel.TabIndex = 22;
        PlayoffComboLabel.Text = StringTable.Get(805513712);
        PlayoffComboLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // PlayoffSecondCheckBox
        // 
        PlayoffSecondCheckBox.AutoSize = true;
        PlayoffSecondCheckBox.Location = new Point(188, 406);
        PlayoffSecondCheckBox.Name = StringTable.Get(805513692);
        PlayoffSecondCheckBox.Size = new Size(15, 14);
        PlayoffSecondCheckBox.TabIndex = 13;
        PlayoffSecondCheckBox.UseVisualStyleBackColor = true;
        // 
        // PlayoffSecondLabel
        // 
        PlayoffSecondLabel.ForeColor = Color.White;
        PlayoffSecondLabel.Location = new Point(13, 403);
        PlayoffSecondLabel.Name = StringTable.Get(805513528);
        PlayoffSecondLabel.Size = new Size(136, 23);
        PlayoffSecondLabel.TabIndex = 31;
        PlayoffSecondLabel.Text = StringTable.Get(805513526);
        PlayoffSecondLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // PlayoffCheckBox
        // 
        PlayoffCheckBox.AutoSize = true;
        PlayoffCheckBox.Location = new Point(188, 383);
        PlayoffCheckBox.Name = StringTable.Get(805513488);
        PlayoffCheckBox.Size = new Size(15, 14);
        PlayoffCheckBox.TabIndex = 11;
        PlayoffCheckBox.UseVisualStyleBackColor = true;
        // 
        // PlayoffLabel
        // 
        PlayoffLabel.ForeColor = Color.White;
        PlayoffLabel.Location = new Point(13, 91);
        PlayoffLabel.Name = StringTable.Get(805513595);
        PlayoffLabel.Size = new Size(162, 23);
        PlayoffLabel.TabIndex = 21;
        PlayoffLabel.Text = StringTable.Get(805513577);
        PlayoffLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // PlayoffValueLabel
        // 
        PlayoffValueLabel.ForeColor = Color.White;
        PlayoffValueLabel.Location = new Point(13, 380);
        PlayoffValueLabel.Name = StringTable.Get(805513552);
        PlayoffValueLabel.Size = new Size(136, 23);
        PlayoffValueLabel.TabIndex = 30;
        PlayoffValueLabel.Text = StringTable.Get(805513403);
        PlayoffValueLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // PlayoffButton
        // 
        PlayoffButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        PlayoffButton.BackColor = SystemColors.Control;
        PlayoffButton.FlatStyle = FlatStyle.System;
        PlayoffButton.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        PlayoffButton.Location = new Point(199, 91);
        PlayoffButton.Name = StringTable.Get(805513379);
        PlayoffButton.Size = new Size(73, 23);
        PlayoffButton.TabIndex = 2;
        PlayoffButton.Text = StringTable.Get(805513357);
        PlayoffButton.UseVisualStyleBackColor = false;
        PlayoffButton.Click += new EventHandler(ChooseBackgroundImage);
        // 
        // GamesComboBox
        // 
        GamesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        GamesComboBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        GamesComboBox.Items.AddRange(new object[] {
            StringTable.Get(805509544),
            StringTable.Get(805509533),
            StringTable.Get(805514549),
            StringTable.Get(805514541),
            StringTable.Get(805513464),
            StringTable.Get(805513456),
            StringTable.Get(805513448),
            StringTable.Get(805513440),
            StringTable.Get(805513432),
            StringTable.Get(805513424),
            StringTable.Get(805513419),
            StringTable.Get(805513410),
            StringTable.Get(805513277),
            StringTable.Get(805513268),
            StringTable.Get(805513263)});
        GamesComboBox.Location = new Point(187, 56);
        GamesComboBox.Name = StringTable.Get(805513254);
        GamesComboBox.Size = new Size(118, 20);
        GamesComboBox.TabIndex = 1;
        // 
        // GamesTypeLabel
        // 
        GamesTypeLabel.BackColor = Color.Transparent;
        GamesTypeLabel.ForeColor = Color.White;
        GamesTypeLabel.Location = new Point(13, 55);
        GamesTypeLabel.Name = StringTable.Get(805513219);
        GamesTypeLabel.Size = new Size(168, 23);
        GamesTypeLabel.TabIndex = 20;
        GamesTypeLabel.Text = StringTable.Get(805513329);
        GamesTypeLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // LevelButton
        // 
        LevelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        LevelButton.BackColor = SystemColors.Control;
        LevelButton.FlatStyle = FlatStyle.System;
        LevelButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        LevelButton.Location = new Point(349, 511);
        LevelButton.Name = StringTable.Get(805513306);
        LevelButton.Size = new Size(73, 25);
        LevelButton.TabIndex = 17;
        LevelButton.Text = StringTable.Get(805506715);
        LevelButton.UseVisualStyleBackColor = false;
        LevelButton.Click += new EventHandler(SaveLeagueSetup);
        // 
        // LevelComboBox
        // 
        LevelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        LevelComboBox.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        LevelComboBox.Items.AddRange(new object[] {
            StringTable.Get(805513288),
            StringTable.Get(805514164)});
        LevelComboBox.Location = new Point(187, 27);
        LevelComboBox.Name = StringTable.Get(805514142);
        LevelComboBox.Size = new Size(177, 20);
        LevelComboBox.TabIndex = 0;
        // 
        // LevelLabel
        // 
        LevelLabel.BackColor = Color.Transparent;
        LevelLabel.ForeColor = Color.White;
        LevelLabel.Location = new Point(13, 26);
        LevelLabel.Name = StringTable.Get(805509672);
        LevelLabel.Size = new Size(136, 23);
        LevelLabel.TabIndex = 19;
        LevelLabel.Text = StringTable.Get(805514114);
        LevelLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // SeventhGroup
        // 
        SeventhGroup.SetBackgroundColor(Color.Transparent);
        SeventhGroup.SetBorderColor(Color.LightSteelBlue);
        SeventhGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        SeventhGroup.SetBorderHighlightColor(Color.White);
        SeventhGroup.SetBorderWidth(1F);
        SeventhGroup.Controls.Add(SeventhCheckBox);
        SeventhGroup.Controls.Add(SeventhLabel);
        SeventhGroup.Controls.Add(EighthButton);
        SeventhGroup.SetFillColor(Color.White);
        SeventhGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        SeventhGroup.ForeColor = Color.Black;
        SeventhGroup.SetHeaderImage(null);
        SeventhGroup.SetHeaderText(StringTable.Get(805514231));
        SeventhGroup.Location = new Point(451, 6);
        SeventhGroup.Name = StringTable.Get(805514195);
        SeventhGroup.Padding = new Padding(10, 30, 10, 10);
        SeventhGroup.SetRoundedCorners(true);
        SeventhGroup.SetShadowOffset(5);
        SeventhGroup.SetShadowColor(Color.DarkGray);
        SeventhGroup.SetShadowEnabled(false);
        SeventhGroup.SetCornerRadius(3);
        SeventhGroup.Size = new Size(326, 85);
        SeventhGroup.TabIndex = 1;
        // 
        // SeventhCheckBox
        // 
        SeventhCheckBox.AutoSize = true;
        SeventhCheckBox.Location = new Point(189, 27);
        SeventhCheckBox.Name = StringTable.Get(805514176);
        SeventhCheckBox.Size = new Size(15, 14);
        SeventhCheckBox.TabIndex = 1;
        SeventhCheckBox.UseVisualStyleBackColor = true;
        // 
        // SeventhLabel
        // 
        SeventhLabel.AutoSize = true;
        SeventhLabel.ForeColor = Color.White;
        SeventhLabel.Location = new Point(13, 30);
        SeventhLabel.Name = StringTable.Get(805509841);
        SeventhLabel.Size = new Size(132, 12);
        SeventhLabel.TabIndex = 0;
        SeventhLabel.Text = StringTable.Get(805514027);
        // 
        // EighthButton
        // 
        EighthButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        EighthButton.BackColor = SystemColors.Control;
        EighthButton.FlatStyle = FlatStyle.System;
        EighthButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        EighthButton.Location = new Point(240, 51);
        EighthButton.Name = StringTable.Get(805514006);
        EighthButton.Size = new Size(73, 23);
        EighthButton.TabIndex = 2;
        EighthButton.Text = StringTable.Get(805506715);
        EighthButton.UseVisualStyleBackColor = false;
        EighthButton.Click += new EventHandler(SaveBooleanOption);
        // 
        // SecondaryGroup
        // 
        SecondaryGroup.SetBackgroundColor(Color.Transparent);
        SecondaryGroup.SetBorderColor(Color.LightSteelBlue);
        SecondaryGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        SecondaryGroup.SetBorderHighlightColor(Color.White);
        SecondaryGroup.SetBorderWidth(1F);
        SecondaryGroup.Controls.Add(LevelTextBox);
        SecondaryGroup.Controls.Add(LevelTextLabel);
        SecondaryGroup.Controls.Add(SecondaryTextBox);
        SecondaryGroup.Controls.Add(SecondaryLabel);
        SecondaryGroup.Controls.Add(SecondaryButton);
        SecondaryGroup.SetFillColor(Color.White);
        SecondaryGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        SecondaryGroup.ForeColor = Color.Black;
        SecondaryGroup.SetHeaderImage(null);
        SecondaryGroup.SetHeaderText(StringTable.Get(805513988));
        SecondaryGroup.Location = new Point(451, 97);
        SecondaryGroup.Name = StringTable.Get(805511116);
        SecondaryGroup.Padding = new Padding(10, 30, 10, 10);
        SecondaryGroup.SetRoundedCorners(true);
        SecondaryGroup.SetShadowOffset(5);
        SecondaryGroup.SetShadowColor(Color.DarkGray);
        SecondaryGroup.SetShadowEnabled(false);
        SecondaryGroup.SetCornerRadius(3);
        SecondaryGroup.Size = new Size(326, 125);
        SecondaryGroup.TabIndex = 2;
        // 
        // LevelTextBox
        // 
        LevelTextBox.Location = new Point(168, 58);
        LevelTextBox.Name = StringTable.Get(805514083);
        LevelTextBox.PasswordChar = '*';
        LevelTextBox.Size = new Size(141, 19);
        LevelTextBox.TabIndex = 1;
        LevelTextBox.UseSystemPasswordChar = true;
        // 
        // LevelTextLabel
        // 
        LevelTextLabel.AutoSize = true;
        LevelTextLabel.ForeColor = Color.White;
        LevelTextLabel.Location = new Point(13, 61);
        LevelTextLabel.Name = StringTable.Get(805509961);
        LevelTextLabel.Size = new Size(96, 12);
        LevelTextLabel.TabIndex = 2;
        LevelTextLabel.Text = StringTable.Get(805514059);
        // 
        // SecondaryTextBox
        // 
        SecondaryTextBox.Location = new Point(168, 27);
        SecondaryTextBox.Name = StringTable.Get(805513904);
        SecondaryTextBox.PasswordChar = '*';
        SecondaryTextBox.Size = new Size(141, 19);
        SecondaryTextBox.TabIndex = 0;
        SecondaryTextBox.UseSystemPasswordChar = true;
        // 
        // SecondaryLabel
        // 
        SecondaryLabel.AutoSize = true;
        SecondaryLabel.ForeColor = Color.White;
        SecondaryLabel.Location = new Point(13, 30);
        SecondaryLabel.Name = StringTable.Get(805513880);
        SecondaryLabel.Size = new Size(106, 12);
        SecondaryLabel.TabIndex = 0;
        SecondaryLabel.Text = StringTable.Get(805513878);
        // 
        // SecondaryButton
        // 
        SecondaryButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        SecondaryButton.BackColor = SystemColors.Control;
        SecondaryButton.FlatStyle = FlatStyle.System;
        SecondaryButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        SecondaryButton.Location = new Point(240, 90);
        SecondaryButton.Name = StringTable.Get(805513983);
        SecondaryButton.Size = new Size(73, 23);
        SecondaryButton.TabIndex = 2;
        SecondaryButton.Text = StringTable.Get(805506715);
        SecondaryButton.UseVisualStyleBackColor = false;
        SecondaryButton.Click += new EventHandler(ApplyPassword);
        // 
        // RosterTab
        // 
        RosterTab.BackColor = Color.FromArgb(8, 43, 63);
        RosterTab.Controls.Add(RosterGroup);
        RosterTab.Location = new Point(4, 22);
        RosterTab.Name = StringTable.Get(805513947);
        RosterTab.Padding = new Padding(3);
        RosterTab.Size = new Size(1001, 579);
        RosterTab.TabIndex = 4;
        RosterTab.Text = StringTable.Get(805513928);
        // 
        // RosterGroup
        // 
        RosterGroup.SetBackgroundColor(Color.Transparent);
        RosterGroup.SetBorderColor(Color.LightSteelBlue);
        RosterGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        RosterGroup.SetBorderHighlightColor(Color.White);
        RosterGroup.SetBorderWidth(1F);
        RosterGroup.Controls.Add(RosterTextBoxA);
        RosterGroup.Controls.Add(RosterLabelA);
        RosterGroup.Controls.Add(RosterTextBoxB);
        RosterGroup.Controls.Add(RosterLabelB);
        RosterGroup.Controls.Add(RosterTextBoxC);
        RosterGroup.Controls.Add(RosterLabelC);
        RosterGroup.Controls.Add(RosterTextBoxD);
        RosterGroup.Controls.Add(RosterLabelD);
        RosterGroup.Controls.Add(RosterTextBoxE);
        RosterGroup.Controls.Add(RosterLabelE);
        RosterGroup.Controls.Add(RosterTextBoxF);
        RosterGroup.Controls.Add(RosterLabelF);
        RosterGroup.Controls.Add(RosterTextBoxG);
        RosterGroup.Controls.Add(RosterLabelG);
        RosterGroup.Controls.Add(RosterTextBoxH);
        RosterGroup.Controls.Add(RosterLabelH);
        RosterGroup.Controls.Add(RosterButton);
        RosterGroup.Controls.Add(RosterTextBoxI);
        RosterGroup.Controls.Add(RosterLabelI);
        RosterGroup.Controls.Add(LeagueNameBox);
        RosterGroup.Controls.Add(RosterLabelJ);
        RosterGroup.Controls.Add(RosterSecondButton);
        RosterGroup.SetFillColor(Color.White);
        RosterGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        RosterGroup.ForeColor = Color.Black;
        RosterGroup.SetHeaderImage(null);
        RosterGroup.SetHeaderText(StringTable.Get(805513788));
        RosterGroup.Location = new Point(6, 6);
        RosterGroup.Name = StringTable.Get(805513758);
        RosterGroup.Padding = new Padding(10, 30, 10, 10);
        RosterGroup.SetRoundedCorners(true);
        RosterGroup.SetShadowOffset(5);
        RosterGroup.SetShadowColor(Color.DarkGray);
        RosterGroup.SetShadowEnabled(false);
        RosterGroup.SetCornerRadius(3);
        RosterGroup.Size = new Size(503, 253);
        RosterGroup.TabIndex = 5;
        // 
        // RosterTextBoxA
        // 
        RosterTextBoxA.Location = new Point(378, 145);
        RosterTextBoxA.Name = StringTable.Get(805513743);
        RosterTextBoxA.Size = new Size(104, 19);
        RosterTextBoxA.TabIndex = 9;
        // 
        // RosterLabelA
        // 
        RosterLabelA.AutoSize = true;
        RosterLabelA.ForeColor = Color.White;
        RosterLabelA.Location = new Point(283, 149);
        RosterLabelA.Name = StringTable.Get(805513847);
        RosterLabelA.Size = new Size(64, 12);
        RosterLabelA.TabIndex = 160;
        RosterLabelA.Text = StringTable.Get(805513829);
        // 
        // RosterTextBoxB
        // 
        RosterTextBoxB.Location = new Point(378, 120);
        RosterTextBoxB.Name = StringTable.Get(805513815);
        RosterTextBoxB.Size = new Size(104, 19);
        RosterTextBoxB.TabIndex = 8;
        // 
        // RosterLabelB
        // 
        RosterLabelB.AutoSize = true;
        RosterLabelB.ForeColor = Color.White;
        RosterLabelB.Location = new Point(283, 124);
        RosterLabelB.Name = StringTable.Get(805516735);
        RosterLabelB.Size = new Size(64, 12);
        RosterLabelB.TabIndex = 159;
        RosterLabelB.Text = StringTable.Get(805516717);
        // 
        // RosterTextBoxC
        // 
        RosterTextBoxC.Location = new Point(378, 95);
        RosterTextBoxC.Name = StringTable.Get(805516703);
        RosterTextBoxC.Size = new Size(104, 19);
        RosterTextBoxC.TabIndex = 7;
        // 
        // RosterLabelC
        // 
        RosterLabelC.AutoSize = true;
        RosterLabelC.ForeColor = Color.White;
        RosterLabelC.Location = new Point(283, 99);
        RosterLabelC.Name = StringTable.Get(805516679);
        RosterLabelC.Size = new Size(64, 12);
        RosterLabelC.TabIndex = 156;
        RosterLabelC.Text = StringTable.Get(805516789);
        // 
        // RosterTextBoxD
        // 
        RosterTextBoxD.Location = new Point(378, 70);
        RosterTextBoxD.Name = StringTable.Get(805516775);
        RosterTextBoxD.Size = new Size(104, 19);
        RosterTextBoxD.TabIndex = 6;
        // 
        // RosterLabelD
        // 
        RosterLabelD.AutoSize = true;
        RosterLabelD.ForeColor = Color.White;
        RosterLabelD.Location = new Point(283, 74);
        RosterLabelD.Name = StringTable.Get(805516751);
        RosterLabelD.Size = new Size(64, 12);
        RosterLabelD.TabIndex = 155;
        RosterLabelD.Text = StringTable.Get(805516605);
        // 
        // RosterTextBoxE
        // 
        RosterTextBoxE.Location = new Point(129, 146);
        RosterTextBoxE.Name = StringTable.Get(805516591);
        RosterTextBoxE.Size = new Size(104, 19);
        RosterTextBoxE.TabIndex = 4;
        // 
        // RosterLabelE
        // 
        RosterLabelE.AutoSize = true;
        RosterLabelE.ForeColor = Color.White;
        RosterLabelE.Location = new Point(34, 150);
        RosterLabelE.Name = StringTable.Get(805516567);
        RosterLabelE.Size = new Size(64, 12);
        RosterLabelE.TabIndex = 152;
        RosterLabelE.Text = StringTable.Get(805513829);
        // 
        // RosterTextBoxF
        // 
        RosterTextBoxF.Location = new Point(129, 121);
        RosterTextBoxF.Name = StringTable.Get(805516549);
        RosterTextBoxF.Size = new Size(104, 19);
        RosterTextBoxF.TabIndex = 3;
        // 
        // RosterLabelF
        // 
        RosterLabelF.AutoSize = true;
        RosterLabelF.ForeColor = Color.White;
        RosterLabelF.Location = new Point(34, 125);
        RosterLabelF.Name = StringTable.Get(805516653);
        RosterLabelF.Size = new Size(64, 12);
        RosterLabelF.TabIndex = 151;
        RosterLabelF.Text = StringTable.Get(805516717);
        // 
        // RosterTextBoxG
        // 
        RosterTextBoxG.Location = new Point(129, 96);
        RosterTextBoxG.Name = StringTable.Get(805516635);
        RosterTextBoxG.Size = new Size(104, 19);
        RosterTextBoxG.TabIndex = 2;
        // 
        // RosterLabelG
        // 
        RosterLabelG.AutoSize = true;
        RosterLabelG.ForeColor = Color.White;
        RosterLabelG.Location = new Point(34, 100);
        RosterLabelG.Name = StringTable.Get(805516611);
        RosterLabelG.Size = new Size(64, 12);
        RosterLabelG.TabIndex = 148;
        RosterLabelG.Text = StringTable.Get(805516789);
        // 
        // RosterTextBoxH
        // 
        RosterTextBoxH.Location = new Point(129, 71);
        RosterTextBoxH.Name = StringTable.Get(805516465);
        RosterTextBoxH.Size = new Size(104, 19);
        RosterTextBoxH.TabIndex = 1;
        // 
        // RosterLabelH
        // 
        RosterLabelH.AutoSize = true;
        RosterLabelH.ForeColor = Color.White;
        RosterLabelH.Location = new Point(34, 75);
        RosterLabelH.Name = StringTable.Get(805516441);
        RosterLabelH.Size = new Size(64, 12);
        RosterLabelH.TabIndex = 147;
        RosterLabelH.Text = StringTable.Get(805516605);
        // 
        // RosterButton
        // 
        RosterButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        RosterButton.BackColor = SystemColors.Control;
        RosterButton.FlatStyle = FlatStyle.System;
        RosterButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        RosterButton.Location = new Point(199, 190);
        RosterButton.Name = StringTable.Get(805516439);
        RosterButton.Size = new Size(223, 25);
        RosterButton.TabIndex = 10;
        RosterButton.Text = StringTable.Get(805508645);
        RosterButton.UseVisualStyleBackColor = false;
        RosterButton.Click += new EventHandler(OpenTeamEditor);
        // 
        // RosterTextBoxI
        // 
        RosterTextBoxI.Location = new Point(381, 27);
        RosterTextBoxI.Name = StringTable.Get(805505403);
        RosterTextBoxI.Size = new Size(104, 19);
        RosterTextBoxI.TabIndex = 5;
        // 
        // RosterLabelI
        // 
        RosterLabelI.AutoSize = true;
        RosterLabelI.ForeColor = Color.White;
        RosterLabelI.Location = new Point(262, 30);
        RosterLabelI.Name = StringTable.Get(805516531);
        RosterLabelI.Size = new Size(84, 12);
        RosterLabelI.TabIndex = 143;
        RosterLabelI.Text = StringTable.Get(805516513);
        // 
        // LeagueNameBox
        // 
        LeagueNameBox.Location = new Point(132, 27);
        LeagueNameBox.Name = StringTable.Get(805506802);
        LeagueNameBox.Size = new Size(104, 19);
        LeagueNameBox.TabIndex = 0;
        // 
        // RosterLabelJ
        // 
        RosterLabelJ.AutoSize = true;
        RosterLabelJ.ForeColor = Color.White;
        RosterLabelJ.Location = new Point(13, 30);
        RosterLabelJ.Name = StringTable.Get(805516501);
        RosterLabelJ.Size = new Size(84, 12);
        RosterLabelJ.TabIndex = 8;
        RosterLabelJ.Text = StringTable.Get(805516483);
        // 
        // RosterSecondButton
        // 
        RosterSecondButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        RosterSecondButton.BackColor = SystemColors.Control;
        RosterSecondButton.FlatStyle = FlatStyle.System;
        RosterSecondButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        RosterSecondButton.Location = new Point(422, 190);
        RosterSecondButton.Name = StringTable.Get(805506968);
        RosterSecondButton.Size = new Size(73, 25);
        RosterSecondButton.TabIndex = 10;
        RosterSecondButton.Text = StringTable.Get(805506715);
        RosterSecondButton.UseVisualStyleBackColor = false;
        RosterSecondButton.Click += new EventHandler(ApplyConferenceNames);
        // 
        // RulesTab
        // 
        RulesTab.BackColor = Color.FromArgb(8, 43, 63);
        RulesTab.Controls.Add(ThirdGroup);
        RulesTab.Location = new Point(4, 22);
        RulesTab.Name = StringTable.Get(805516343);
        RulesTab.Padding = new Padding(3);
        RulesTab.Size = new Size(1001, 579);
        RulesTab.TabIndex = 1;
        RulesTab.Text = StringTable.Get(805516324);
        // 
        // ThirdGroup
        // 
        ThirdGroup.SetBackgroundColor(Color.Transparent);
        ThirdGroup.SetBorderColor(Color.LightSteelBlue);
        ThirdGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        ThirdGroup.SetBorderHighlightColor(Color.White);
        ThirdGroup.SetBorderWidth(1F);
        ThirdGroup.Controls.Add(BonusPoolTextBox);
        ThirdGroup.Controls.Add(BonusPoolLabel);
        ThirdGroup.Controls.Add(RevenueTextBox);
        ThirdGroup.Controls.Add(RevenueLabel);
        ThirdGroup.Controls.Add(ExpenseTextBox);
        ThirdGroup.Controls.Add(ExpenseLabel);
        ThirdGroup.Controls.Add(SalaryTextBox);
        ThirdGroup.Controls.Add(SalaryLabel);
        ThirdGroup.Controls.Add(MinimumSalaryTextBox);
        ThirdGroup.Controls.Add(MinimumSalaryLabel);
        ThirdGroup.Controls.Add(ScheduledCheckBox);
        ThirdGroup.Controls.Add(ScheduledLabel);
        ThirdGroup.Controls.Add(RatingTextBox);
        ThirdGroup.Controls.Add(RatingTextLabel);
        ThirdGroup.Controls.Add(TiebreakComboBox);
        ThirdGroup.Controls.Add(TiebreakComboLabel);
        ThirdGroup.Controls.Add(TiebreakSecondCheckBox);
        ThirdGroup.Controls.Add(TiebreakSecondLabel);
        ThirdGroup.Controls.Add(FourthTextBox);
        ThirdGroup.Controls.Add(FourthValueLabel);
        ThirdGroup.Controls.Add(FifthTextBox);
        ThirdGroup.Controls.Add(FifthLabel);
        ThirdGroup.Controls.Add(ThirdCheckBox);
        ThirdGroup.Controls.Add(ThirdTextBox);
        ThirdGroup.Controls.Add(ThirdLabel);
        ThirdGroup.Controls.Add(FourthLabel);
        ThirdGroup.Controls.Add(FourthButton);
        ThirdGroup.SetFillColor(Color.White);
        ThirdGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ThirdGroup.ForeColor = Color.Black;
        ThirdGroup.SetHeaderImage(null);
        ThirdGroup.SetHeaderText(StringTable.Get(805516324));
        ThirdGroup.Location = new Point(6, 6);
        ThirdGroup.Name = StringTable.Get(805516303);
        ThirdGroup.Padding = new Padding(10, 30, 10, 10);
        ThirdGroup.SetRoundedCorners(true);
        ThirdGroup.SetShadowOffset(5);
        ThirdGroup.SetShadowColor(Color.DarkGray);
        ThirdGroup.SetShadowEnabled(false);
        ThirdGroup.SetCornerRadius(3);
        ThirdGroup.Size = new Size(840, 474);
        ThirdGroup.TabIndex = 0;
        // 
        // BonusPoolTextBox
        // 
        BonusPoolTextBox.Location = new Point(151, 193);
        BonusPoolTextBox.MaxLength = 15;
        BonusPoolTextBox.Name = StringTable.Get(805516412);
        BonusPoolTextBox.Size = new Size(108, 19);
        BonusPoolTextBox.TabIndex = 165;
        // 
        // BonusPoolLabel
        // 
        BonusPoolLabel.AutoSize = true;
        BonusPoolLabel.ForeColor = Color.White;
        BonusPoolLabel.Location = new Point(13, 196);
        BonusPoolLabel.Name = StringTable.Get(805516388);
        BonusPoolLabel.Size = new Size(115, 12);
        BonusPoolLabel.TabIndex = 166;
        BonusPoolLabel.Text = StringTable.Get(805516370);
        BonusPoolLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // RevenueTextBox
        // 
        RevenueTextBox.Location = new Point(151, 168);
        RevenueTextBox.MaxLength = 15;
        RevenueTextBox.Name = StringTable.Get(805517247);
        RevenueTextBox.Size = new Size(108, 19);
        RevenueTextBox.TabIndex = 163;
        // 
        // RevenueLabel
        // 
        RevenueLabel.AutoSize = true;
        RevenueLabel.ForeColor = Color.White;
        RevenueLabel.Location = new Point(13, 171);
        RevenueLabel.Name = StringTable.Get(805517218);
        RevenueLabel.Size = new Size(110, 12);
        RevenueLabel.TabIndex = 164;
        RevenueLabel.Text = StringTable.Get(805517200);
        RevenueLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // ExpenseTextBox
        // 
        ExpenseTextBox.Location = new Point(151, 143);
        ExpenseTextBox.MaxLength = 15;
        ExpenseTextBox.Name = StringTable.Get(805517307);
        ExpenseTextBox.Size = new Size(108, 19);
        ExpenseTextBox.TabIndex = 161;
        // 
        // ExpenseLabel
        // 
        ExpenseLabel.AutoSize = true;
        ExpenseLabel.ForeColor = Color.White;
        ExpenseLabel.Location = new Point(13, 146);
        ExpenseLabel.Name = StringTable.Get(805517294);
        ExpenseLabel.Size = new Size(110, 12);
        ExpenseLabel.TabIndex = 162;
        ExpenseLabel.Text = StringTable.Get(805517276);
        ExpenseLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // SalaryTextBox
        // 
        SalaryTextBox.Location = new Point(151, 118);
        SalaryTextBox.MaxLength = 15;
        SalaryTextBox.Name = StringTable.Get(805517255);
        SalaryTextBox.Size = new Size(108, 19);
        SalaryTextBox.TabIndex = 159;
        // 
        // SalaryLabel
        // 
        SalaryLabel.AutoSize = true;
        SalaryLabel.ForeColor = Color.White;
        SalaryLabel.Location = new Point(13, 121);
        SalaryLabel.Name = StringTable.Get(805517098);
        SalaryLabel.Size = new Size(110, 12);
        SalaryLabel.TabIndex = 160;
        SalaryLabel.Text = StringTable.Get(805517080);
        SalaryLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // MinimumSalaryTextBox
        // 
        MinimumSalaryTextBox.Location = new Point(151, 93);
        MinimumSalaryTextBox.MaxLength = 15;
        MinimumSalaryTextBox.Name = StringTable.Get(805517059);
        MinimumSalaryTextBox.Size = new Size(108, 19);
        MinimumSalaryTextBox.TabIndex = 157;
        // 
        // MinimumSalaryLabel
        // 
        MinimumSalaryLabel.AutoSize = true;
        MinimumSalaryLabel.ForeColor = Color.White;
        MinimumSalaryLabel.Location = new Point(13, 96);
        MinimumSalaryLabel.Name = StringTable.Get(805517174);
        MinimumSalaryLabel.Size = new Size(110, 12);
        MinimumSalaryLabel.TabIndex = 158;
        MinimumSalaryLabel.Text = StringTable.Get(805517156);
        MinimumSalaryLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // ScheduledCheckBox
        // 
        ScheduledCheckBox.AutoSize = true;
        ScheduledCheckBox.Location = new Point(538, 172);
        ScheduledCheckBox.Name = StringTable.Get(805517135);
        ScheduledCheckBox.Size = new Size(15, 14);
        ScheduledCheckBox.TabIndex = 155;
        ScheduledCheckBox.UseVisualStyleBackColor = true;
        // 
        // ScheduledLabel
        // 
        ScheduledLabel.AutoSize = true;
        ScheduledLabel.ForeColor = Color.White;
        ScheduledLabel.Location = new Point(398, 171);
        ScheduledLabel.Name = StringTable.Get(805516983);
        ScheduledLabel.Size = new Size(97, 12);
        ScheduledLabel.TabIndex = 156;
        ScheduledLabel.Text = StringTable.Get(805516965);
        ScheduledLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // RatingTextBox
        // 
        RatingTextBox.Location = new Point(151, 277);
        RatingTextBox.MaxLength = 15;
        RatingTextBox.Name = StringTable.Get(805516941);
        RatingTextBox.Size = new Size(108, 19);
        RatingTextBox.TabIndex = 153;
        // 
        // RatingTextLabel
        // 
        RatingTextLabel.AutoSize = true;
        RatingTextLabel.ForeColor = Color.White;
        RatingTextLabel.Location = new Point(13, 281);
        RatingTextLabel.Name = StringTable.Get(805517045);
        RatingTextLabel.Size = new Size(114, 12);
        RatingTextLabel.TabIndex = 154;
        RatingTextLabel.Text = StringTable.Get(805517027);
        RatingTextLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // TiebreakComboBox
        // 
        TiebreakComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        TiebreakComboBox.Font = new Font(StringTable.Get(805504744), 8.25F);
        TiebreakComboBox.Items.AddRange(new object[] {
            StringTable.Get(805506412),
            StringTable.Get(805513464),
            StringTable.Get(805513424),
            StringTable.Get(805513263),
            StringTable.Get(805517005),
            StringTable.Get(805516996),
            StringTable.Get(805516863),
            StringTable.Get(805516854),
            StringTable.Get(805516833),
            StringTable.Get(805516824),
            StringTable.Get(805516819),
            StringTable.Get(805516810),
            StringTable.Get(805516805),
            StringTable.Get(805516924),
            StringTable.Get(805516919),
            StringTable.Get(805516910),
            StringTable.Get(805516889),
            StringTable.Get(805516880),
            StringTable.Get(805516875),
            StringTable.Get(805516866),
            StringTable.Get(805515709)});
        TiebreakComboBox.Location = new Point(677, 123);
        TiebreakComboBox.Name = StringTable.Get(805515703);
        TiebreakComboBox.Size = new Size(62, 21);
        TiebreakComboBox.TabIndex = 151;
        // 
        // TiebreakComboLabel
        // 
        TiebreakComboLabel.BackColor = Color.Transparent;
        TiebreakComboLabel.ForeColor = Color.White;
        TiebreakComboLabel.Location = new Point(398, 123);
        TiebreakComboLabel.Name = StringTable.Get(805515686);
        TiebreakComboLabel.Size = new Size(273, 23);
        TiebreakComboLabel.TabIndex = 152;
        TiebreakComboLabel.Text = StringTable.Get(805515668);
        TiebreakComboLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // TiebreakSecondCheckBox
        // 
        TiebreakSecondCheckBox.AutoSize = true;
        TiebreakSecondCheckBox.Location = new Point(685, 94);
        TiebreakSecondCheckBox.Name = StringTable.Get(805515754);
        TiebreakSecondCheckBox.Size = new Size(15, 14);
        TiebreakSecondCheckBox.TabIndex = 149;
        TiebreakSecondCheckBox.UseVisualStyleBackColor = true;
        // 
        // TiebreakSecondLabel
        // 
        TiebreakSecondLabel.AutoSize = true;
        TiebreakSecondLabel.ForeColor = Color.White;
        TiebreakSecondLabel.Location = new Point(398, 95);
        TiebreakSecondLabel.Name = StringTable.Get(805515721);
        TiebreakSecondLabel.Size = new Size(246, 12);
        TiebreakSecondLabel.TabIndex = 150;
        TiebreakSecondLabel.Text = StringTable.Get(805515719);
        TiebreakSecondLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // FourthTextBox
        // 
        FourthTextBox.Location = new Point(151, 249);
        FourthTextBox.MaxLength = 15;
        FourthTextBox.Name = StringTable.Get(805515543);
        FourthTextBox.Size = new Size(108, 19);
        FourthTextBox.TabIndex = 2;
        // 
        // FourthValueLabel
        // 
        FourthValueLabel.AutoSize = true;
        FourthValueLabel.ForeColor = Color.White;
        FourthValueLabel.Location = new Point(13, 253);
        FourthValueLabel.Name = StringTable.Get(805515640);
        FourthValueLabel.Size = new Size(83, 12);
        FourthValueLabel.TabIndex = 148;
        FourthValueLabel.Text = StringTable.Get(805515638);
        FourthValueLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // FifthTextBox
        // 
        FifthTextBox.Location = new Point(151, 68);
        FifthTextBox.MaxLength = 15;
        FifthTextBox.Name = StringTable.Get(805515610);
        FifthTextBox.Size = new Size(108, 19);
        FifthTextBox.TabIndex = 1;
        // 
        // FifthLabel
        // 
        FifthLabel.AutoSize = true;
        FifthLabel.ForeColor = Color.White;
        FifthLabel.Location = new Point(13, 71);
        FifthLabel.Name = StringTable.Get(805515585);
        FifthLabel.Size = new Size(110, 12);
        FifthLabel.TabIndex = 146;
        FifthLabel.Text = StringTable.Get(805515455);
        FifthLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // ThirdCheckBox
        // 
        ThirdCheckBox.AutoSize = true;
        ThirdCheckBox.Location = new Point(538, 69);
        ThirdCheckBox.Name = StringTable.Get(805515430);
        ThirdCheckBox.Size = new Size(15, 14);
        ThirdCheckBox.TabIndex = 3;
        ThirdCheckBox.UseVisualStyleBackColor = true;
        // 
        // ThirdTextBox
        // 
        ThirdTextBox.Location = new Point(151, 32);
        ThirdTextBox.MaxLength = 15;
        ThirdTextBox.Name = StringTable.Get(805515392);
        ThirdTextBox.Size = new Size(174, 19);
        ThirdTextBox.TabIndex = 0;
        // 
        // ThirdLabel
        // 
        ThirdLabel.AutoSize = true;
        ThirdLabel.ForeColor = Color.White;
        ThirdLabel.Location = new Point(13, 36);
        ThirdLabel.Name = StringTable.Get(805515504);
        ThirdLabel.Size = new Size(70, 12);
        ThirdLabel.TabIndex = 143;
        ThirdLabel.Text = StringTable.Get(805515502);
        ThirdLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // FourthLabel
        // 
        FourthLabel.AutoSize = true;
        FourthLabel.ForeColor = Color.White;
        FourthLabel.Location = new Point(398, 68);
        FourthLabel.Name = StringTable.Get(805515472);
        FourthLabel.Size = new Size(103, 12);
        FourthLabel.TabIndex = 8;
        FourthLabel.Text = StringTable.Get(805515470);
        FourthLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // FourthButton
        // 
        FourthButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        FourthButton.BackColor = SystemColors.Control;
        FourthButton.FlatStyle = FlatStyle.System;
        FourthButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        FourthButton.Location = new Point(754, 427);
        FourthButton.Name = StringTable.Get(805515318);
        FourthButton.Size = new Size(73, 23);
        FourthButton.TabIndex = 4;
        FourthButton.Text = StringTable.Get(805506715);
        FourthButton.UseVisualStyleBackColor = false;
        FourthButton.Click += new EventHandler(SaveNumericSettings);
        // 
        // ScheduleTab
        // 
        ScheduleTab.BackColor = Color.FromArgb(8, 43, 63);
        ScheduleTab.Controls.Add(SettingsGroupTwo);
        ScheduleTab.Location = new Point(4, 22);
        ScheduleTab.Name = StringTable.Get(805515300);
        ScheduleTab.Size = new Size(1001, 579);
        ScheduleTab.TabIndex = 2;
        ScheduleTab.Text = StringTable.Get(805515285);
        // 
        // SettingsGroupTwo
        // 
        SettingsGroupTwo.SetBackgroundColor(Color.Transparent);
        SettingsGroupTwo.SetBorderColor(Color.LightSteelBlue);
        SettingsGroupTwo.SetCardShape(BorderedPanel.CardShape.Rounded);
        SettingsGroupTwo.SetBorderHighlightColor(Color.White);
        SettingsGroupTwo.SetBorderWidth(1F);
        SettingsGroupTwo.Controls.Add(PlayoffTextBoxA);
        SettingsGroupTwo.Controls.Add(PlayoffLabelA);
        SettingsGroupTwo.Controls.Add(PlayoffTextBoxB);
        SettingsGroupTwo.Controls.Add(PlayoffLabelB);
        SettingsGroupTwo.Controls.Add(PlayoffTextBoxC);
        SettingsGroupTwo.Controls.Add(PlayoffLabelC);
        SettingsGroupTwo.Controls.Add(PlayoffTextBoxD);
        SettingsGroupTwo.Controls.Add(PlayoffLabelD);
        SettingsGroupTwo.Controls.Add(PlayoffTextBoxE);
        SettingsGroupTwo.Controls.Add(PlayoffLabelE);
        SettingsGroupTwo.Controls.Add(PlayoffTextBoxF);
        SettingsGroupTwo.Controls.Add(PlayoffLabelF);
        SettingsGroupTwo.Controls.Add(RatioTextBox);
        SettingsGroupTwo.Controls.Add(RatioLabel);
        SettingsGroupTwo.Controls.Add(MaxTextBox);
        SettingsGroupTwo.Controls.Add(MaxLabel);
        SettingsGroupTwo.Controls.Add(MinTextBox);
        SettingsGroupTwo.Controls.Add(MinLabel);
        SettingsGroupTwo.Controls.Add(LimitTextBox);
        SettingsGroupTwo.Controls.Add(LimitLabel);
        SettingsGroupTwo.Controls.Add(BonusTextBox);
        SettingsGroupTwo.Controls.Add(BonusLabel);
        SettingsGroupTwo.Controls.Add(CountTextBox);
        SettingsGroupTwo.Controls.Add(CountLabel);
        SettingsGroupTwo.Controls.Add(ThresholdValueTextBox);
        SettingsGroupTwo.Controls.Add(ThresholdValueLabel);
        SettingsGroupTwo.Controls.Add(ThresholdSecondTextBox);
        SettingsGroupTwo.Controls.Add(ThresholdSecondLabel);
        SettingsGroupTwo.Controls.Add(ThresholdTextBox);
        SettingsGroupTwo.Controls.Add(ThresholdButton);
        SettingsGroupTwo.Controls.Add(ThresholdLabel);
        SettingsGroupTwo.SetFillColor(Color.White);
        SettingsGroupTwo.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        SettingsGroupTwo.ForeColor = Color.Black;
        SettingsGroupTwo.SetHeaderImage(null);
        SettingsGroupTwo.SetHeaderText(StringTable.Get(805515285));
        SettingsGroupTwo.Location = new Point(3, 3);
        SettingsGroupTwo.Name = StringTable.Get(805515270);
        SettingsGroupTwo.Padding = new Padding(10, 30, 10, 10);
        SettingsGroupTwo.SetRoundedCorners(true);
        SettingsGroupTwo.SetShadowOffset(5);
        SettingsGroupTwo.SetShadowColor(Color.DarkGray);
        SettingsGroupTwo.SetShadowEnabled(false);
        SettingsGroupTwo.SetCornerRadius(3);
        SettingsGroupTwo.Size = new Size(849, 168);
        SettingsGroupTwo.TabIndex = 6;
        // 
        // PlayoffTextBoxA
        // 
        PlayoffTextBoxA.Location = new Point(771, 57);
        PlayoffTextBoxA.MaxLength = 5;
        PlayoffTextBoxA.Name = StringTable.Get(805515383);
        PlayoffTextBoxA.Size = new Size(59, 19);
        PlayoffTextBoxA.TabIndex = 178;
        // 
        // PlayoffLabelA
        // 
        PlayoffLabelA.AutoSize = true;
        PlayoffLabelA.ForeColor = Color.White;
        PlayoffLabelA.Location = new Point(676, 60);
        PlayoffLabelA.Name = StringTable.Get(805515367);
        PlayoffLabelA.Size = new Size(33, 12);
        PlayoffLabelA.TabIndex = 182;
        PlayoffLabelA.Text = StringTable.Get(805515349);
        // 
        // PlayoffTextBoxB
        // 
        PlayoffTextBoxB.Location = new Point(771, 86);
        PlayoffTextBoxB.MaxLength = 5;
        PlayoffTextBoxB.Name = StringTable.Get(805515342);
        PlayoffTextBoxB.Size = new Size(59, 19);
        PlayoffTextBoxB.TabIndex = 179;
        // 
        // PlayoffLabelB
        // 
        PlayoffLabelB.AutoSize = true;
        PlayoffLabelB.ForeColor = Color.White;
        PlayoffLabelB.Location = new Point(676, 89);
        PlayoffLabelB.Name = StringTable.Get(805516200);
        PlayoffLabelB.Size = new Size(69, 12);
        PlayoffLabelB.TabIndex = 181;
        PlayoffLabelB.Text = StringTable.Get(805516198);
        // 
        // PlayoffTextBoxC
        // 
        PlayoffTextBoxC.Location = new Point(771, 27);
        PlayoffTextBoxC.MaxLength = 5;
        PlayoffTextBoxC.Name = StringTable.Get(805516168);
        PlayoffTextBoxC.Size = new Size(59, 19);
        PlayoffTextBoxC.TabIndex = 177;
        // 
        // PlayoffLabelC
        // 
        PlayoffLabelC.AutoSize = true;
        PlayoffLabelC.ForeColor = Color.White;
        PlayoffLabelC.Location = new Point(676, 30);
        PlayoffLabelC.Name = StringTable.Get(805516280);
        PlayoffLabelC.Size = new Size(33, 12);
        PlayoffLabelC.TabIndex = 180;
        PlayoffLabelC.Text = StringTable.Get(805516278);
        // 
        // PlayoffTextBoxD
        // 
        PlayoffTextBoxD.Location = new Point(611, 57);
        PlayoffTextBoxD.MaxLength = 5;
        PlayoffTextBoxD.Name = StringTable.Get(805516259);
        PlayoffTextBoxD.Size = new Size(59, 19);
        PlayoffTextBoxD.TabIndex = 172;
        // 
        // PlayoffLabelD
        // 
        PlayoffLabelD.AutoSize = true;
        PlayoffLabelD.ForeColor = Color.White;
        PlayoffLabelD.Location = new Point(521, 60);
        PlayoffLabelD.Name = StringTable.Get(805516247);
        PlayoffLabelD.Size = new Size(63, 12);
        PlayoffLabelD.TabIndex = 176;
        PlayoffLabelD.Text = StringTable.Get(805516229);
        // 
        // PlayoffTextBoxE
        // 
        PlayoffTextBoxE.Location = new Point(611, 86);
        PlayoffTextBoxE.MaxLength = 5;
        PlayoffTextBoxE.Name = StringTable.Get(805516085);
        PlayoffTextBoxE.Size = new Size(59, 19);
        PlayoffTextBoxE.TabIndex = 173;
        // 
        // PlayoffLabelE
        // 
        PlayoffLabelE.AutoSize = true;
        PlayoffLabelE.ForeColor = Color.White;
        PlayoffLabelE.Location = new Point(521, 89);
        PlayoffLabelE.Name = StringTable.Get(805516070);
        PlayoffLabelE.Size = new Size(55, 12);
        PlayoffLabelE.TabIndex = 175;
        PlayoffLabelE.Text = StringTable.Get(805516052);
        // 
        // PlayoffTextBoxF
        // 
        PlayoffTextBoxF.Location = new Point(611, 27);
        PlayoffTextBoxF.MaxLength = 5;
        PlayoffTextBoxF.Name = StringTable.Get(805516037);
        PlayoffTextBoxF.Size = new Size(59, 19);
        PlayoffTextBoxF.TabIndex = 171;
        // 
        // PlayoffLabelF
        // 
        PlayoffLabelF.AutoSize = true;
        PlayoffLabelF.ForeColor = Color.White;
        PlayoffLabelF.Location = new Point(521, 30);
        PlayoffLabelF.Name = StringTable.Get(805516137);
        PlayoffLabelF.Size = new Size(61, 12);
        PlayoffLabelF.TabIndex = 174;
        PlayoffLabelF.Text = StringTable.Get(805516135);
        // 
        // RatioTextBox
        // 
        RatioTextBox.Location = new Point(456, 57);
        RatioTextBox.MaxLength = 5;
        RatioTextBox.Name = StringTable.Get(805516119);
        RatioTextBox.Size = new Size(59, 19);
        RatioTextBox.TabIndex = 7;
        // 
        // RatioLabel
        // 
        RatioLabel.AutoSize = true;
        RatioLabel.ForeColor = Color.White;
        RatioLabel.Location = new Point(345, 60);
        RatioLabel.Name = StringTable.Get(805515960);
        RatioLabel.Size = new Size(44, 12);
        RatioLabel.TabIndex = 170;
        RatioLabel.Text = StringTable.Get(805515958);
        // 
        // MaxTextBox
        // 
        MaxTextBox.Location = new Point(456, 86);
        MaxTextBox.MaxLength = 5;
        MaxTextBox.Name = StringTable.Get(805515940);
        MaxTextBox.Size = new Size(59, 19);
        MaxTextBox.TabIndex = 8;
        // 
        // MaxLabel
        // 
        MaxLabel.AutoSize = true;
        MaxLabel.ForeColor = Color.White;
        MaxLabel.Location = new Point(345, 89);
        MaxLabel.Name = StringTable.Get(805515915);
        MaxLabel.Size = new Size(63, 12);
        MaxLabel.TabIndex = 168;
        MaxLabel.Text = StringTable.Get(805516025);
        // 
        // MinTextBox
        // 
        MinTextBox.Location = new Point(456, 27);
        MinTextBox.MaxLength = 5;
        MinTextBox.Name = StringTable.Get(805516009);
        MinTextBox.Size = new Size(59, 19);
        MinTextBox.TabIndex = 6;
        // 
        // MinLabel
        // 
        MinLabel.AutoSize = true;
        MinLabel.ForeColor = Color.White;
        MinLabel.Location = new Point(345, 30);
        MinLabel.Name = StringTable.Get(805515987);
        MinLabel.Size = new Size(83, 12);
        MinLabel.TabIndex = 166;
        MinLabel.Text = StringTable.Get(805515969);
        // 
        // LimitTextBox
        // 
        LimitTextBox.Location = new Point(280, 57);
        LimitTextBox.MaxLength = 5;
        LimitTextBox.Name = StringTable.Get(805515828);
        LimitTextBox.Size = new Size(59, 19);
        LimitTextBox.TabIndex = 4;
        // 
        // LimitLabel
        // 
        LimitLabel.AutoSize = true;
        LimitLabel.ForeColor = Color.White;
        LimitLabel.Location = new Point(208, 60);
        LimitLabel.Name = StringTable.Get(805513019);
        LimitLabel.Size = new Size(51, 12);
        LimitLabel.TabIndex = 164;
        LimitLabel.Text = StringTable.Get(805515800);
        // 
        // BonusTextBox
        // 
        BonusTextBox.Location = new Point(280, 86);
        BonusTextBox.MaxLength = 5;
        BonusTextBox.Name = StringTable.Get(805515785);
        BonusTextBox.Size = new Size(59, 19);
        BonusTextBox.TabIndex = 5;
        // 
        // BonusLabel
        // 
        BonusLabel.AutoSize = true;
        BonusLabel.ForeColor = Color.White;
        BonusLabel.Location = new Point(208, 89);
        BonusLabel.Name = StringTable.Get(805512988);
        BonusLabel.Size = new Size(42, 12);
        BonusLabel.TabIndex = 162;
        BonusLabel.Text = StringTable.Get(805515899);
        // 
        // CountTextBox
        // 
        CountTextBox.Location = new Point(280, 27);
        CountTextBox.MaxLength = 5;
        CountTextBox.Name = StringTable.Get(805515894);
        CountTextBox.Size = new Size(59, 19);
        CountTextBox.TabIndex = 3;
        // 
        // CountLabel
        // 
        CountLabel.AutoSize = true;
        CountLabel.ForeColor = Color.White;
        CountLabel.Location = new Point(208, 30);
        CountLabel.Name = StringTable.Get(805515866);
        CountLabel.Size = new Size(54, 12);
        CountLabel.TabIndex = 160;
        CountLabel.Text = StringTable.Get(805515848);
        // 
        // ThresholdValueTextBox
        // 
        ThresholdValueTextBox.Location = new Point(143, 57);
        ThresholdValueTextBox.MaxLength = 5;
        ThresholdValueTextBox.Name = StringTable.Get(805518777);
        ThresholdValueTextBox.Size = new Size(59, 19);
        ThresholdValueTextBox.TabIndex = 1;
        // 
        // ThresholdValueLabel
        // 
        ThresholdValueLabel.AutoSize = true;
        ThresholdValueLabel.ForeColor = Color.White;
        ThresholdValueLabel.Location = new Point(13, 60);
        ThresholdValueLabel.Name = StringTable.Get(805518766);
        ThresholdValueLabel.Size = new Size(78, 12);
        ThresholdValueLabel.TabIndex = 158;
        ThresholdValueLabel.Text = StringTable.Get(805518748);
        // 
        // ThresholdSecondTextBox
        // 
        ThresholdSecondTextBox.Location = new Point(143, 86);
        ThresholdSecondTextBox.MaxLength = 5;
        ThresholdSecondTextBox.Name = StringTable.Get(805518721);
        ThresholdSecondTextBox.Size = new Size(59, 19);
        ThresholdSecondTextBox.TabIndex = 2;
        // 
        // ThresholdSecondLabel
        // 
        ThresholdSecondLabel.AutoSize = true;
        ThresholdSecondLabel.ForeColor = Color.White;
        ThresholdSecondLabel.Location = new Point(13, 89);
        ThresholdSecondLabel.Name = StringTable.Get(805518824);
        ThresholdSecondLabel.Size = new Size(86, 12);
        ThresholdSecondLabel.TabIndex = 152;
        ThresholdSecondLabel.Text = StringTable.Get(805518822);
        // 
        // ThresholdTextBox
        // 
        ThresholdTextBox.Location = new Point(143, 27);
        ThresholdTextBox.MaxLength = 5;
        ThresholdTextBox.Name = StringTable.Get(805518797);
        ThresholdTextBox.Size = new Size(59, 19);
        ThresholdTextBox.TabIndex = 0;
        // 
        // ThresholdButton
        // 
        ThresholdButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ThresholdButton.BackColor = SystemColors.Control;
        ThresholdButton.FlatStyle = FlatStyle.System;
        ThresholdButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ThresholdButton.Location = new Point(747, 132);
        ThresholdButton.Name = StringTable.Get(805518642);
        ThresholdButton.Size = new Size(89, 23);
        ThresholdButton.TabIndex = 9;
        ThresholdButton.Text = StringTable.Get(805506715);
        ThresholdButton.UseVisualStyleBackColor = false;
        ThresholdButton.Click += new EventHandler(SaveRatingRanges);
        // 
        // ThresholdLabel
        // 
        ThresholdLabel.AutoSize = true;
        ThresholdLabel.ForeColor = Color.White;
        ThresholdLabel.Location = new Point(13, 30);
        ThresholdLabel.Name = StringTable.Get(805518621);
        ThresholdLabel.Size = new Size(76, 12);
        ThresholdLabel.TabIndex = 150;
        ThresholdLabel.Text = StringTable.Get(805518603);
        // 
        // PlayoffTab
        // 
        PlayoffTab.BackColor = Color.FromArgb(8, 43, 63);
        PlayoffTab.Controls.Add(FifthGroup);
        PlayoffTab.Controls.Add(OnlineOnlyGroup);
        PlayoffTab.Location = new Point(4, 22);
        PlayoffTab.Name = StringTable.Get(805518716);
        PlayoffTab.Size = new Size(1001, 579);
        PlayoffTab.TabIndex = 3;
        PlayoffTab.Text = StringTable.Get(805518701);
        // 
        // FifthGroup
        // 
        FifthGroup.SetBackgroundColor(Color.Transparent);
        FifthGroup.SetBorderColor(Color.LightSteelBlue);
        FifthGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        FifthGroup.SetBorderHighlightColor(Color.White);
        FifthGroup.SetBorderWidth(1F);
        FifthGroup.Controls.Add(CurrencyTextBox);
        FifthGroup.Controls.Add(CurrencyLabel);
        FifthGroup.Controls.Add(PlayoffThirdCheckBox);
        FifthGroup.Controls.Add(PlayoffThirdLabel);
        FifthGroup.Controls.Add(GamesCheckBox);
        FifthGroup.Controls.Add(GamesLabel);
        FifthGroup.Controls.Add(TenthCheckBox);
        FifthGroup.Controls.Add(TenthLabel);
        FifthGroup.Controls.Add(NinthCheckBox);
        FifthGroup.Controls.Add(NinthLabel);
        FifthGroup.Controls.Add(EighthCheckBox);
        FifthGroup.Controls.Add(EighthLabel);
        FifthGroup.Controls.Add(SixthCheckBox);
        FifthGroup.Controls.Add(SixthLabel);
        FifthGroup.Controls.Add(FifthCheckBox);
        FifthGroup.Controls.Add(FifthValueLabel);
        FifthGroup.Controls.Add(SixthButton);
        FifthGroup.SetFillColor(Color.White);
        FifthGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        FifthGroup.ForeColor = Color.Black;
        FifthGroup.SetHeaderImage(null);
        FifthGroup.SetHeaderText(StringTable.Get(805518675));
        FifthGroup.Location = new Point(3, 3);
        FifthGroup.Name = StringTable.Get(805511165);
        FifthGroup.Padding = new Padding(10, 30, 10, 10);
        FifthGroup.SetRoundedCorners(true);
        FifthGroup.SetShadowOffset(5);
        FifthGroup.SetShadowColor(Color.DarkGray);
        FifthGroup.SetShadowEnabled(false);
        FifthGroup.SetCornerRadius(3);
        FifthGroup.Size = new Size(578, 286);
        FifthGroup.TabIndex = 0;
        // 
        // CurrencyTextBox
        // 
        CurrencyTextBox.Location = new Point(160, 203);
        CurrencyTextBox.Name = StringTable.Get(805518521);
        CurrencyTextBox.Size = new Size(353, 19);
        CurrencyTextBox.TabIndex = 7;
        // 
        // CurrencyLabel
        // 
        CurrencyLabel.AutoSize = true;
        CurrencyLabel.ForeColor = Color.White;
        CurrencyLabel.Location = new Point(13, 206);
        CurrencyLabel.Name = StringTable.Get(805518506);
        CurrencyLabel.Size = new Size(64, 12);
        CurrencyLabel.TabIndex = 22;
        CurrencyLabel.Text = StringTable.Get(805518488);
        // 
        // PlayoffThirdCheckBox
        // 
        PlayoffThirdCheckBox.AutoSize = true;
        PlayoffThirdCheckBox.Location = new Point(254, 171);
        PlayoffThirdCheckBox.Name = StringTable.Get(805518475);
        PlayoffThirdCheckBox.Size = new Size(15, 14);
        PlayoffThirdCheckBox.TabIndex = 6;
        PlayoffThirdCheckBox.UseVisualStyleBackColor = true;
        // 
        // PlayoffThirdLabel
        // 
        PlayoffThirdLabel.AutoSize = true;
        PlayoffThirdLabel.ForeColor = Color.White;
        PlayoffThirdLabel.Location = new Point(13, 171);
        PlayoffThirdLabel.Name = StringTable.Get(805518578);
        PlayoffThirdLabel.Size = new Size(120, 12);
        PlayoffThirdLabel.TabIndex = 21;
        PlayoffThirdLabel.Text = StringTable.Get(805518560);
        // 
        // GamesCheckBox
        // 
        GamesCheckBox.AutoSize = true;
        GamesCheckBox.Location = new Point(254, 149);
        GamesCheckBox.Name = StringTable.Get(805518539);
        GamesCheckBox.Size = new Size(15, 14);
        GamesCheckBox.TabIndex = 5;
        GamesCheckBox.UseVisualStyleBackColor = true;
        // 
        // GamesLabel
        // 
        GamesLabel.AutoSize = true;
        GamesLabel.ForeColor = Color.White;
        GamesLabel.Location = new Point(13, 149);
        GamesLabel.Name = StringTable.Get(805518398);
        GamesLabel.Size = new Size(158, 12);
        GamesLabel.TabIndex = 19;
        GamesLabel.Text = StringTable.Get(805518380);
        // 
        // TenthCheckBox
        // 
        TenthCheckBox.AutoSize = true;
        TenthCheckBox.Location = new Point(254, 125);
        TenthCheckBox.Name = StringTable.Get(805518348);
        TenthCheckBox.Size = new Size(15, 14);
        TenthCheckBox.TabIndex = 4;
        TenthCheckBox.UseVisualStyleBackColor = true;
        // 
        // TenthLabel
        // 
        TenthLabel.AutoSize = true;
        TenthLabel.ForeColor = Color.White;
        TenthLabel.Location = new Point(13, 125);
        TenthLabel.Name = StringTable.Get(805509690);
        TenthLabel.Size = new Size(123, 12);
        TenthLabel.TabIndex = 17;
        TenthLabel.Text = StringTable.Get(805518449);
        // 
        // NinthCheckBox
        // 
        NinthCheckBox.AutoSize = true;
        NinthCheckBox.Location = new Point(254, 77);
        NinthCheckBox.Name = StringTable.Get(805518429);
        NinthCheckBox.Size = new Size(15, 14);
        NinthCheckBox.TabIndex = 2;
        NinthCheckBox.UseVisualStyleBackColor = true;
        // 
        // NinthLabel
        // 
        NinthLabel.AutoSize = true;
        NinthLabel.ForeColor = Color.White;
        NinthLabel.Location = new Point(13, 77);
        NinthLabel.Name = StringTable.Get(805509836);
        NinthLabel.Size = new Size(137, 12);
        NinthLabel.TabIndex = 15;
        NinthLabel.Text = StringTable.Get(805519291);
        // 
        // EighthCheckBox
        // 
        EighthCheckBox.AutoSize = true;
        EighthCheckBox.Location = new Point(254, 101);
        EighthCheckBox.Name = StringTable.Get(805519256);
        EighthCheckBox.Size = new Size(15, 14);
        EighthCheckBox.TabIndex = 3;
        EighthCheckBox.UseVisualStyleBackColor = true;
        // 
        // EighthLabel
        // 
        EighthLabel.AutoSize = true;
        EighthLabel.ForeColor = Color.White;
        EighthLabel.Location = new Point(13, 101);
        EighthLabel.Name = StringTable.Get(805509880);
        EighthLabel.Size = new Size(123, 12);
        EighthLabel.TabIndex = 13;
        EighthLabel.Text = StringTable.Get(805519244);
        // 
        // SixthCheckBox
        // 
        SixthCheckBox.AutoSize = true;
        SixthCheckBox.Location = new Point(254, 29);
        SixthCheckBox.Name = StringTable.Get(805519336);
        SixthCheckBox.Size = new Size(15, 14);
        SixthCheckBox.TabIndex = 0;
        SixthCheckBox.UseVisualStyleBackColor = true;
        // 
        // SixthLabel
        // 
        SixthLabel.AutoSize = true;
        SixthLabel.ForeColor = Color.White;
        SixthLabel.Location = new Point(13, 29);
        SixthLabel.Name = StringTable.Get(805509858);
        SixthLabel.Size = new Size(114, 12);
        SixthLabel.TabIndex = 11;
        SixthLabel.Text = StringTable.Get(805519327);
        // 
        // FifthCheckBox
        // 
        FifthCheckBox.AutoSize = true;
        FifthCheckBox.Location = new Point(254, 53);
        FifthCheckBox.Name = StringTable.Get(805519303);
        FifthCheckBox.Size = new Size(15, 14);
        FifthCheckBox.TabIndex = 1;
        FifthCheckBox.UseVisualStyleBackColor = true;
        // 
        // FifthValueLabel
        // 
        FifthValueLabel.AutoSize = true;
        FifthValueLabel.ForeColor = Color.White;
        FifthValueLabel.Location = new Point(13, 53);
        FifthValueLabel.Name = StringTable.Get(805509879);
        FifthValueLabel.Size = new Size(96, 12);
        FifthValueLabel.TabIndex = 0;
        FifthValueLabel.Text = StringTable.Get(805519148);
        // 
        // SixthButton
        // 
        SixthButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        SixthButton.BackColor = SystemColors.Control;
        SixthButton.FlatStyle = FlatStyle.System;
        SixthButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        SixthButton.Location = new Point(492, 250);
        SixthButton.Name = StringTable.Get(805506163);
        SixthButton.Size = new Size(73, 23);
        SixthButton.TabIndex = 8;
        SixthButton.Text = StringTable.Get(805506715);
        SixthButton.UseVisualStyleBackColor = false;
        SixthButton.Click += new EventHandler(SaveRuleSettings);
        // 
        // OnlineOnlyGroup
        // 
        OnlineOnlyGroup.SetBackgroundColor(Color.Transparent);
        OnlineOnlyGroup.SetBorderColor(Color.LightSteelBlue);
        OnlineOnlyGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        OnlineOnlyGroup.SetBorderHighlightColor(Color.White);
        OnlineOnlyGroup.SetBorderWidth(1F);
        OnlineOnlyGroup.Controls.Add(NinthButton);
        OnlineOnlyGroup.Controls.Add(DescriptionTextBox);
        OnlineOnlyGroup.Controls.Add(DescriptionLabel);
        OnlineOnlyGroup.Controls.Add(EnabledCheckBox);
        OnlineOnlyGroup.Controls.Add(EnabledLabel);
        OnlineOnlyGroup.Controls.Add(ShortNameTextBox);
        OnlineOnlyGroup.Controls.Add(ShortNameLabel);
        OnlineOnlyGroup.Controls.Add(AbbreviationTextBox);
        OnlineOnlyGroup.Controls.Add(AbbreviationLabel);
        OnlineOnlyGroup.Controls.Add(BottomButton);
        OnlineOnlyGroup.Controls.Add(NameTextBox);
        OnlineOnlyGroup.Controls.Add(NameLabel);
        OnlineOnlyGroup.Controls.Add(CodeTextBox);
        OnlineOnlyGroup.Controls.Add(CodeLabel);
        OnlineOnlyGroup.SetFillColor(Color.White);
        OnlineOnlyGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        OnlineOnlyGroup.ForeColor = Color.Black;
        OnlineOnlyGroup.SetHeaderImage(null);
        OnlineOnlyGroup.SetHeaderText(StringTable.Get(805519125));
        OnlineOnlyGroup.Location = new Point(3, 295);
        OnlineOnlyGroup.Name = StringTable.Get(805511146);
        OnlineOnlyGroup.Padding = new Padding(10, 30, 10, 10);
        OnlineOnlyGroup.SetRoundedCorners(true);
        OnlineOnlyGroup.SetShadowOffset(5);
        OnlineOnlyGroup.SetShadowColor(Color.DarkGray);
        OnlineOnlyGroup.SetShadowEnabled(false);
        OnlineOnlyGroup.SetCornerRadius(3);
        OnlineOnlyGroup.Size = new Size(578, 198);
        OnlineOnlyGroup.TabIndex = 5;
        // 
        // NinthButton
        // 
        NinthButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        NinthButton.BackColor = SystemColors.Control;
        NinthButton.FlatStyle = FlatStyle.System;
        NinthButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        NinthButton.Location = new Point(418, 169);
        NinthButton.Name = StringTable.Get(805519216);
        NinthButton.Size = new Size(73, 23);
        NinthButton.TabIndex = 7;
        NinthButton.Text = StringTable.Get(805519214);
        NinthButton.UseVisualStyleBackColor = false;
        NinthButton.Click += new EventHandler(TestFtpConnection);
        // 
        // DescriptionTextBox
        // 
        DescriptionTextBox.Location = new Point(160, 81);
        DescriptionTextBox.Name = StringTable.Get(805519195);
        DescriptionTextBox.Size = new Size(353, 19);
        DescriptionTextBox.TabIndex = 2;
        // 
        // DescriptionLabel
        // 
        DescriptionLabel.AutoSize = true;
        DescriptionLabel.ForeColor = Color.White;
        DescriptionLabel.Location = new Point(13, 84);
        DescriptionLabel.Name = StringTable.Get(805509813);
        DescriptionLabel.Size = new Size(65, 12);
        DescriptionLabel.TabIndex = 143;
        DescriptionLabel.Text = StringTable.Get(805519178);
        // 
        // EnabledCheckBox
        // 
        EnabledCheckBox.AutoSize = true;
        EnabledCheckBox.Location = new Point(160, 171);
        EnabledCheckBox.Name = StringTable.Get(805519034);
        EnabledCheckBox.Size = new Size(15, 14);
        EnabledCheckBox.TabIndex = 5;
        EnabledCheckBox.UseVisualStyleBackColor = true;
        // 
        // EnabledLabel
        // 
        EnabledLabel.AutoSize = true;
        EnabledLabel.ForeColor = Color.White;
        EnabledLabel.Location = new Point(13, 168);
        EnabledLabel.Name = StringTable.Get(805508761);
        EnabledLabel.Size = new Size(111, 12);
        EnabledLabel.TabIndex = 12;
        EnabledLabel.Text = StringTable.Get(805519021);
        // 
        // ShortNameTextBox
        // 
        ShortNameTextBox.Location = new Point(160, 135);
        ShortNameTextBox.Name = StringTable.Get(805518997);
        ShortNameTextBox.PasswordChar = '*';
        ShortNameTextBox.Size = new Size(201, 19);
        ShortNameTextBox.TabIndex = 4;
        ShortNameTextBox.UseSystemPasswordChar = true;
        // 
        // ShortNameLabel
        // 
        ShortNameLabel.AutoSize = true;
        ShortNameLabel.ForeColor = Color.White;
        ShortNameLabel.Location = new Point(13, 138);
        ShortNameLabel.Name = StringTable.Get(805509773);
        ShortNameLabel.Size = new Size(85, 12);
        ShortNameLabel.TabIndex = 8;
        ShortNameLabel.Text = StringTable.Get(805518979);
        // 
        // AbbreviationTextBox
        // 
        AbbreviationTextBox.Location = new Point(160, 108);
        AbbreviationTextBox.Name = StringTable.Get(805519095);
        AbbreviationTextBox.Size = new Size(201, 19);
        AbbreviationTextBox.TabIndex = 3;
        // 
        // AbbreviationLabel
        // 
        AbbreviationLabel.AutoSize = true;
        AbbreviationLabel.ForeColor = Color.White;
        AbbreviationLabel.Location = new Point(13, 111);
        AbbreviationLabel.Name = StringTable.Get(805509795);
        AbbreviationLabel.Size = new Size(59, 12);
        AbbreviationLabel.TabIndex = 6;
        AbbreviationLabel.Text = StringTable.Get(805519077);
        // 
        // BottomButton
        // 
        BottomButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        BottomButton.BackColor = SystemColors.Control;
        BottomButton.FlatStyle = FlatStyle.System;
        BottomButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        BottomButton.Location = new Point(497, 169);
        BottomButton.Name = StringTable.Get(805506733);
        BottomButton.Size = new Size(73, 23);
        BottomButton.TabIndex = 6;
        BottomButton.Text = StringTable.Get(805506715);
        BottomButton.UseVisualStyleBackColor = false;
        BottomButton.Click += new EventHandler(this.SaveConnectionSettings);
        // 
        // NameTextBox
        // 
        NameTextBox.Location = new Point(160, 54);
        NameTextBox.Name = StringTable.Get(805519061);
        NameTextBox.Size = new Size(353, 19);
        NameTextBox.TabIndex = 1;
        // 
        // NameLabel
        // 
        NameLabel.AutoSize = true;
        NameLabel.ForeColor = Color.White;
        NameLabel.Location = new Point(13, 57);
        NameLabel.Name = StringTable.Get(805509790);
        NameLabel.Size = new Size(106, 12);
        NameLabel.TabIndex = 4;
        NameLabel.Text = StringTable.Get(805518908);
        // 
        // CodeTextBox
        // 
        CodeTextBox.Location = new Point(160, 27);
        CodeTextBox.Name = StringTable.Get(805518884);
        CodeTextBox.Size = new Size(353, 19);
        CodeTextBox.TabIndex = 0;
        // 
        // CodeLabel
        // 
        CodeLabel.AutoSize = true;
        CodeLabel.ForeColor = Color.White;
        CodeLabel.Location = new Point(13, 30);
        CodeLabel.Name = StringTable.Get(805503004);
        CodeLabel.Size = new Size(45, 12);
        CodeLabel.TabIndex = 0;
        CodeLabel.Text = StringTable.Get(805518868);
        // 
        // FinanceTab
        // 
        FinanceTab.BackColor = Color.FromArgb(8, 43, 63);
        FinanceTab.Controls.Add(NotesBox);
        FinanceTab.Controls.Add(SalaryCapButton);
        FinanceTab.Location = new Point(4, 22);
        FinanceTab.Name = StringTable.Get(805518850);
        FinanceTab.Size = new Size(1001, 579);
        FinanceTab.TabIndex = 5;
        FinanceTab.Text = StringTable.Get(805518963);
        // 
        // NotesBox
        // 
        NotesBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        NotesBox.Location = new Point(3, 42);
        NotesBox.Multiline = true;
        NotesBox.Name = StringTable.Get(805518946);
        NotesBox.Size = new Size(995, 534);
        NotesBox.TabIndex = 7;
        // 
        // SalaryCapButton
        // 
        SalaryCapButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        SalaryCapButton.BackColor = SystemColors.Control;
        SalaryCapButton.FlatStyle = FlatStyle.System;
        SalaryCapButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        SalaryCapButton.Location = new Point(14, 13);
        SalaryCapButton.Name = StringTable.Get(805518931);
        SalaryCapButton.Size = new Size(73, 23);
        SalaryCapButton.TabIndex = 6;
        SalaryCapButton.Text = StringTable.Get(805506715);
        SalaryCapButton.UseVisualStyleBackColor = false;
        SalaryCapButton.Click += new EventHandler(SaveNotes);
        // 
        // LimitsTab
        // 
        LimitsTab.BackColor = Color.FromArgb(8, 43, 63);
        LimitsTab.Controls.Add(WeightGroup);
        LimitsTab.Controls.Add(ThresholdGroup);
        LimitsTab.Controls.Add(LimitsGroup);
        LimitsTab.Location = new Point(4, 22);
        LimitsTab.Name = StringTable.Get(805518912);
        LimitsTab.Size = new Size(1001, 579);
        LimitsTab.TabIndex = 6;
        LimitsTab.Text = StringTable.Get(805517745);
        // 
        // WeightGroup
        // 
        WeightGroup.SetBackgroundColor(Color.Transparent);
        WeightGroup.SetBorderColor(Color.LightSteelBlue);
        WeightGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        WeightGroup.SetBorderHighlightColor(Color.White);
        WeightGroup.SetBorderWidth(1F);
        WeightGroup.Controls.Add(ThirdTotalUpDown);
        WeightGroup.Controls.Add(WeightValueLabelC);
        WeightGroup.Controls.Add(WeightLabel);
        WeightGroup.Controls.Add(SecondTotalUpDown);
        WeightGroup.Controls.Add(WeightValueLabel);
        WeightGroup.Controls.Add(FirstTotalUpDown);
        WeightGroup.Controls.Add(WeightValueLabelB);
        WeightGroup.Controls.Add(WeightButton);
        WeightGroup.SetFillColor(Color.White);
        WeightGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        WeightGroup.ForeColor = Color.Black;
        WeightGroup.SetHeaderImage(null);
        WeightGroup.SetHeaderText(StringTable.Get(805517721));
        WeightGroup.Location = new Point(516, 17);
        WeightGroup.Name = StringTable.Get(805517698);
        WeightGroup.Padding = new Padding(10, 30, 10, 10);
        WeightGroup.SetRoundedCorners(true);
        WeightGroup.SetShadowOffset(5);
        WeightGroup.SetShadowColor(Color.DarkGray);
        WeightGroup.SetShadowEnabled(false);
        WeightGroup.SetCornerRadius(3);
        WeightGroup.Size = new Size(485, 242);
        WeightGroup.TabIndex = 7;
        // 
        // ThirdTotalUpDown
        // 
        ThirdTotalUpDown.Font = new Font(StringTable.Get(805504744), 8.25F);
        ThirdTotalUpDown.Location = new Point(222, 176);
        ThirdTotalUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        ThirdTotalUpDown.Name = StringTable.Get(805517810);
        ThirdTotalUpDown.Size = new Size(48, 21);
        ThirdTotalUpDown.TabIndex = 8;
        ThirdTotalUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // WeightValueLabelC
        // 
        WeightValueLabelC.AutoSize = true;
        WeightValueLabelC.ForeColor = Color.White;
        WeightValueLabelC.Location = new Point(13, 179);
        WeightValueLabelC.Name = StringTable.Get(805517776);
        WeightValueLabelC.Size = new Size(179, 12);
        WeightValueLabelC.TabIndex = 7;
        WeightValueLabelC.Text = StringTable.Get(805517774);
        // 
        // WeightLabel
        // 
        WeightLabel.BackColor = Color.DarkRed;
        WeightLabel.ForeColor = Color.White;
        WeightLabel.Location = new Point(13, 30);
        WeightLabel.Name = StringTable.Get(805517603);
        WeightLabel.Padding = new Padding(5);
        WeightLabel.Size = new Size(459, 69);
        WeightLabel.TabIndex = 6;
        WeightLabel.Text = StringTable.Get(805517585);
        // 
        // SecondTotalUpDown
        // 
        SecondTotalUpDown.Font = new Font(StringTable.Get(805504744), 8.25F);
        SecondTotalUpDown.Location = new Point(222, 147);
        SecondTotalUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        SecondTotalUpDown.Name = StringTable.Get(805517454);
        SecondTotalUpDown.Size = new Size(48, 21);
        SecondTotalUpDown.TabIndex = 5;
        SecondTotalUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // WeightValueLabel
        // 
        WeightValueLabel.AutoSize = true;
        WeightValueLabel.ForeColor = Color.White;
        WeightValueLabel.Location = new Point(13, 150);
        WeightValueLabel.Name = StringTable.Get(805517549);
        WeightValueLabel.Size = new Size(175, 12);
        WeightValueLabel.TabIndex = 4;
        WeightValueLabel.Text = StringTable.Get(805517531);
        // 
        // FirstTotalUpDown
        // 
        FirstTotalUpDown.Font = new Font(StringTable.Get(805504744), 8.25F);
        FirstTotalUpDown.Location = new Point(222, 120);
        FirstTotalUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        FirstTotalUpDown.Name = StringTable.Get(805517373);
        FirstTotalUpDown.Size = new Size(48, 21);
        FirstTotalUpDown.TabIndex = 3;
        FirstTotalUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
        // 
        // WeightValueLabelB
        // 
        WeightValueLabelB.AutoSize = true;
        WeightValueLabelB.ForeColor = Color.White;
        WeightValueLabelB.Location = new Point(13, 123);
        WeightValueLabelB.Name = StringTable.Get(805517343);
        WeightValueLabelB.Size = new Size(176, 12);
        WeightValueLabelB.TabIndex = 0;
        WeightValueLabelB.Text = StringTable.Get(805517325);
        // 
        // WeightButton
        // 
        WeightButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        WeightButton.BackColor = SystemColors.Control;
        WeightButton.FlatStyle = FlatStyle.System;
        WeightButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        WeightButton.Location = new Point(399, 206);
        WeightButton.Name = StringTable.Get(805517423);
        WeightButton.Size = new Size(73, 23);
        WeightButton.TabIndex = 2;
        WeightButton.Text = StringTable.Get(805506715);
        WeightButton.UseVisualStyleBackColor = false;
        WeightButton.Click += new EventHandler(SaveTotals);
        // 
        // ThresholdGroup
        // 
        ThresholdGroup.SetBackgroundColor(Color.Transparent);
        ThresholdGroup.SetBorderColor(Color.LightSteelBlue);
        ThresholdGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        ThresholdGroup.SetBorderHighlightColor(Color.White);
        ThresholdGroup.SetBorderWidth(1F);
        ThresholdGroup.Controls.Add(MinTrackBar);
        ThresholdGroup.Controls.Add(MaxTrackBar);
        ThresholdGroup.Controls.Add(ThresholdLabelA);
        ThresholdGroup.Controls.Add(ThresholdLabelB);
        ThresholdGroup.Controls.Add(ThresholdLabelC);
        ThresholdGroup.Controls.Add(ThresholdButton2);
        ThresholdGroup.SetFillColor(Color.White);
        ThresholdGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ThresholdGroup.ForeColor = Color.Black;
        ThresholdGroup.SetHeaderImage(null);
        ThresholdGroup.SetHeaderText(StringTable.Get(805517404));
        ThresholdGroup.Location = new Point(18, 287);
        ThresholdGroup.Name = StringTable.Get(805517381);
        ThresholdGroup.Padding = new Padding(10, 30, 10, 10);
        ThresholdGroup.SetRoundedCorners(true);
        ThresholdGroup.SetShadowOffset(5);
        ThresholdGroup.SetShadowColor(Color.DarkGray);
        ThresholdGroup.SetShadowEnabled(false);
        ThresholdGroup.SetCornerRadius(3);
        ThresholdGroup.Size = new Size(485, 211);
        ThresholdGroup.TabIndex = 7;
        // 
        // MinTrackBar
        // 
        MinTrackBar.AutoSize = false;
        MinTrackBar.BackColor = Color.White;
        MinTrackBar.LargeChange = 1;
        MinTrackBar.Location = new Point(159, 139);
        MinTrackBar.Minimum = -10;
        MinTrackBar.Name = StringTable.Get(805518258);
        MinTrackBar.Size = new Size(313, 25);
        MinTrackBar.TabIndex = 20;
        MinTrackBar.TickStyle = TickStyle.None;
        // 
        // MaxTrackBar
        // 
        MaxTrackBar.AutoSize = false;
        MaxTrackBar.BackColor = Color.White;
        MaxTrackBar.LargeChange = 1;
        MaxTrackBar.Location = new Point(159, 93);
        MaxTrackBar.Minimum = -10;
        MaxTrackBar.Name = StringTable.Get(805518237);
        MaxTrackBar.Size = new Size(313, 25);
        MaxTrackBar.TabIndex = 19;
        MaxTrackBar.TickStyle = TickStyle.None;
        // 
        // ThresholdLabelA
        // 
        ThresholdLabelA.BackColor = Color.DarkRed;
        ThresholdLabelA.ForeColor = Color.White;
        ThresholdLabelA.Location = new Point(13, 30);
        ThresholdLabelA.Name = StringTable.Get(805518212);
        ThresholdLabelA.Padding = new Padding(5);
        ThresholdLabelA.Size = new Size(459, 42);
        ThresholdLabelA.TabIndex = 6;
        ThresholdLabelA.Text = StringTable.Get(805518322);
        // 
        // ThresholdLabelB
        // 
        ThresholdLabelB.AutoSize = true;
        ThresholdLabelB.ForeColor = Color.White;
        ThresholdLabelB.Location = new Point(13, 145);
        ThresholdLabelB.Name = StringTable.Get(805518108);
        ThresholdLabelB.Size = new Size(135, 12);
        ThresholdLabelB.TabIndex = 4;
        ThresholdLabelB.Text = StringTable.Get(805518090);
        // 
        // ThresholdLabelC
        // 
        ThresholdLabelC.AutoSize = true;
        ThresholdLabelC.ForeColor = Color.White;
        ThresholdLabelC.Location = new Point(13, 99);
        ThresholdLabelC.Name = StringTable.Get(805518184);
        ThresholdLabelC.Size = new Size(137, 12);
        ThresholdLabelC.TabIndex = 0;
        ThresholdLabelC.Text = StringTable.Get(805518182);
        // 
        // ThresholdButton2
        // 
        ThresholdButton2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ThresholdButton2.BackColor = SystemColors.Control;
        ThresholdButton2.FlatStyle = FlatStyle.System;
        ThresholdButton2.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ThresholdButton2.Location = new Point(399, 179);
        ThresholdButton2.Name = StringTable.Get(805518148);
        ThresholdButton2.Size = new Size(73, 23);
        ThresholdButton2.TabIndex = 2;
        ThresholdButton2.Text = StringTable.Get(805506715);
        ThresholdButton2.UseVisualStyleBackColor = false;
        ThresholdButton2.Click += new EventHandler(SaveRangeTrackBars);
        // 
        // LimitsGroup
        // 
        LimitsGroup.SetBackgroundColor(Color.Transparent);
        LimitsGroup.SetBorderColor(Color.LightSteelBlue);
        LimitsGroup.SetCardShape(BorderedPanel.CardShape.Rounded);
        LimitsGroup.SetBorderHighlightColor(Color.White);
        LimitsGroup.SetBorderWidth(1F);
        LimitsGroup.Controls.Add(MinRosterLabel);
        LimitsGroup.Controls.Add(MaxRosterUpDown);
        LimitsGroup.Controls.Add(MaxRosterLabel);
        LimitsGroup.Controls.Add(MinRosterUpDown);
        LimitsGroup.Controls.Add(LimitsLabel);
        LimitsGroup.Controls.Add(LimitsButton);
        LimitsGroup.SetFillColor(Color.White);
        LimitsGroup.Font = new Font(StringTable.Get(805504744), 7.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        LimitsGroup.ForeColor = Color.Black;
        LimitsGroup.SetHeaderImage(null);
        LimitsGroup.SetHeaderText(StringTable.Get(805517721));
        LimitsGroup.Location = new Point(18, 17);
        LimitsGroup.Name = StringTable.Get(805518005);
        LimitsGroup.Padding = new Padding(10, 30, 10, 10);
        LimitsGroup.SetRoundedCorners(true);
        LimitsGroup.SetShadowOffset(5);
        LimitsGroup.SetShadowColor(Color.DarkGray);
        LimitsGroup.SetShadowEnabled(false);
        LimitsGroup.SetCornerRadius(3);
        LimitsGroup.Size = new Size(485, 264);
        LimitsGroup.TabIndex = 2;
        // 
        // MinRosterLabel
        // 
        MinRosterLabel.BackColor = Color.DarkRed;
        MinRosterLabel.ForeColor = Color.White;
        MinRosterLabel.Location = new Point(13, 30);
        MinRosterLabel.Name = StringTable.Get(805517968);
        MinRosterLabel.Padding = new Padding(5);
        MinRosterLabel.Size = new Size(459, 142);
        MinRosterLabel.TabIndex = 6;
        MinRosterLabel.Text = resources.GetString(StringTable.Get(805517966));
        // 
        // MaxRosterUpDown
        // 
        MaxRosterUpDown.Font = new Font(StringTable.Get(805504744), 8.25F);
        MaxRosterUpDown.Location = new Point(189, 221);
        MaxRosterUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        MaxRosterUpDown.Name = StringTable.Get(805518067);
        MaxRosterUpDown.Size = new Size(48, 21);
        MaxRosterUpDown.TabIndex = 5;
        MaxRosterUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // MaxRosterLabel
        // 
        MaxRosterLabel.AutoSize = true;
        MaxRosterLabel.ForeColor = Color.White;
        MaxRosterLabel.Location = new Point(13, 224);
        MaxRosterLabel.Name = StringTable.Get(805518033);
        MaxRosterLabel.Size = new Size(144, 12);
        MaxRosterLabel.TabIndex = 4;
        MaxRosterLabel.Text = StringTable.Get(805518031);
        // 
        // MinRosterUpDown
        // 
        MinRosterUpDown.Font = new Font(StringTable.Get(805504744), 8.25F);
        MinRosterUpDown.Location = new Point(189, 194);
        MinRosterUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        MinRosterUpDown.Name = StringTable.Get(805517868);
        MinRosterUpDown.Size = new Size(48, 21);
        MinRosterUpDown.TabIndex = 3;
        MinRosterUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // LimitsLabel
        // 
        LimitsLabel.AutoSize = true;
        LimitsLabel.ForeColor = Color.White;
        LimitsLabel.Location = new Point(13, 197);
        LimitsLabel.Name = StringTable.Get(805517846);
        LimitsLabel.Size = new Size(127, 12);
        LimitsLabel.TabIndex = 0;
        LimitsLabel.Text = StringTable.Get(805517828);
        // 
        // LimitsButton
        // 
        LimitsButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        LimitsButton.BackColor = SystemColors.Control;
        LimitsButton.FlatStyle = FlatStyle.System;
        LimitsButton.Font = new Font(StringTable.Get(805504744), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        LimitsButton.Location = new Point(399, 229);
        LimitsButton.Name = StringTable.Get(805517921);
        LimitsButton.Size = new Size(73, 23);
        LimitsButton.TabIndex = 2;
        LimitsButton.Text = StringTable.Get(805506715);
        LimitsButton.UseVisualStyleBackColor = false;
        LimitsButton.Click += new EventHandler(SaveRatingRange);
        // 
        // ActiveCheckBox
        // 
        ActiveCheckBox.AutoSize = true;
        ActiveCheckBox.Location = new Point(386, 452);
        ActiveCheckBox.Name = StringTable.Get(805517918);
        ActiveCheckBox.Size = new Size(15, 14);
        ActiveCheckBox.TabIndex = 41;
        ActiveCheckBox.UseVisualStyleBackColor = true;
        // 
        // ActiveLabel
        // 
        ActiveLabel.ForeColor = Color.White;
        ActiveLabel.Location = new Point(212, 449);
        ActiveLabel.Name = StringTable.Get(805520824);
        ActiveLabel.Size = new Size(175, 23);
        ActiveLabel.TabIndex = 42;
        ActiveLabel.Text = StringTable.Get(805520822);
        ActiveLabel.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // LeagueSettingsControl
        // 
        this.BackColor = Color.FromArgb(8, 43, 63);
        this.Controls.Add(SettingsTabs);
        this.Controls.Add(MainPanel);
        this.DoubleBuffered = true;
        this.Name = StringTable.Get(805520784);
        this.Size = new Size(1009, 639);
        Load += new EventHandler(this.LoadSettings);
        MainPanel.ResumeLayout(false);
        SettingsTabs.ResumeLayout(false);
        GeneralTab.ResumeLayout(false);
        DraftGroup.ResumeLayout(false);
        DraftGroup.PerformLayout();
        CareerGroup.ResumeLayout(false);
        SandboxGroup.ResumeLayout(false);
        LevelGroup.ResumeLayout(false);
        LevelGroup.PerformLayout();
        SeventhGroup.ResumeLayout(false);
        SeventhGroup.PerformLayout();
        SecondaryGroup.ResumeLayout(false);
        SecondaryGroup.PerformLayout();
        RosterTab.ResumeLayout(false);
        RosterGroup.ResumeLayout(false);
        RosterGroup.PerformLayout();
        RulesTab.ResumeLayout(false);
        ThirdGroup.ResumeLayout(false);
        ThirdGroup.PerformLayout();
        ScheduleTab.ResumeLayout(false);
        SettingsGroupTwo.ResumeLayout(false);
        SettingsGroupTwo.PerformLayout();
        PlayoffTab.ResumeLayout(false);
        FifthGroup.ResumeLayout(false);
        FifthGroup.PerformLayout();
        OnlineOnlyGroup.ResumeLayout(false);
        OnlineOnlyGroup.PerformLayout();
        FinanceTab.ResumeLayout(false);
        FinanceTab.PerformLayout();
        LimitsTab.ResumeLayout(false);
        WeightGroup.ResumeLayout(false);
        WeightGroup.PerformLayout();
        ((ISupportInitialize)(ThirdTotalUpDown)).EndInit();
        ((ISupportInitialize)(SecondTotalUpDown)).EndInit();
        ((ISupportInitialize)(FirstTotalUpDown)).EndInit();
        ThresholdGroup.ResumeLayout(false);
        ThresholdGroup.PerformLayout();
        ((ISupportInitialize)(MinTrackBar)).EndInit();
        ((ISupportInitialize)(MaxTrackBar)).EndInit();
        LimitsGroup.ResumeLayout(false);
        LimitsGroup.PerformLayout();
        ((ISupportInitialize)(MaxRosterUpDown)).EndInit();
        ((ISupportInitialize)(MinRosterUpDown)).EndInit();
        this.ResumeLayout(false);
    }
}
