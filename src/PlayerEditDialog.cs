/*
 * A modal WinForms dialog shows one player's details in controls and, when OK passes its checks,
 * writes the edited values back into that same player object. On Load, LoadPlayer fills every
 * control from the player. League settings decide what is shown or locked: the salary engine,
 * whether personalities are enabled, the league type, and whether the player is in the retired
 * list. Heal and Injure change the player's injury at once and then rerun LoadPlayer. OK validates
 * names, position and, with the salary engine on, salary and contract, then copies every field,
 * resets several SessionState caches and closes with DialogResult.OK. SessionState.CurrentLeague
 * is read throughout, and SessionState.IsLoadComplete is set to true after any change to the
 * player.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public sealed class PlayerEditDialog : DraggableForm
{
    private IContainer components;
    private ToolStripContainer toolStripContainer;
    private Label lastNameLabel;
    private Label firstNameLabel;
    private TextBox firstNameTextBox;
    private TextBox lastNameTextBox;
    private Label enduranceLabel;
    private Label tacklingLabel;
    private Label armLabel;
    private Label strengthLabel;
    private Label agilityLabel;
    private Label intelligenceLabel;
    private Label accuracyLabel;
    private Button okButton;
    private Button cancelButton;
    private NumericUpDown enduranceUpDown;
    private NumericUpDown tacklingUpDown;
    private NumericUpDown accuracyUpDown;
    private NumericUpDown intelligenceUpDown;
    private NumericUpDown armUpDown;
    private NumericUpDown agilityUpDown;
    private NumericUpDown strengthUpDown;
    private NumericUpDown weightUpDown;
    private NumericUpDown inchesUpDown;
    private NumericUpDown feetUpDown;
    private Label heightLabel;
    private NumericUpDown experienceUpDown;
    private NumericUpDown ageUpDown;
    private Label ageLabel;
    private Label experienceLabel;
    private Label weightLabel;
    private ComboBox collegeComboBox;
    private Label collegeLabel;
    private ComboBox positionComboBox;
    private Label positionLabel;
    private ComboBox contractYearsComboBox;
    private Label contractYearsLabel;
    private Label salaryLabel;
    private TextBox salaryTextBox;
    private CheckBox hallOfFameCheckBox;
    private Label hallOfFameLabel;
    private NumericUpDown handsUpDown;
    private Label handsLabel;
    private NumericUpDown passBlockingUpDown;
    private Label passBlockingLabel;
    private NumericUpDown kickAccuracyUpDown;
    private NumericUpDown kickDistanceUpDown;
    private NumericUpDown runBlockingUpDown;
    private NumericUpDown speedUpDown;
    private Label kickAccuracyLabel;
    private Label kickDistanceLabel;
    private Label runBlockingLabel;
    private Label speedLabel;
    private NumericUpDown numberUpDown;
    private Label numberLabel;
    private NumericUpDown marketSizeUpDown;
    private NumericUpDown closeToHomeUpDown;
    private NumericUpDown playingTimeUpDown;
    private NumericUpDown winningUpDown;
    private NumericUpDown loyaltyUpDown;
    private NumericUpDown securityUpDown;
    private NumericUpDown moneyUpDown;
    private Label marketSizeLabel;
    private Label closeToHomeLabel;
    private Label loyaltyLabel;
    private Label moneyLabel;
    private Label securityLabel;
    private Label winningLabel;
    private Label playingTimeLabel;
    private NumericUpDown moraleUpDown;
    private NumericUpDown socialDispositionUpDown;
    private NumericUpDown sportsmanshipUpDown;
    private NumericUpDown teamPlayerUpDown;
    private NumericUpDown competitivenessUpDown;
    private NumericUpDown workEthicUpDown;
    private NumericUpDown leadershipUpDown;
    private Label moraleLabel;
    private Label socialDispositionLabel;
    private Label competitivenessLabel;
    private Label leadershipLabel;
    private Label workEthicLabel;
    private Label teamPlayerLabel;
    private Label sportsmanshipLabel;
    private Button injureButton;
    private Button healButton;
    private Label injuryLabel;
    private CheckBox runningQbCheckBox;
    private Label runningQbLabel;
    /// <summary>
    /// Shared reference owned by the caller; OK, Heal and Injure mutate it directly, so the caller
    /// sees changes without copying anything back.
    /// </summary>
    private readonly PFS.Player player;
    /// <summary>
    /// When true, LoadPlayer zeroes the experience control and disables it.
    /// </summary>
    private readonly bool isRookie;
    /// <summary>
    /// When false in a Career league, LoadPlayer disables ratings, personality, salary, contract,
    /// experience and Hall of Fame, and hides Heal and Injure.
    /// </summary>
    private readonly bool allowEditInCareer;

    /// <summary>
    /// The player object is edited in place on OK. Cancel leaves it untouched, except for Heal and
    /// Injure, which write to it immediately, and the personality that opening gives a player
    /// without one.
    /// </summary>
    public PlayerEditDialog(PFS.Player player, bool isRookie, bool allowEditInCareer)
    {
        // The controls must exist before anything else touches them; LoadPlayer runs later, from
        // the Load event, not from here.
        this.InitializeComponent();
        // These three styles, with DoubleBuffered and the CreateParams override, reduce flicker
        // when the background image and many controls repaint.
        base.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
        base.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
        base.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
        this.player = player;
        this.isRookie = isRookie;
        this.allowEditInCareer = allowEditInCareer;
    }

    /// <summary>
    /// Standard designer disposal; components holds only designer-created components, while child
    /// controls are disposed through base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control and sets the ranges that LoadPlayer and OK depend on: number 0–99, age
    /// 16–60, weight 150–400 in steps of 5, feet 4–7, inches 0–11 and experience 0–50. Up-downs
    /// without explicit bounds keep the NumericUpDown defaults of 0–100. BeginInit/EndInit and the
    /// layout suspension are paired, so any new up-down added here needs both calls.
    /// </summary>
    private void InitializeComponent()
    {
        toolStripContainer = new ToolStripContainer();
        runningQbCheckBox = new System.Windows.Forms.CheckBox();
        runningQbLabel = new System.Windows.Forms.Label();
        injuryLabel = new System.Windows.Forms.Label();
        injureButton = new Button();
        healButton = new Button();
        marketSizeUpDown = new NumericUpDown();
        closeToHomeUpDown = new NumericUpDown();
        playingTimeUpDown = new NumericUpDown();
        winningUpDown = new NumericUpDown();
        loyaltyUpDown = new NumericUpDown();
        securityUpDown = new NumericUpDown();
        moneyUpDown = new NumericUpDown();
        marketSizeLabel = new Label();
        closeToHomeLabel = new Label();
        loyaltyLabel = new Label();
        moneyLabel = new Label();
        securityLabel = new Label();
        winningLabel = new Label();
        playingTimeLabel = new Label();
        moraleUpDown = new NumericUpDown();
        socialDispositionUpDown = new NumericUpDown();
        sportsmanshipUpDown = new NumericUpDown();
        teamPlayerUpDown = new NumericUpDown();
        competitivenessUpDown = new NumericUpDown();
        workEthicUpDown = new NumericUpDown();
        leadershipUpDown = new NumericUpDown();
        moraleLabel = new Label();
        socialDispositionLabel = new Label();
        competitivenessLabel = new Label();
        leadershipLabel = new Label();
        workEthicLabel = new Label();
        teamPlayerLabel = new Label();
        sportsmanshipLabel = new Label();
        numberUpDown = new NumericUpDown();
        numberLabel = new Label();
        hallOfFameCheckBox = new CheckBox();
        hallOfFameLabel = new Label();
        contractYearsComboBox = new ComboBox();
        contractYearsLabel = new Label();
        salaryLabel = new Label();
        salaryTextBox = new TextBox();
        handsUpDown = new NumericUpDown();
        handsLabel = new Label();
        passBlockingUpDown = new NumericUpDown();
        passBlockingLabel = new Label();
        positionComboBox = new ComboBox();
        positionLabel = new Label();
        collegeComboBox = new ComboBox();
        collegeLabel = new Label();
        weightLabel = new Label();
        experienceUpDown = new NumericUpDown();
        ageUpDown = new NumericUpDown();
        ageLabel = new Label();
        experienceLabel = new Label();
        weightUpDown = new NumericUpDown();
        inchesUpDown = new NumericUpDown();
        feetUpDown = new NumericUpDown();
        heightLabel = new Label();
        kickAccuracyUpDown = new NumericUpDown();
        kickDistanceUpDown = new NumericUpDown();
        enduranceUpDown = new NumericUpDown();
        runBlockingUpDown = new NumericUpDown();
        speedUpDown = new NumericUpDown();
        tacklingUpDown = new NumericUpDown();
        accuracyUpDown = new NumericUpDown();
        intelligenceUpDown = new NumericUpDown();
        armUpDown = new NumericUpDown();
        agilityUpDown = new NumericUpDown();
        strengthUpDown = new NumericUpDown();
        okButton = new Button();
        cancelButton = new Button();
        kickAccuracyLabel = new Label();
        kickDistanceLabel = new Label();
        enduranceLabel = new Label();
        tacklingLabel = new Label();
        runBlockingLabel = new Label();
        armLabel = new Label();
        strengthLabel = new Label();
        agilityLabel = new Label();
        speedLabel = new Label();
        intelligenceLabel = new Label();
        accuracyLabel = new Label();
        lastNameLabel = new Label();
        firstNameLabel = new Label();
        firstNameTextBox = new TextBox();
        lastNameTextBox = new TextBox();
        this.toolStripContainer.ContentPanel.SuspendLayout();
        this.toolStripContainer.SuspendLayout();
        this.marketSizeUpDown.BeginInit();
        this.closeToHomeUpDown.BeginInit();
        this.playingTimeUpDown.BeginInit();
        this.winningUpDown.BeginInit();
        this.loyaltyUpDown.BeginInit();
        this.securityUpDown.BeginInit();
        this.moneyUpDown.BeginInit();
        this.moraleUpDown.BeginInit();
        this.socialDispositionUpDown.BeginInit();
        this.sportsmanshipUpDown.BeginInit();
        this.teamPlayerUpDown.BeginInit();
        this.competitivenessUpDown.BeginInit();
        this.workEthicUpDown.BeginInit();
        this.leadershipUpDown.BeginInit();
        this.numberUpDown.BeginInit();
        this.handsUpDown.BeginInit();
        this.passBlockingUpDown.BeginInit();
        this.experienceUpDown.BeginInit();
        this.ageUpDown.BeginInit();
        this.weightUpDown.BeginInit();
        this.inchesUpDown.BeginInit();
        this.feetUpDown.BeginInit();
        this.kickAccuracyUpDown.BeginInit();
        this.kickDistanceUpDown.BeginInit();
        this.enduranceUpDown.BeginInit();
        this.runBlockingUpDown.BeginInit();
        this.speedUpDown.BeginInit();
        this.tacklingUpDown.BeginInit();
        this.accuracyUpDown.BeginInit();
        this.intelligenceUpDown.BeginInit();
        this.armUpDown.BeginInit();
        this.agilityUpDown.BeginInit();
        this.strengthUpDown.BeginInit();
        base.SuspendLayout();
        this.toolStripContainer.BottomToolStripPanelVisible = false;
        this.toolStripContainer.ContentPanel.BackgroundImage = ImageResources.FormBackgroundImage();
        this.toolStripContainer.ContentPanel.BackgroundImageLayout = ImageLayout.Center;
        this.toolStripContainer.ContentPanel.Controls.Add(runningQbCheckBox);
        this.toolStripContainer.ContentPanel.Controls.Add(runningQbLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(injuryLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(injureButton);
        this.toolStripContainer.ContentPanel.Controls.Add(healButton);
        this.toolStripContainer.ContentPanel.Controls.Add(marketSizeUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(closeToHomeUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(playingTimeUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(winningUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(loyaltyUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(securityUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(moneyUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(marketSizeLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(closeToHomeLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(loyaltyLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(moneyLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(securityLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(winningLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(playingTimeLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(moraleUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(socialDispositionUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(sportsmanshipUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(teamPlayerUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(competitivenessUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(workEthicUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(leadershipUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(moraleLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(socialDispositionLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(competitivenessLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(leadershipLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(workEthicLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(teamPlayerLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(sportsmanshipLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(numberUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(numberLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(hallOfFameCheckBox);
        this.toolStripContainer.ContentPanel.Controls.Add(hallOfFameLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(contractYearsComboBox);
        this.toolStripContainer.ContentPanel.Controls.Add(contractYearsLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(salaryLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(salaryTextBox);
        this.toolStripContainer.ContentPanel.Controls.Add(handsUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(handsLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(passBlockingUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(passBlockingLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(positionComboBox);
        this.toolStripContainer.ContentPanel.Controls.Add(positionLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(collegeComboBox);
        this.toolStripContainer.ContentPanel.Controls.Add(collegeLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(weightLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(experienceUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(ageUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(ageLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(experienceLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(weightUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(inchesUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(feetUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(heightLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(kickAccuracyUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(kickDistanceUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(enduranceUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(runBlockingUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(speedUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(tacklingUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(accuracyUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(intelligenceUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(armUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(agilityUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(strengthUpDown);
        this.toolStripContainer.ContentPanel.Controls.Add(okButton);
        this.toolStripContainer.ContentPanel.Controls.Add(cancelButton);
        this.toolStripContainer.ContentPanel.Controls.Add(kickAccuracyLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(kickDistanceLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(enduranceLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(tacklingLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(runBlockingLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(armLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(strengthLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(agilityLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(speedLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(intelligenceLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(accuracyLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(lastNameLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(firstNameLabel);
        this.toolStripContainer.ContentPanel.Controls.Add(firstNameTextBox);
        this.toolStripContainer.ContentPanel.Controls.Add(lastNameTextBox);
        this.toolStripContainer.ContentPanel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.toolStripContainer.ContentPanel.RenderMode = ToolStripRenderMode.Professional;
        this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(0x2fe, 0x222);
        this.toolStripContainer.Dock = DockStyle.Fill;
        this.toolStripContainer.LeftToolStripPanelVisible = false;
        this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
        this.toolStripContainer.Name = StringTable.Get(805533269);
        this.toolStripContainer.RightToolStripPanelVisible = false;
        this.toolStripContainer.Size = new System.Drawing.Size(0x2fe, 0x222);
        this.toolStripContainer.TabIndex = 0;
        this.toolStripContainer.Text = StringTable.Get(805533269);
        this.toolStripContainer.TopToolStripPanelVisible = false;
        runningQbCheckBox.AutoSize = true;
        runningQbCheckBox.BackColor = Color.Transparent;
        runningQbCheckBox.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        runningQbCheckBox.Location = new System.Drawing.Point(0x260, 0xd3);
        runningQbCheckBox.Name = StringTable.Get(805532095);
        runningQbCheckBox.Size = new System.Drawing.Size(15, 14);
        runningQbCheckBox.TabIndex = 0x55;
        runningQbCheckBox.UseVisualStyleBackColor = false;
        runningQbLabel.BackColor = Color.Transparent;
        runningQbLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        runningQbLabel.ForeColor = Color.White;
        runningQbLabel.Location = new System.Drawing.Point(440, 210);
        runningQbLabel.Name = StringTable.Get(805516735);
        runningQbLabel.Size = new System.Drawing.Size(0x9f, 0x11);
        runningQbLabel.TabIndex = 0x56;
        runningQbLabel.Text = StringTable.Get(805532064);
        runningQbLabel.TextAlign = ContentAlignment.MiddleLeft;
        injuryLabel.BackColor = Color.Transparent;
        injuryLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        injuryLabel.ForeColor = Color.Red;
        injuryLabel.Location = new System.Drawing.Point(12, 210);
        injuryLabel.Name = StringTable.Get(805532050);
        injuryLabel.Size = new System.Drawing.Size(0x15a, 0x17);
        injuryLabel.TabIndex = 0x54;
        injuryLabel.Text = StringTable.Get(805532050);
        injuryLabel.TextAlign = ContentAlignment.MiddleLeft;
        injureButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        injureButton.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        injureButton.Location = new System.Drawing.Point(0x89, 0x1fd);
        injureButton.Name = StringTable.Get(805506968);
        injureButton.Size = new System.Drawing.Size(0x73, 0x17);
        injureButton.TabIndex = 0x53;
        injureButton.Text = StringTable.Get(805532033);
        injureButton.UseVisualStyleBackColor = false;
        injureButton.Click += InjureButton_Click;
        healButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        healButton.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        healButton.Location = new System.Drawing.Point(0x10, 0x1fd);
        healButton.Name = StringTable.Get(805506163);
        healButton.Size = new System.Drawing.Size(0x73, 0x17);
        healButton.TabIndex = 0x52;
        healButton.Text = StringTable.Get(805532149);
        healButton.UseVisualStyleBackColor = false;
        healButton.Click += HealButton_Click;
        marketSizeUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        marketSizeUpDown.Location = new System.Drawing.Point(700, 0x1d3);
        marketSizeUpDown.Name = StringTable.Get(805532121);
        marketSizeUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        marketSizeUpDown.TabIndex = 0x4a;
        closeToHomeUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        closeToHomeUpDown.Location = new System.Drawing.Point(700, 430);
        closeToHomeUpDown.Name = StringTable.Get(805532109);
        closeToHomeUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        closeToHomeUpDown.TabIndex = 0x49;
        playingTimeUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        playingTimeUpDown.Location = new System.Drawing.Point(700, 393);
        playingTimeUpDown.Name = StringTable.Get(805531952);
        playingTimeUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        playingTimeUpDown.TabIndex = 0x48;
        winningUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        winningUpDown.Location = new System.Drawing.Point(700, 0x164);
        winningUpDown.Name = StringTable.Get(805531943);
        winningUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        winningUpDown.TabIndex = 0x47;
        loyaltyUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        loyaltyUpDown.Location = new System.Drawing.Point(700, 319);
        loyaltyUpDown.Name = StringTable.Get(805531926);
        loyaltyUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        loyaltyUpDown.TabIndex = 70;
        securityUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        securityUpDown.Location = new System.Drawing.Point(700, 282);
        securityUpDown.Name = StringTable.Get(805532025);
        securityUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        securityUpDown.TabIndex = 0x45;
        moneyUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        moneyUpDown.Location = new System.Drawing.Point(700, 245);
        moneyUpDown.Name = StringTable.Get(805532011);
        moneyUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        moneyUpDown.TabIndex = 0x44;
        marketSizeLabel.BackColor = Color.Transparent;
        marketSizeLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        marketSizeLabel.ForeColor = Color.White;
        marketSizeLabel.Location = new System.Drawing.Point(0x220, 0x1d4);
        marketSizeLabel.Name = StringTable.Get(805513219);
        marketSizeLabel.Size = new System.Drawing.Size(0x98, 20);
        marketSizeLabel.TabIndex = 0x51;
        marketSizeLabel.Text = StringTable.Get(805531992);
        marketSizeLabel.TextAlign = ContentAlignment.MiddleLeft;
        closeToHomeLabel.BackColor = Color.Transparent;
        closeToHomeLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        closeToHomeLabel.ForeColor = Color.White;
        closeToHomeLabel.Location = new System.Drawing.Point(0x220, 0x1af);
        closeToHomeLabel.Name = StringTable.Get(805513595);
        closeToHomeLabel.Size = new System.Drawing.Size(0x98, 20);
        closeToHomeLabel.TabIndex = 80;
        closeToHomeLabel.Text = StringTable.Get(805531970);
        closeToHomeLabel.TextAlign = ContentAlignment.MiddleLeft;
        loyaltyLabel.BackColor = Color.Transparent;
        loyaltyLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        loyaltyLabel.ForeColor = Color.White;
        loyaltyLabel.Location = new System.Drawing.Point(0x220, 320);
        loyaltyLabel.Name = StringTable.Get(805516611);
        loyaltyLabel.Size = new System.Drawing.Size(0x98, 20);
        loyaltyLabel.TabIndex = 0x4d;
        loyaltyLabel.Text = StringTable.Get(805531822);
        loyaltyLabel.TextAlign = ContentAlignment.MiddleLeft;
        moneyLabel.BackColor = Color.Transparent;
        moneyLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        moneyLabel.ForeColor = Color.White;
        moneyLabel.Location = new System.Drawing.Point(0x220, 246);
        moneyLabel.Name = StringTable.Get(805516441);
        moneyLabel.Size = new System.Drawing.Size(0x98, 20);
        moneyLabel.TabIndex = 0x4b;
        moneyLabel.Text = StringTable.Get(805531796);
        moneyLabel.TextAlign = ContentAlignment.MiddleLeft;
        securityLabel.BackColor = Color.Transparent;
        securityLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        securityLabel.ForeColor = Color.White;
        securityLabel.Location = new System.Drawing.Point(0x220, 283);
        securityLabel.Name = StringTable.Get(805516567);
        securityLabel.Size = new System.Drawing.Size(0x98, 20);
        securityLabel.TabIndex = 0x4c;
        securityLabel.Text = StringTable.Get(805531896);
        securityLabel.TextAlign = ContentAlignment.MiddleLeft;
        winningLabel.BackColor = Color.Transparent;
        winningLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        winningLabel.ForeColor = Color.White;
        winningLabel.Location = new System.Drawing.Point(0x220, 357);
        winningLabel.Name = StringTable.Get(805516653);
        winningLabel.Size = new System.Drawing.Size(0x98, 20);
        winningLabel.TabIndex = 0x4e;
        winningLabel.Text = StringTable.Get(805531873);
        winningLabel.TextAlign = ContentAlignment.MiddleLeft;
        playingTimeLabel.BackColor = Color.Transparent;
        playingTimeLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        playingTimeLabel.ForeColor = Color.White;
        playingTimeLabel.Location = new System.Drawing.Point(0x220, 394);
        playingTimeLabel.Name = StringTable.Get(805513847);
        playingTimeLabel.Size = new System.Drawing.Size(0x98, 20);
        playingTimeLabel.TabIndex = 0x4f;
        playingTimeLabel.Text = StringTable.Get(805531863);
        playingTimeLabel.TextAlign = ContentAlignment.MiddleLeft;
        moraleUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        moraleUpDown.Location = new System.Drawing.Point(0x1ea, 0x1d3);
        moraleUpDown.Name = StringTable.Get(805531696);
        moraleUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        moraleUpDown.TabIndex = 60;
        socialDispositionUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        socialDispositionUpDown.Location = new System.Drawing.Point(0x1ea, 0x1ae);
        socialDispositionUpDown.Name = StringTable.Get(805531680);
        socialDispositionUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        socialDispositionUpDown.TabIndex = 0x3b;
        sportsmanshipUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        sportsmanshipUpDown.Location = new System.Drawing.Point(0x1ea, 393);
        sportsmanshipUpDown.Name = StringTable.Get(805531661);
        sportsmanshipUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        sportsmanshipUpDown.TabIndex = 0x3a;
        teamPlayerUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        teamPlayerUpDown.Location = new System.Drawing.Point(0x1ea, 0x164);
        teamPlayerUpDown.Name = StringTable.Get(805531762);
        teamPlayerUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        teamPlayerUpDown.TabIndex = 0x39;
        competitivenessUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        competitivenessUpDown.Location = new System.Drawing.Point(0x1ea, 319);
        competitivenessUpDown.Name = StringTable.Get(805531750);
        competitivenessUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        competitivenessUpDown.TabIndex = 0x38;
        workEthicUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        workEthicUpDown.Location = new System.Drawing.Point(0x1ea, 282);
        workEthicUpDown.Name = StringTable.Get(805531713);
        workEthicUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        workEthicUpDown.TabIndex = 0x37;
        leadershipUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        leadershipUpDown.Location = new System.Drawing.Point(0x1ea, 245);
        leadershipUpDown.Name = StringTable.Get(805532594);
        leadershipUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        leadershipUpDown.TabIndex = 0x36;
        moraleLabel.BackColor = Color.Transparent;
        moraleLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        moraleLabel.ForeColor = Color.White;
        moraleLabel.Location = new System.Drawing.Point(0x175, 0x1d4);
        moraleLabel.Name = StringTable.Get(805512988);
        moraleLabel.Size = new System.Drawing.Size(0x7d, 20);
        moraleLabel.TabIndex = 0x43;
        moraleLabel.Text = StringTable.Get(805532582);
        moraleLabel.TextAlign = ContentAlignment.MiddleLeft;
        socialDispositionLabel.BackColor = Color.Transparent;
        socialDispositionLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        socialDispositionLabel.ForeColor = Color.White;
        socialDispositionLabel.Location = new System.Drawing.Point(0x175, 0x1af);
        socialDispositionLabel.Name = StringTable.Get(805518766);
        socialDispositionLabel.Size = new System.Drawing.Size(0x7d, 20);
        socialDispositionLabel.TabIndex = 0x42;
        socialDispositionLabel.Text = StringTable.Get(805532564);
        socialDispositionLabel.TextAlign = ContentAlignment.MiddleLeft;
        competitivenessLabel.BackColor = Color.Transparent;
        competitivenessLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        competitivenessLabel.ForeColor = Color.White;
        competitivenessLabel.Location = new System.Drawing.Point(0x175, 320);
        competitivenessLabel.Name = StringTable.Get(805515866);
        competitivenessLabel.Size = new System.Drawing.Size(0x7d, 20);
        competitivenessLabel.TabIndex = 0x3f;
        competitivenessLabel.Text = StringTable.Get(805532670);
        competitivenessLabel.TextAlign = ContentAlignment.MiddleLeft;
        leadershipLabel.BackColor = Color.Transparent;
        leadershipLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        leadershipLabel.ForeColor = Color.White;
        leadershipLabel.Location = new System.Drawing.Point(0x175, 246);
        leadershipLabel.Name = StringTable.Get(805515960);
        leadershipLabel.Size = new System.Drawing.Size(0x7d, 20);
        leadershipLabel.TabIndex = 0x3d;
        leadershipLabel.Text = StringTable.Get(805532647);
        leadershipLabel.TextAlign = ContentAlignment.MiddleLeft;
        workEthicLabel.BackColor = Color.Transparent;
        workEthicLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        workEthicLabel.ForeColor = Color.White;
        workEthicLabel.Location = new System.Drawing.Point(0x175, 283);
        workEthicLabel.Name = StringTable.Get(805515915);
        workEthicLabel.Size = new System.Drawing.Size(0x7d, 20);
        workEthicLabel.TabIndex = 0x3e;
        workEthicLabel.Text = StringTable.Get(805532617);
        workEthicLabel.TextAlign = ContentAlignment.MiddleLeft;
        teamPlayerLabel.BackColor = Color.Transparent;
        teamPlayerLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        teamPlayerLabel.ForeColor = Color.White;
        teamPlayerLabel.Location = new System.Drawing.Point(0x175, 357);
        teamPlayerLabel.Name = StringTable.Get(805515987);
        teamPlayerLabel.Size = new System.Drawing.Size(0x7d, 20);
        teamPlayerLabel.TabIndex = 0x40;
        teamPlayerLabel.Text = StringTable.Get(805532475);
        teamPlayerLabel.TextAlign = ContentAlignment.MiddleLeft;
        sportsmanshipLabel.BackColor = Color.Transparent;
        sportsmanshipLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        sportsmanshipLabel.ForeColor = Color.White;
        sportsmanshipLabel.Location = new System.Drawing.Point(0x175, 394);
        sportsmanshipLabel.Name = StringTable.Get(805518398);
        sportsmanshipLabel.Size = new System.Drawing.Size(0x7d, 20);
        sportsmanshipLabel.TabIndex = 0x41;
        sportsmanshipLabel.Text = StringTable.Get(805532460);
        sportsmanshipLabel.TextAlign = ContentAlignment.MiddleLeft;
        numberUpDown.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        numberUpDown.Location = new System.Drawing.Point(0x242, 0x29);
        int[] numberMaximumBits = new int[4];
        numberMaximumBits[0] = 99;
        numberUpDown.Maximum = new decimal(numberMaximumBits);
        numberUpDown.Name = StringTable.Get(805532435);
        numberUpDown.Size = new System.Drawing.Size(0x3a, 0x15);
        numberUpDown.TabIndex = 4;
        numberLabel.BackColor = Color.Transparent;
        numberLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        numberLabel.ForeColor = Color.White;
        numberLabel.Location = new System.Drawing.Point(440, 0x2b);
        numberLabel.Name = StringTable.Get(805513019);
        numberLabel.Size = new System.Drawing.Size(0x84, 20);
        numberLabel.TabIndex = 0x35;
        numberLabel.Text = StringTable.Get(805532419);
        numberLabel.TextAlign = ContentAlignment.MiddleLeft;
        hallOfFameCheckBox.AutoSize = true;
        hallOfFameCheckBox.BackColor = Color.Transparent;
        hallOfFameCheckBox.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        hallOfFameCheckBox.Location = new System.Drawing.Point(180, 180);
        hallOfFameCheckBox.Name = StringTable.Get(805532531);
        hallOfFameCheckBox.Size = new System.Drawing.Size(15, 14);
        hallOfFameCheckBox.TabIndex = 0x19;
        hallOfFameCheckBox.UseVisualStyleBackColor = false;
        hallOfFameLabel.BackColor = Color.Transparent;
        hallOfFameLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        hallOfFameLabel.ForeColor = Color.White;
        hallOfFameLabel.Location = new System.Drawing.Point(12, 0xb3);
        hallOfFameLabel.Name = StringTable.Get(805532509);
        hallOfFameLabel.Size = new System.Drawing.Size(0x9f, 0x11);
        hallOfFameLabel.TabIndex = 0x34;
        hallOfFameLabel.Text = StringTable.Get(805532494);
        hallOfFameLabel.TextAlign = ContentAlignment.MiddleLeft;
        contractYearsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        contractYearsComboBox.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        contractYearsComboBox.FormattingEnabled = true;
        contractYearsComboBox.Items.AddRange(new object[] { StringTable.Get(805509544), StringTable.Get(805509533), StringTable.Get(805514549), StringTable.Get(805514541), StringTable.Get(805513464), StringTable.Get(805513456), StringTable.Get(805513448) });
        contractYearsComboBox.Location = new System.Drawing.Point(0x242, 0xaf);
        contractYearsComboBox.Name = StringTable.Get(805532331);
        contractYearsComboBox.Size = new System.Drawing.Size(0x30, 0x15);
        contractYearsComboBox.TabIndex = 0x18;
        contractYearsLabel.BackColor = Color.Transparent;
        contractYearsLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        contractYearsLabel.ForeColor = Color.White;
        contractYearsLabel.Location = new System.Drawing.Point(440, 0xb1);
        contractYearsLabel.Name = StringTable.Get(805515640);
        contractYearsLabel.Size = new System.Drawing.Size(0x3a, 20);
        contractYearsLabel.TabIndex = 50;
        contractYearsLabel.Text = StringTable.Get(805532304);
        contractYearsLabel.TextAlign = ContentAlignment.MiddleLeft;
        salaryLabel.BackColor = Color.Transparent;
        salaryLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        salaryLabel.ForeColor = Color.White;
        salaryLabel.Location = new System.Drawing.Point(440, 0x91);
        salaryLabel.Name = StringTable.Get(805509672);
        salaryLabel.Size = new System.Drawing.Size(0x4c, 20);
        salaryLabel.TabIndex = 0x30;
        salaryLabel.Text = StringTable.Get(805532303);
        salaryLabel.TextAlign = ContentAlignment.MiddleLeft;
        salaryTextBox.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        salaryTextBox.Location = new System.Drawing.Point(0x242, 0x8f);
        salaryTextBox.MaxLength = 15;
        salaryTextBox.Name = StringTable.Get(805515392);
        salaryTextBox.Size = new System.Drawing.Size(140, 0x15);
        salaryTextBox.TabIndex = 0x17;
        handsUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        handsUpDown.Location = new System.Drawing.Point(0x136, 282);
        handsUpDown.Name = StringTable.Get(805532413);
        handsUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        handsUpDown.TabIndex = 0x12;
        handsLabel.BackColor = Color.Transparent;
        handsLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        handsLabel.ForeColor = Color.White;
        handsLabel.Location = new System.Drawing.Point(0xc3, 283);
        handsLabel.Name = StringTable.Get(805515585);
        handsLabel.Size = new System.Drawing.Size(0x68, 20);
        handsLabel.TabIndex = 0x27;
        handsLabel.Text = StringTable.Get(805532394);
        handsLabel.TextAlign = ContentAlignment.MiddleLeft;
        passBlockingUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        passBlockingUpDown.Location = new System.Drawing.Point(0x136, 0x164);
        passBlockingUpDown.Name = StringTable.Get(805532377);
        passBlockingUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        passBlockingUpDown.TabIndex = 20;
        passBlockingLabel.BackColor = Color.Transparent;
        passBlockingLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        passBlockingLabel.ForeColor = Color.White;
        passBlockingLabel.Location = new System.Drawing.Point(0xc3, 0x165);
        passBlockingLabel.Name = StringTable.Get(805515472);
        passBlockingLabel.Size = new System.Drawing.Size(0x68, 20);
        passBlockingLabel.TabIndex = 0x29;
        passBlockingLabel.Text = StringTable.Get(805532367);
        passBlockingLabel.TextAlign = ContentAlignment.MiddleLeft;
        positionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        positionComboBox.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        positionComboBox.FormattingEnabled = true;
        positionComboBox.Location = new System.Drawing.Point(0x242, 7);
        positionComboBox.Name = StringTable.Get(805503098);
        positionComboBox.Size = new System.Drawing.Size(0x3a, 0x15);
        positionComboBox.TabIndex = 3;
        positionLabel.BackColor = Color.Transparent;
        positionLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        positionLabel.ForeColor = Color.White;
        positionLabel.Location = new System.Drawing.Point(440, 9);
        positionLabel.Name = StringTable.Get(805515504);
        positionLabel.Size = new System.Drawing.Size(0x84, 20);
        positionLabel.TabIndex = 0x1b;
        positionLabel.Text = StringTable.Get(805511944);
        positionLabel.TextAlign = ContentAlignment.MiddleLeft;
        collegeComboBox.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        collegeComboBox.FormattingEnabled = true;
        collegeComboBox.Location = new System.Drawing.Point(150, 0x4b);
        collegeComboBox.Name = StringTable.Get(805532210);
        collegeComboBox.Size = new System.Drawing.Size(0xd6, 0x15);
        collegeComboBox.Sorted = true;
        collegeComboBox.TabIndex = 2;
        collegeLabel.BackColor = Color.Transparent;
        collegeLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        collegeLabel.ForeColor = Color.White;
        collegeLabel.Location = new System.Drawing.Point(12, 0x4d);
        collegeLabel.Name = StringTable.Get(805518824);
        collegeLabel.Size = new System.Drawing.Size(0x84, 20);
        collegeLabel.TabIndex = 0x1a;
        collegeLabel.Text = StringTable.Get(805512327);
        collegeLabel.TextAlign = ContentAlignment.MiddleLeft;
        weightLabel.BackColor = Color.Transparent;
        weightLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        weightLabel.ForeColor = Color.White;
        weightLabel.Location = new System.Drawing.Point(440, 0x6f);
        weightLabel.Name = StringTable.Get(805513880);
        weightLabel.Size = new System.Drawing.Size(0x76, 20);
        weightLabel.TabIndex = 0x25;
        weightLabel.Text = StringTable.Get(805532197);
        weightLabel.TextAlign = ContentAlignment.MiddleLeft;
        experienceUpDown.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        experienceUpDown.Location = new System.Drawing.Point(150, 0x8f);
        int[] experienceMaximumBits = new int[4];
        experienceMaximumBits[0] = 50;
        experienceUpDown.Maximum = new decimal(experienceMaximumBits);
        experienceUpDown.Name = StringTable.Get(805532169);
        experienceUpDown.Size = new System.Drawing.Size(0x3a, 0x15);
        experienceUpDown.TabIndex = 15;
        ageUpDown.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        ageUpDown.Location = new System.Drawing.Point(0x242, 0x4b);
        int[] ageMaximumBits = new int[4];
        ageMaximumBits[0] = 60;
        ageUpDown.Maximum = new decimal(ageMaximumBits);
        int[] ageMinimumBits = new int[4];
        ageMinimumBits[0] = 16;
        ageUpDown.Minimum = new decimal(ageMinimumBits);
        ageUpDown.Name = StringTable.Get(805532285);
        ageUpDown.Size = new System.Drawing.Size(0x3a, 0x15);
        ageUpDown.TabIndex = 5;
        int[] ageValueBits = new int[4];
        ageValueBits[0] = 16;
        ageUpDown.Value = new decimal(ageValueBits);
        ageLabel.BackColor = Color.Transparent;
        ageLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        ageLabel.ForeColor = Color.White;
        ageLabel.Location = new System.Drawing.Point(440, 0x4d);
        ageLabel.Name = StringTable.Get(805516501);
        ageLabel.Size = new System.Drawing.Size(0x76, 20);
        ageLabel.TabIndex = 0x1c;
        ageLabel.Text = StringTable.Get(805512348);
        ageLabel.TextAlign = ContentAlignment.MiddleLeft;
        experienceLabel.BackColor = Color.Transparent;
        experienceLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        experienceLabel.ForeColor = Color.White;
        experienceLabel.Location = new System.Drawing.Point(12, 0x91);
        experienceLabel.Name = StringTable.Get(805516531);
        experienceLabel.Size = new System.Drawing.Size(0x76, 20);
        experienceLabel.TabIndex = 0x24;
        experienceLabel.Text = StringTable.Get(805532264);
        experienceLabel.TextAlign = ContentAlignment.MiddleLeft;
        weightUpDown.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        int[] weightIncrementBits = new int[4];
        weightIncrementBits[0] = 5;
        weightUpDown.Increment = new decimal(weightIncrementBits);
        weightUpDown.Location = new System.Drawing.Point(0x242, 0x6d);
        int[] weightMaximumBits = new int[4];
        weightMaximumBits[0] = 400;
        weightUpDown.Maximum = new decimal(weightMaximumBits);
        int[] weightMinimumBits = new int[4];
        weightMinimumBits[0] = 150;
        weightUpDown.Minimum = new decimal(weightMinimumBits);
        weightUpDown.Name = StringTable.Get(805532250);
        weightUpDown.Size = new System.Drawing.Size(0x3a, 0x15);
        weightUpDown.TabIndex = 0x10;
        int[] weightValueBits = new int[4];
        weightValueBits[0] = 150;
        weightUpDown.Value = new decimal(weightValueBits);
        inchesUpDown.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        inchesUpDown.Location = new System.Drawing.Point(0xd8, 0x6d);
        int[] inchesMaximumBits = new int[4];
        inchesMaximumBits[0] = 11;
        inchesUpDown.Maximum = new decimal(inchesMaximumBits);
        inchesUpDown.Name = StringTable.Get(805532234);
        inchesUpDown.Size = new System.Drawing.Size(0x3a, 0x15);
        inchesUpDown.TabIndex = 7;
        feetUpDown.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        feetUpDown.Location = new System.Drawing.Point(150, 0x6d);
        int[] feetMaximumBits = new int[4];
        feetMaximumBits[0] = 7;
        feetUpDown.Maximum = new decimal(feetMaximumBits);
        int[] feetMinimumBits = new int[4];
        feetMinimumBits[0] = 4;
        feetUpDown.Minimum = new decimal(feetMinimumBits);
        feetUpDown.Name = StringTable.Get(805535152);
        feetUpDown.Size = new System.Drawing.Size(0x3a, 0x15);
        feetUpDown.TabIndex = 6;
        int[] feetValueBits = new int[4];
        feetValueBits[0] = 5;
        feetUpDown.Value = new decimal(feetValueBits);
        heightLabel.BackColor = Color.Transparent;
        heightLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        heightLabel.ForeColor = Color.White;
        heightLabel.Location = new System.Drawing.Point(12, 0x6f);
        heightLabel.Name = StringTable.Get(805509813);
        heightLabel.Size = new System.Drawing.Size(0x42, 20);
        heightLabel.TabIndex = 0x1d;
        heightLabel.Text = StringTable.Get(805535140);
        heightLabel.TextAlign = ContentAlignment.MiddleLeft;
        kickAccuracyUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        kickAccuracyUpDown.Location = new System.Drawing.Point(0x136, 430);
        kickAccuracyUpDown.Name = StringTable.Get(805535122);
        kickAccuracyUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        kickAccuracyUpDown.TabIndex = 0x16;
        kickDistanceUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        kickDistanceUpDown.Location = new System.Drawing.Point(0x136, 393);
        kickDistanceUpDown.Name = StringTable.Get(805535224);
        kickDistanceUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        kickDistanceUpDown.TabIndex = 0x15;
        enduranceUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        enduranceUpDown.Location = new System.Drawing.Point(0x8a, 0x1d3);
        enduranceUpDown.Name = StringTable.Get(805535214);
        enduranceUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        enduranceUpDown.TabIndex = 14;
        runBlockingUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        runBlockingUpDown.Location = new System.Drawing.Point(0x136, 319);
        runBlockingUpDown.Name = StringTable.Get(805535187);
        runBlockingUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        runBlockingUpDown.TabIndex = 0x13;
        speedUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        speedUpDown.Location = new System.Drawing.Point(0x136, 0xf5);
        speedUpDown.Name = StringTable.Get(805535174);
        speedUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        speedUpDown.TabIndex = 0x11;
        tacklingUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        tacklingUpDown.Location = new System.Drawing.Point(0x8a, 430);
        tacklingUpDown.Name = StringTable.Get(805535031);
        tacklingUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        tacklingUpDown.TabIndex = 13;
        accuracyUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        accuracyUpDown.Location = new System.Drawing.Point(0x8a, 393);
        accuracyUpDown.Name = StringTable.Get(805535001);
        accuracyUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        accuracyUpDown.TabIndex = 12;
        intelligenceUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        intelligenceUpDown.Location = new System.Drawing.Point(0x8a, 0x164);
        intelligenceUpDown.Name = StringTable.Get(805534987);
        intelligenceUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        intelligenceUpDown.TabIndex = 11;
        armUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        armUpDown.Location = new System.Drawing.Point(0x8a, 319);
        armUpDown.Name = StringTable.Get(805535089);
        armUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        armUpDown.TabIndex = 10;
        agilityUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        agilityUpDown.Location = new System.Drawing.Point(0x8a, 282);
        agilityUpDown.Name = StringTable.Get(805535084);
        agilityUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        agilityUpDown.TabIndex = 9;
        strengthUpDown.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
        strengthUpDown.Location = new System.Drawing.Point(0x8a, 0xf5);
        strengthUpDown.Name = StringTable.Get(805535071);
        strengthUpDown.Size = new System.Drawing.Size(0x2d, 0x13);
        strengthUpDown.TabIndex = 8;
        okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        okButton.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        okButton.Location = new System.Drawing.Point(686, 0x1fd);
        okButton.Name = StringTable.Get(805506733);
        okButton.Size = new System.Drawing.Size(0x41, 0x17);
        okButton.TabIndex = 0x1a;
        okButton.Text = StringTable.Get(805506715);
        okButton.UseVisualStyleBackColor = false;
        okButton.Click += OkButton_Click;
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        cancelButton.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        cancelButton.Location = new System.Drawing.Point(0x266, 0x1fd);
        cancelButton.Name = StringTable.Get(805535041);
        cancelButton.Size = new System.Drawing.Size(0x41, 0x17);
        cancelButton.TabIndex = 0x1b;
        cancelButton.Text = StringTable.Get(805510403);
        cancelButton.UseVisualStyleBackColor = false;
        cancelButton.Click += CancelButton_Click;
        kickAccuracyLabel.BackColor = Color.Transparent;
        kickAccuracyLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        kickAccuracyLabel.ForeColor = Color.White;
        kickAccuracyLabel.Location = new System.Drawing.Point(0xc3, 431);
        kickAccuracyLabel.Name = StringTable.Get(805509790);
        kickAccuracyLabel.Size = new System.Drawing.Size(0x68, 20);
        kickAccuracyLabel.TabIndex = 43;
        kickAccuracyLabel.Text = StringTable.Get(805534897);
        kickAccuracyLabel.TextAlign = ContentAlignment.MiddleLeft;
        kickDistanceLabel.BackColor = Color.Transparent;
        kickDistanceLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        kickDistanceLabel.ForeColor = Color.White;
        kickDistanceLabel.Location = new System.Drawing.Point(0xc3, 394);
        kickDistanceLabel.Name = StringTable.Get(805509773);
        kickDistanceLabel.Size = new System.Drawing.Size(0x68, 20);
        kickDistanceLabel.TabIndex = 42;
        kickDistanceLabel.Text = StringTable.Get(805534884);
        kickDistanceLabel.TextAlign = ContentAlignment.MiddleLeft;
        enduranceLabel.BackColor = Color.Transparent;
        enduranceLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        enduranceLabel.ForeColor = Color.White;
        enduranceLabel.Location = new System.Drawing.Point(0x15, 0x1d4);
        enduranceLabel.Name = StringTable.Get(805509880);
        enduranceLabel.Size = new System.Drawing.Size(0x6a, 20);
        enduranceLabel.TabIndex = 0x2c;
        enduranceLabel.Text = StringTable.Get(805534859);
        enduranceLabel.TextAlign = ContentAlignment.MiddleLeft;
        tacklingLabel.BackColor = Color.Transparent;
        tacklingLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        tacklingLabel.ForeColor = Color.White;
        tacklingLabel.Location = new System.Drawing.Point(0x15, 0x1af);
        tacklingLabel.Name = StringTable.Get(805508761);
        tacklingLabel.Size = new System.Drawing.Size(0x6a, 20);
        tacklingLabel.TabIndex = 0x23;
        tacklingLabel.Text = StringTable.Get(805534970);
        tacklingLabel.TextAlign = ContentAlignment.MiddleLeft;
        runBlockingLabel.BackColor = Color.Transparent;
        runBlockingLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        runBlockingLabel.ForeColor = Color.White;
        runBlockingLabel.Location = new System.Drawing.Point(0xc3, 320);
        runBlockingLabel.Name = StringTable.Get(805509879);
        runBlockingLabel.Size = new System.Drawing.Size(0x68, 20);
        runBlockingLabel.TabIndex = 40;
        runBlockingLabel.Text = StringTable.Get(805534954);
        runBlockingLabel.TextAlign = ContentAlignment.MiddleLeft;
        armLabel.BackColor = Color.Transparent;
        armLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        armLabel.ForeColor = Color.White;
        armLabel.Location = new System.Drawing.Point(0x15, 320);
        armLabel.Name = StringTable.Get(805509858);
        armLabel.Size = new System.Drawing.Size(0x6a, 20);
        armLabel.TabIndex = 0x20;
        armLabel.Text = StringTable.Get(805534942);
        armLabel.TextAlign = ContentAlignment.MiddleLeft;
        strengthLabel.BackColor = Color.Transparent;
        strengthLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        strengthLabel.ForeColor = Color.White;
        strengthLabel.Location = new System.Drawing.Point(0x15, 246);
        strengthLabel.Name = StringTable.Get(805509841);
        strengthLabel.Size = new System.Drawing.Size(0x6a, 20);
        strengthLabel.TabIndex = 30;
        strengthLabel.Text = StringTable.Get(805534923);
        strengthLabel.TextAlign = ContentAlignment.MiddleLeft;
        agilityLabel.BackColor = Color.Transparent;
        agilityLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        agilityLabel.ForeColor = Color.White;
        agilityLabel.Location = new System.Drawing.Point(0x15, 283);
        agilityLabel.Name = StringTable.Get(805509836);
        agilityLabel.Size = new System.Drawing.Size(0x6a, 20);
        agilityLabel.TabIndex = 0x1f;
        agilityLabel.Text = StringTable.Get(805534779);
        agilityLabel.TextAlign = ContentAlignment.MiddleLeft;
        speedLabel.BackColor = Color.Transparent;
        speedLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        speedLabel.ForeColor = Color.White;
        speedLabel.Location = new System.Drawing.Point(0xc3, 246);
        speedLabel.Name = StringTable.Get(805509690);
        speedLabel.Size = new System.Drawing.Size(0x68, 20);
        speedLabel.TabIndex = 0x26;
        speedLabel.Text = StringTable.Get(805534760);
        speedLabel.TextAlign = ContentAlignment.MiddleLeft;
        intelligenceLabel.BackColor = Color.Transparent;
        intelligenceLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        intelligenceLabel.ForeColor = Color.White;
        intelligenceLabel.Location = new System.Drawing.Point(0x15, 357);
        intelligenceLabel.Name = StringTable.Get(805509961);
        intelligenceLabel.Size = new System.Drawing.Size(0x6a, 20);
        intelligenceLabel.TabIndex = 0x21;
        intelligenceLabel.Text = StringTable.Get(805534759);
        intelligenceLabel.TextAlign = ContentAlignment.MiddleLeft;
        accuracyLabel.BackColor = Color.Transparent;
        accuracyLabel.Font = new System.Drawing.Font(StringTable.Get(805513180), 7.2f, FontStyle.Regular, GraphicsUnit.Point, 0);
        accuracyLabel.ForeColor = Color.White;
        accuracyLabel.Location = new System.Drawing.Point(0x15, 394);
        accuracyLabel.Name = StringTable.Get(805518621);
        accuracyLabel.Size = new System.Drawing.Size(0x6a, 20);
        accuracyLabel.TabIndex = 0x22;
        accuracyLabel.Text = StringTable.Get(805534731);
        accuracyLabel.TextAlign = ContentAlignment.MiddleLeft;
        lastNameLabel.BackColor = Color.Transparent;
        lastNameLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        lastNameLabel.ForeColor = Color.White;
        lastNameLabel.Location = new System.Drawing.Point(12, 0x2b);
        lastNameLabel.Name = StringTable.Get(805509795);
        lastNameLabel.Size = new System.Drawing.Size(0x84, 20);
        lastNameLabel.TabIndex = 0x19;
        lastNameLabel.Text = StringTable.Get(805534843);
        lastNameLabel.TextAlign = ContentAlignment.MiddleLeft;
        firstNameLabel.BackColor = Color.Transparent;
        firstNameLabel.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        firstNameLabel.ForeColor = Color.White;
        firstNameLabel.Location = new System.Drawing.Point(12, 9);
        firstNameLabel.Name = StringTable.Get(805503004);
        firstNameLabel.Size = new System.Drawing.Size(0x84, 20);
        firstNameLabel.TabIndex = 0x18;
        firstNameLabel.Text = StringTable.Get(805534826);
        firstNameLabel.TextAlign = ContentAlignment.MiddleLeft;
        firstNameTextBox.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        firstNameTextBox.Location = new System.Drawing.Point(150, 7);
        firstNameTextBox.Name = StringTable.Get(805534812);
        firstNameTextBox.Size = new System.Drawing.Size(0xd6, 0x15);
        firstNameTextBox.TabIndex = 0;
        lastNameTextBox.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        lastNameTextBox.Location = new System.Drawing.Point(150, 0x29);
        lastNameTextBox.Name = StringTable.Get(805534785);
        lastNameTextBox.Size = new System.Drawing.Size(0xd6, 0x15);
        lastNameTextBox.TabIndex = 1;
        this.AcceptButton = this.okButton;
        base.AutoScaleDimensions = new SizeF(7f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        base.ClientSize = new System.Drawing.Size(0x2fe, 0x222);
        base.Controls.Add(this.toolStripContainer);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font(StringTable.Get(805504744), 8.25f);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(805535667);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(805535650);
        base.Load += PlayerEditDialog_Load;
        this.toolStripContainer.ContentPanel.ResumeLayout(false);
        this.toolStripContainer.ContentPanel.PerformLayout();
        this.toolStripContainer.ResumeLayout(false);
        this.toolStripContainer.PerformLayout();
        this.marketSizeUpDown.EndInit();
        this.closeToHomeUpDown.EndInit();
        this.playingTimeUpDown.EndInit();
        this.winningUpDown.EndInit();
        this.loyaltyUpDown.EndInit();
        this.securityUpDown.EndInit();
        this.moneyUpDown.EndInit();
        this.moraleUpDown.EndInit();
        this.socialDispositionUpDown.EndInit();
        this.sportsmanshipUpDown.EndInit();
        this.teamPlayerUpDown.EndInit();
        this.competitivenessUpDown.EndInit();
        this.workEthicUpDown.EndInit();
        this.leadershipUpDown.EndInit();
        this.numberUpDown.EndInit();
        this.handsUpDown.EndInit();
        this.passBlockingUpDown.EndInit();
        this.experienceUpDown.EndInit();
        this.ageUpDown.EndInit();
        this.weightUpDown.EndInit();
        this.inchesUpDown.EndInit();
        this.feetUpDown.EndInit();
        this.kickAccuracyUpDown.EndInit();
        this.kickDistanceUpDown.EndInit();
        this.enduranceUpDown.EndInit();
        this.runBlockingUpDown.EndInit();
        this.speedUpDown.EndInit();
        this.tacklingUpDown.EndInit();
        this.accuracyUpDown.EndInit();
        this.intelligenceUpDown.EndInit();
        this.armUpDown.EndInit();
        this.agilityUpDown.EndInit();
        this.strengthUpDown.EndInit();
        base.ResumeLayout(false);
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams createParams = base.CreateParams;
            // ORs one extra extended style bit into the base parameters, so styles set by the base
            // class are kept rather than replaced.
            createParams.ExStyle |= 0x2000000;
            return createParams;
        }
    }

    /// <summary>
    /// Runs for both the button and the Enter key, because AcceptButton is this button. okButton
    /// has no DialogResult of its own, so the dialog closes only when every check below passes.
    /// </summary>
    private void OkButton_Click(object sender, EventArgs e)
    {
        // Only empty text is rejected; a name made of spaces passes the Length check.
        if ((this.firstNameTextBox.Text.Length == 0) || (this.lastNameTextBox.Text.Length == 0))
        {
            MessageBox.Show(StringTable.Get(805535636));
        }
        else if (this.positionComboBox.SelectedItem == null)
        {
            // SelectedItem is null when LoadPlayer found no exact match for the player's position,
            // so the user must pick one.
            MessageBox.Show(StringTable.Get(805535724));
        }
        else
        {
            // Position is written before the other checks, so the salary bounds are those of the
            // new position; a salary or contract check that fails puts the old position back.
            PFS.Enums.Position previousPosition = this.player.Position;
            try
            {
                // Enum.Parse throws before the assignment happens, so on failure the player's
                // position is still the old one and needs no restore.
                this.player.Position = (PFS.Enums.Position) Enum.Parse(typeof(PFS.Enums.Position), this.positionComboBox.SelectedItem.ToString());
            }
            catch
            {
                MessageBox.Show(StringTable.Get(805535724));
                return;
            }
            // Salary and contract are validated and written only when the salary engine is on and
            // the player has a nonzero TeamID; otherwise both keep their current values, matching
            // the disabled controls.
            if (SessionState.CurrentLeague.GetUseSalaryEngine() && (this.player.TeamID != 0))
            {
                double salary;
                // Text that does not parse as a double, including an empty box, is rejected before
                // any salary field changes.
                if (!double.TryParse(this.salaryTextBox.Text, out salary))
                {
                    MessageBox.Show(StringTable.Get(805535694));
                    this.player.Position = previousPosition;
                    return;
                }
                // Both bounds are inclusive, and the minimum is computed for the player with the
                // new position already set. A salary equal to the minimum or to GetMaxSalary is
                // accepted.
                if ((salary > SessionState.CurrentLeague.GetMaxSalary()) || (salary < SessionState.CurrentLeague.GetMinSalaryForPlayer(this.player)))
                {
                    MessageBox.Show(string.Format(StringTable.Get(805535514), GameDataUtilities.FormatNumber(SessionState.CurrentLeague.GetMinSalaryForPlayer(this.player)), GameDataUtilities.FormatNumber(SessionState.CurrentLeague.GetMaxSalary())));
                    this.player.Position = previousPosition;
                    return;
                }
                // LoadPlayer leaves the contract list unselected when the player's ContractYears
                // string is not among its items, so that case stops here.
                if (this.contractYearsComboBox.SelectedItem == null)
                {
                    MessageBox.Show(StringTable.Get(805535604));
                    this.player.Position = previousPosition;
                    return;
                }
                this.player.Salary = salary;
                // The selected item's string is converted directly, so every item in the list must
                // be an integer string.
                this.player.ContractYears = Convert.ToInt32(this.contractYearsComboBox.SelectedItem.ToString());
            }
            if (this.runningQbCheckBox.Checked)
            {
                // Only the RunningQB bit is set or cleared; every other flag in PlayerFlags is
                // kept.
                this.player.PlayerFlags |= PFS.Enums.PlayerFlags.RunningQB;
            }
            else
            {
                this.player.PlayerFlags &= ~PFS.Enums.PlayerFlags.RunningQB;
            }
            this.player.FirstName = this.firstNameTextBox.Text;
            this.player.LastName = this.lastNameTextBox.Text;
            // The casts truncate, but with the default Increment and whole-number bounds the
            // values are already integers.
            this.player.Attributes.Accuracy = (int) this.accuracyUpDown.Value;
            this.player.Attributes.Agility = (int) this.agilityUpDown.Value;
            this.player.Attributes.Arm = (int) this.armUpDown.Value;
            this.player.Attributes.RunBlocking = (int) this.runBlockingUpDown.Value;
            this.player.Attributes.PassBlocking = (int) this.passBlockingUpDown.Value;
            this.player.Attributes.Endurance = (int) this.enduranceUpDown.Value;
            this.player.Attributes.Intelligence = (int) this.intelligenceUpDown.Value;
            this.player.Attributes.KickAccuracy = (int) this.kickAccuracyUpDown.Value;
            this.player.Attributes.KickDistance = (int) this.kickDistanceUpDown.Value;
            this.player.Attributes.Speed = (int) this.speedUpDown.Value;
            this.player.Attributes.Strength = (int) this.strengthUpDown.Value;
            this.player.Attributes.Tackling = (int) this.tacklingUpDown.Value;
            this.player.Attributes.Hands = (int) this.handsUpDown.Value;
            // A missing personality is created before the values are copied, because the block
            // below dereferences Personality.
            if (SessionState.CurrentLeague.GetPersonalitiesEnabled() && (this.player.Personality == null))
            {
                this.player.SetPersonality();
            }
            if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
            {
                this.player.Personality.Leadership = (int) this.leadershipUpDown.Value;
                this.player.Personality.WorkEthic = (int) this.workEthicUpDown.Value;
                this.player.Personality.Competitiveness = (int) this.competitivenessUpDown.Value;
                this.player.Personality.TeamPlayer = (int) this.teamPlayerUpDown.Value;
                this.player.Personality.Sportsmanship = (int) this.sportsmanshipUpDown.Value;
                this.player.Personality.SocialDisposition = (int) this.socialDispositionUpDown.Value;
                this.player.Personality.Money = (int) this.moneyUpDown.Value;
                this.player.Personality.Security = (int) this.securityUpDown.Value;
                this.player.Personality.Loyalty = (int) this.loyaltyUpDown.Value;
                this.player.Personality.Winning = (int) this.winningUpDown.Value;
                this.player.Personality.PlayingTime = (int) this.playingTimeUpDown.Value;
                this.player.Personality.CloseToHome = (int) this.closeToHomeUpDown.Value;
                this.player.Personality.MarketSize = (int) this.marketSizeUpDown.Value;
                this.player.Personality.Morale = (int) this.moraleUpDown.Value;
            }
            // Height is stored in inches. For example, 6 feet and 2 inches gives 6 × 12 + 2 = 74.
            this.player.Height = ((int) (this.feetUpDown.Value * 12M)) + ((int) this.inchesUpDown.Value);
            this.player.Weight = (int) this.weightUpDown.Value;
            this.player.Age = (int) this.ageUpDown.Value;
            this.player.Experience = (int) this.experienceUpDown.Value;
            this.player.Number = (int) this.numberUpDown.Value;
            // Text is used rather than SelectedItem, so a college typed freely into the editable
            // combo is saved as typed.
            this.player.College = this.collegeComboBox.Text;
            // The check box is visible only for players found in the retired list, so Hall of Fame
            // status changes only for them.
            if (this.hallOfFameCheckBox.Visible)
            {
                this.player.HallOfFameMember = this.hallOfFameCheckBox.Checked;
                // A history message with the current season is added on every successful OK while
                // the box is checked, whether or not the player was already a member.
                if (this.player.HallOfFameMember)
                {
                    PFS.Message message = new PFS.Message {
                        Type = PFS.Enums.MessageType.PlayerHistory,
                        Text = string.Format(StringTable.Get(805535558), SessionState.CurrentLeague.GetCurrentSeason())
                    };
                    this.player.Messages.Add(message);
                }
            }
            // Replaces the rank tables with new empty dictionaries and nulls the static
            // EvaluationPosition, so later readers start from empty state after this edit.
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();
            PFS.Player.EvaluationPosition = null;
            SessionState.IsLoadComplete = true;
            // DialogResult is set before Close, so the caller sees OK; every failed check above
            // returns without setting it.
            base.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

    /// <summary>
    /// The button's own DialogResult is Cancel. Edits held only in the controls are dropped, but
    /// changes already written by Heal or Injure remain.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void PlayerEditDialog_Load(object sender, EventArgs e)
    {
        // Loading runs on the Load event so the controls and handles exist before values are set.
        this.LoadPlayer();
    }

    /// <summary>
    /// Rebuilds every control from the player. When Heal or Injure calls it again, any unsaved
    /// edits in the controls are overwritten by the player's stored values.
    /// </summary>
    private void LoadPlayer()
    {
        this.injureButton.Visible = false;
        // The injury label appears only for a positive severity; the text is the status, a table
        // separator and the description.
        if (this.player.InjurySeverity > 0)
        {
            this.injuryLabel.Visible = true;
            this.injuryLabel.Text = this.player.InjuryStatus + StringTable.Get(805524210) + this.player.InjuryDesc;
        }
        else
        {
            this.injuryLabel.Visible = false;
        }
        // For a rookie, the experience control is zeroed and locked here, then set from
        // player.Experience further down.
        if (this.isRookie)
        {
            this.experienceUpDown.Value = 0M;
            this.experienceUpDown.Enabled = false;
        }
        this.firstNameTextBox.Text = this.player.FirstName;
        this.lastNameTextBox.Text = this.player.LastName;
        this.runningQbCheckBox.Checked = (this.player.PlayerFlags & PFS.Enums.PlayerFlags.RunningQB) == PFS.Enums.PlayerFlags.RunningQB;
        // Each assignment has its own try because NumericUpDown.Value throws outside
        // Minimum..Maximum. With a rating of 105 against the default maximum of 100, that control
        // keeps its prior value, loading continues, and OK later writes the control's value back.
        try
        {
            this.accuracyUpDown.Value = this.player.Attributes.Accuracy;
        }
        catch
        {
        }
        try
        {
            this.agilityUpDown.Value = this.player.Attributes.Agility;
        }
        catch
        {
        }
        try
        {
            this.armUpDown.Value = this.player.Attributes.Arm;
        }
        catch
        {
        }
        try
        {
            this.passBlockingUpDown.Value = this.player.Attributes.PassBlocking;
        }
        catch
        {
        }
        try
        {
            this.runBlockingUpDown.Value = this.player.Attributes.RunBlocking;
        }
        catch
        {
        }
        try
        {
            this.enduranceUpDown.Value = this.player.Attributes.Endurance;
        }
        catch
        {
        }
        try
        {
            this.handsUpDown.Value = this.player.Attributes.Hands;
        }
        catch
        {
        }
        try
        {
            this.intelligenceUpDown.Value = this.player.Attributes.Intelligence;
        }
        catch
        {
        }
        try
        {
            this.kickAccuracyUpDown.Value = this.player.Attributes.KickAccuracy;
        }
        catch
        {
        }
        try
        {
            this.kickDistanceUpDown.Value = this.player.Attributes.KickDistance;
        }
        catch
        {
        }
        try
        {
            this.speedUpDown.Value = this.player.Attributes.Speed;
        }
        catch
        {
        }
        try
        {
            this.strengthUpDown.Value = this.player.Attributes.Strength;
        }
        catch
        {
        }
        try
        {
            this.tacklingUpDown.Value = this.player.Attributes.Tackling;
        }
        catch
        {
        }
        // Unlike the attributes, these assignments are unguarded, so a personality value outside
        // its control's range throws here. A player without a personality gets one, as on his page.
        if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
        {
            // This creates and stores a personality on the player even if the dialog is then
            // cancelled.
            if (this.player.Personality == null)
                this.player.SetPersonality();
            this.leadershipUpDown.Value = this.player.Personality.Leadership;
            this.workEthicUpDown.Value = this.player.Personality.WorkEthic;
            this.competitivenessUpDown.Value = this.player.Personality.Competitiveness;
            this.teamPlayerUpDown.Value = this.player.Personality.TeamPlayer;
            this.sportsmanshipUpDown.Value = this.player.Personality.Sportsmanship;
            this.socialDispositionUpDown.Value = this.player.Personality.SocialDisposition;
            this.moneyUpDown.Value = this.player.Personality.Money;
            this.securityUpDown.Value = this.player.Personality.Security;
            this.loyaltyUpDown.Value = this.player.Personality.Loyalty;
            this.winningUpDown.Value = this.player.Personality.Winning;
            this.playingTimeUpDown.Value = this.player.Personality.PlayingTime;
            this.closeToHomeUpDown.Value = this.player.Personality.CloseToHome;
            this.marketSizeUpDown.Value = this.player.Personality.MarketSize;
            this.moraleUpDown.Value = this.player.Personality.Morale;
        }
        else
        {
            // With personalities off, these controls stay disabled, and OK skips writing their
            // values.
            this.leadershipUpDown.Enabled = false;
            this.workEthicUpDown.Enabled = false;
            this.competitivenessUpDown.Enabled = false;
            this.teamPlayerUpDown.Enabled = false;
            this.sportsmanshipUpDown.Enabled = false;
            this.socialDispositionUpDown.Enabled = false;
            this.moneyUpDown.Enabled = false;
            this.securityUpDown.Enabled = false;
            this.loyaltyUpDown.Enabled = false;
            this.winningUpDown.Enabled = false;
            this.playingTimeUpDown.Enabled = false;
            this.closeToHomeUpDown.Enabled = false;
            this.marketSizeUpDown.Enabled = false;
            this.moraleUpDown.Enabled = false;
        }
        try
        {
            // 74 inches gives 74 / 12.0 = 6.17, which truncates to 6 feet, and 74 % 12 gives 2
            // inches. At 96 inches or more the foot count exceeds 7, so the feet control keeps its
            // default of 5.
            this.feetUpDown.Value = (int) (((double) this.player.Height) / 12.0);
        }
        catch
        {
        }
        try
        {
            this.inchesUpDown.Value = this.player.Height % 12;
        }
        catch
        {
        }
        try
        {
            this.weightUpDown.Value = this.player.Weight;
        }
        catch
        {
        }
        try
        {
            this.ageUpDown.Value = this.player.Age;
        }
        catch
        {
        }
        try
        {
            this.experienceUpDown.Value = this.player.Experience;
        }
        catch
        {
        }
        try
        {
            this.numberUpDown.Value = this.player.Number;
        }
        catch
        {
        }
        // The school list is filled on first use and reused by later dialogs.
        if (SessionState.SchoolNames.Count == 0)
        {
            GameDataUtilities.LoadTeamNameList();
        }
        this.collegeComboBox.Items.Clear();
        this.collegeComboBox.Items.AddRange(SessionState.SchoolNames.ToArray());
        // The combo is editable rather than a fixed list, so a college that is not among the
        // loaded names is still shown as plain text with no selection.
        if (this.collegeComboBox.FindStringExact(this.player.College) == -1)
        {
            this.collegeComboBox.SelectedItem = null;
            this.collegeComboBox.Text = this.player.College;
        }
        else
        {
            this.collegeComboBox.SelectedIndex = this.collegeComboBox.FindStringExact(this.player.College);
        }
        // The items are the Position enum names, which is what lets OK parse SelectedItem back
        // with Enum.Parse.
        this.positionComboBox.DataSource = Enum.GetNames(typeof(PFS.Enums.Position));
        this.positionComboBox.SelectedIndex = this.positionComboBox.FindStringExact(this.player.Position.ToString());
        if (SessionState.CurrentLeague.GetUseSalaryEngine())
        {
            try
            {
                // FindStringExact returns −1 when there is no match, which clears the selection
                // instead of throwing; OK then rejects the missing contract.
                this.contractYearsComboBox.SelectedIndex = this.contractYearsComboBox.FindStringExact(this.player.ContractYears.ToString());
            }
            catch
            {
            }
            try
            {
                // Every occurrence of one table string is removed from SalaryDisplay before the
                // text is shown in the box.
                this.salaryTextBox.Text = this.player.SalaryDisplay.Replace(StringTable.Get(805535376), string.Empty);
            }
            catch
            {
            }
        }
        // Visibility follows the salary engine, while Enabled follows team membership, below,
        // matching the TeamID condition in OK.
        this.salaryTextBox.Visible = this.contractYearsComboBox.Visible = SessionState.CurrentLeague.GetUseSalaryEngine();
        if (this.player.TeamID == 0)
        {
            this.salaryTextBox.Enabled = this.contractYearsComboBox.Enabled = false;
        }
        else
        {
            this.salaryTextBox.Enabled = this.contractYearsComboBox.Enabled = true;
        }
        // Players are matched by PlayerID through IsSamePlayer, so a separate copy of the same
        // player in the retired list still counts.
        if (SessionState.CurrentLeague.GetRetiredPlayers().Exists(new Predicate<PFS.Player>(this.IsSamePlayer)))
        {
            this.hallOfFameLabel.Visible = true;
            this.hallOfFameCheckBox.Visible = true;
            this.hallOfFameCheckBox.Checked = this.player.HallOfFameMember;
        }
        else
        {
            this.hallOfFameLabel.Visible = false;
            this.hallOfFameCheckBox.Visible = false;
        }
        // This runs last so it overrides the Enabled states set above. Names, position, height,
        // weight, age, number, college and running QB stay editable.
        if (!this.allowEditInCareer && (SessionState.CurrentLeague.GetLeagueType() == PFS.Enums.LeagueType.Career))
        {
            this.hallOfFameCheckBox.Enabled = this.salaryTextBox.Enabled = this.contractYearsComboBox.Enabled = this.experienceUpDown.Enabled = this.strengthUpDown.Enabled = this.agilityUpDown.Enabled = this.armUpDown.Enabled = this.intelligenceUpDown.Enabled = this.accuracyUpDown.Enabled = this.tacklingUpDown.Enabled = this.enduranceUpDown.Enabled = this.speedUpDown.Enabled = this.handsUpDown.Enabled = this.runBlockingUpDown.Enabled = this.passBlockingUpDown.Enabled = this.kickAccuracyUpDown.Enabled = this.kickDistanceUpDown.Enabled = this.leadershipUpDown.Enabled = this.workEthicUpDown.Enabled = this.competitivenessUpDown.Enabled = this.teamPlayerUpDown.Enabled = this.sportsmanshipUpDown.Enabled = this.socialDispositionUpDown.Enabled = this.moraleUpDown.Enabled = this.moneyUpDown.Enabled = this.securityUpDown.Enabled = this.loyaltyUpDown.Enabled = this.winningUpDown.Enabled = this.playingTimeUpDown.Enabled = this.closeToHomeUpDown.Enabled = this.marketSizeUpDown.Enabled = this.healButton.Visible = this.injureButton.Visible = false;
        }
    }

    private void HealButton_Click(object sender, EventArgs e)
    {
        // Clears the injury on the player right away, not on OK, and then reloads the controls to
        // reflect it.
        this.player.InjuryDesc = string.Empty;
        this.player.InjurySeverity = 0;
        SessionState.IsLoadComplete = true;
        this.LoadPlayer();
    }

    private void InjureButton_Click(object sender, EventArgs e)
    {
        // The list is copied so it can be indexed; an entry is drawn at random, and its GetIndex
        // and GetCount give the range for the severity.
        List<AttributeSettings> injuries = SessionState.ScoutList.ToList<AttributeSettings>();
        AttributeSettings injury = injuries[GameDataUtilities.NextIntBetween(0, injuries.Count - 1)];
        int severity = GameDataUtilities.NextIntBetween(injury.GetIndex(), injury.GetCount());
        this.player.InjuryDesc = injury.GetDisplayName();
        // Like Heal, this writes to the player immediately, so Cancel does not undo it.
        this.player.InjurySeverity = severity;
        SessionState.IsLoadComplete = true;
        this.LoadPlayer();
    }

    private bool IsSamePlayer(PFS.Player other)
    {
        // Identity is PlayerID equality, not reference equality; this is the predicate LoadPlayer
        // passes to Exists.
        return (other.PlayerID == this.player.PlayerID);
    }
}
