/*
 * Fills a league-settings user control with values read from SessionState.CurrentLeague.
 * LoadSettings has the shape of an event handler and wraps one pass of LoadLeagueSettings in
 * suspended layout. That pass first calls LoadDetailsForSandboxGame for the connection fields. It
 * then copies each league setting into its check box, text box, combo box, numeric box or track
 * bar. It also enables or shows whole groups by league type, season state and unlock status, and
 * rebuilds the combo lists that depend on league data. The window runs with composited painting,
 * and Dispose releases the component container.
 */
using System;
using System.ComponentModel;
using PFS;
using static PFS.Enums;
using System.Windows.Forms;
    public sealed partial class LeagueSettingsControl:System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.Button TopButton;
        private System.Windows.Forms.Splitter Divider;
        private System.Windows.Forms.Button BottomButton;
        /// <summary>
        /// Enabled only when the current league's type is Online; the same chained assignment in
        /// LoadLeagueSettings enables SecondaryGroup and FifthGroup too.
        /// </summary>
        private PFS.BorderedPanel OnlineOnlyGroup;
        private System.Windows.Forms.TextBox NameTextBox;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.TextBox CodeTextBox;
        private System.Windows.Forms.Label CodeLabel;
        private System.Windows.Forms.TextBox ShortNameTextBox;
        private System.Windows.Forms.Label ShortNameLabel;
        private System.Windows.Forms.TextBox AbbreviationTextBox;
        private System.Windows.Forms.Label AbbreviationLabel;
        private System.Windows.Forms.CheckBox EnabledCheckBox;
        private System.Windows.Forms.Label EnabledLabel;
        private PFS.BorderedPanel SecondaryGroup;
        private System.Windows.Forms.Label SecondaryLabel;
        private System.Windows.Forms.Button SecondaryButton;
        private System.Windows.Forms.TextBox SecondaryTextBox;
        private System.Windows.Forms.TextBox DescriptionTextBox;
        private System.Windows.Forms.Label DescriptionLabel;
        private PFS.BorderedPanel ThirdGroup;
        private System.Windows.Forms.CheckBox ThirdCheckBox;
        private System.Windows.Forms.TextBox ThirdTextBox;
        private System.Windows.Forms.Label ThirdLabel;
        private System.Windows.Forms.Label FourthLabel;
        private System.Windows.Forms.Button FourthButton;
        private System.Windows.Forms.TextBox FourthTextBox;
        private System.Windows.Forms.Label FourthValueLabel;
        private System.Windows.Forms.TextBox FifthTextBox;
        private System.Windows.Forms.Label FifthLabel;
        private BorderedPanel FifthGroup;
        private System.Windows.Forms.CheckBox FifthCheckBox;
        private System.Windows.Forms.Label FifthValueLabel;
        private System.Windows.Forms.Button SixthButton;
        private System.Windows.Forms.CheckBox SixthCheckBox;
        private System.Windows.Forms.Label SixthLabel;
        private PFS.BorderedPanel SeventhGroup;
        private System.Windows.Forms.CheckBox SeventhCheckBox;
        private System.Windows.Forms.Label SeventhLabel;
        private System.Windows.Forms.Button EighthButton;
        private System.Windows.Forms.CheckBox EighthCheckBox;
        private System.Windows.Forms.Label EighthLabel;
        private System.Windows.Forms.Button NinthButton;
        private System.Windows.Forms.CheckBox NinthCheckBox;
        private System.Windows.Forms.Label NinthLabel;
        private System.Windows.Forms.Label TenthLabel;
        private System.Windows.Forms.CheckBox TenthCheckBox;
        /// <summary>
        /// On load, index 0 stands for a roster size of 40 and index 1 for 53; any other size
        /// leaves the index the box already had.
        /// </summary>
        private System.Windows.Forms.ComboBox LevelComboBox;
        private System.Windows.Forms.Label LevelLabel;
        private BorderedPanel LevelGroup;
        private System.Windows.Forms.Button LevelButton;
        private System.Windows.Forms.TextBox LevelTextBox;
        private System.Windows.Forms.Label LevelTextLabel;
        private BorderedPanel SettingsGroupTwo;
        private System.Windows.Forms.TextBox ThresholdTextBox;
        private System.Windows.Forms.Button ThresholdButton;
        private System.Windows.Forms.Label ThresholdLabel;
        private System.Windows.Forms.TextBox ThresholdValueTextBox;
        private System.Windows.Forms.Label ThresholdValueLabel;
        private System.Windows.Forms.TextBox ThresholdSecondTextBox;
        private System.Windows.Forms.Label ThresholdSecondLabel;
        private System.Windows.Forms.TextBox RatioTextBox;
        private System.Windows.Forms.Label RatioLabel;
        private System.Windows.Forms.TextBox MaxTextBox;
        private System.Windows.Forms.Label MaxLabel;
        private System.Windows.Forms.TextBox MinTextBox;
        private System.Windows.Forms.Label MinLabel;
        private System.Windows.Forms.TextBox LimitTextBox;
        private System.Windows.Forms.Label LimitLabel;
        private System.Windows.Forms.TextBox BonusTextBox;
        private System.Windows.Forms.Label BonusLabel;
        private System.Windows.Forms.TextBox CountTextBox;
        private System.Windows.Forms.Label CountLabel;
        private System.Windows.Forms.CheckBox GamesCheckBox;
        private System.Windows.Forms.Label GamesLabel;
        private System.Windows.Forms.ComboBox GamesComboBox;
        private System.Windows.Forms.Label GamesTypeLabel;
        private System.Windows.Forms.TabControl SettingsTabs;
        private System.Windows.Forms.TabPage GeneralTab;
        private System.Windows.Forms.TabPage RulesTab;
        private System.Windows.Forms.TabPage ScheduleTab;
        private System.Windows.Forms.TabPage PlayoffTab;
        private System.Windows.Forms.Label PlayoffLabel;
        private System.Windows.Forms.Button PlayoffButton;
        private System.Windows.Forms.CheckBox PlayoffCheckBox;
        private System.Windows.Forms.Label PlayoffValueLabel;
        private System.Windows.Forms.CheckBox PlayoffSecondCheckBox;
        private System.Windows.Forms.Label PlayoffSecondLabel;
        private System.Windows.Forms.CheckBox PlayoffThirdCheckBox;
        private System.Windows.Forms.Label PlayoffThirdLabel;
        private System.Windows.Forms.TextBox PlayoffTextBoxA;
        private System.Windows.Forms.Label PlayoffLabelA;
        private System.Windows.Forms.TextBox PlayoffTextBoxB;
        private System.Windows.Forms.Label PlayoffLabelB;
        private System.Windows.Forms.TextBox PlayoffTextBoxC;
        private System.Windows.Forms.Label PlayoffLabelC;
        private System.Windows.Forms.TextBox PlayoffTextBoxD;
        private System.Windows.Forms.Label PlayoffLabelD;
        private System.Windows.Forms.TextBox PlayoffTextBoxE;
        private System.Windows.Forms.Label PlayoffLabelE;
        private System.Windows.Forms.TextBox PlayoffTextBoxF;
        private System.Windows.Forms.Label PlayoffLabelF;
        private System.Windows.Forms.ComboBox PlayoffComboBox;
        private System.Windows.Forms.Label PlayoffComboLabel;
        private System.Windows.Forms.Button TiebreakButton;
        private System.Windows.Forms.CheckBox TiebreakCheckBox;
        private System.Windows.Forms.Label TiebreakLabel;
        /// <summary>
        /// Made visible by LoadLeagueSettings only when the league type is Sandbox.
        /// </summary>
        private PFS.BorderedPanel SandboxGroup;
        private System.Windows.Forms.Button TiebreakSecondButton;
        /// <summary>
        /// Loaded inverted: checked means the league's disallow-teams-exceeding-cap-for-extensions
        /// flag is false.
        /// </summary>
        private System.Windows.Forms.CheckBox TiebreakSecondCheckBox;
        private System.Windows.Forms.Label TiebreakSecondLabel;
        private System.Windows.Forms.ComboBox TiebreakComboBox;
        private System.Windows.Forms.Label TiebreakComboLabel;
        private System.Windows.Forms.ComboBox OvertimeComboBox;
        private System.Windows.Forms.Label OvertimeComboLabel;
        private System.Windows.Forms.ComboBox OvertimeFormatComboBox;
        private System.Windows.Forms.Label OvertimeFormatLabel;
        private System.Windows.Forms.TextBox SeasonNameTextBox;
        private System.Windows.Forms.Label SeasonNameLabel;
        /// <summary>
        /// Its item list is cleared and rebuilt on every load, one string per regular-season week,
        /// so the selectable weeks always follow the current league.
        /// </summary>
        private System.Windows.Forms.ComboBox GameCountComboBox;
        private System.Windows.Forms.Label GameCountLabel;
        private System.Windows.Forms.TextBox ScheduleTextBox;
        private System.Windows.Forms.Label ScheduleLabel;
        private System.Windows.Forms.CheckBox ScheduleCheckBox;
        private System.Windows.Forms.Label ScheduleCheckLabel;
        private System.Windows.Forms.ComboBox RatingMethodComboBox;
        private System.Windows.Forms.Label RatingMethodLabel;
        private System.Windows.Forms.CheckBox RatingCheckBox;
        private System.Windows.Forms.Label RatingLabel;
        private System.Windows.Forms.TextBox RatingTextBox;
        private System.Windows.Forms.Label RatingTextLabel;
        private System.Windows.Forms.ComboBox PositionComboBox;
        private System.Windows.Forms.Label PositionLabel;
        /// <summary>
        /// Made visible by LoadLeagueSettings only when the league type is Career.
        /// </summary>
        private PFS.BorderedPanel CareerGroup;
        private System.Windows.Forms.Button CareerButton;
        private System.Windows.Forms.TabPage RosterTab;
        private PFS.BorderedPanel RosterGroup;
        private System.Windows.Forms.TextBox RosterTextBoxA;
        private System.Windows.Forms.Label RosterLabelA;
        private System.Windows.Forms.TextBox RosterTextBoxB;
        private System.Windows.Forms.Label RosterLabelB;
        private System.Windows.Forms.TextBox RosterTextBoxC;
        private System.Windows.Forms.Label RosterLabelC;
        private System.Windows.Forms.TextBox RosterTextBoxD;
        private System.Windows.Forms.Label RosterLabelD;
        private System.Windows.Forms.TextBox RosterTextBoxE;
        private System.Windows.Forms.Label RosterLabelE;
        private System.Windows.Forms.TextBox RosterTextBoxF;
        private System.Windows.Forms.Label RosterLabelF;
        private System.Windows.Forms.TextBox RosterTextBoxG;
        private System.Windows.Forms.Label RosterLabelG;
        private System.Windows.Forms.TextBox RosterTextBoxH;
        private System.Windows.Forms.Label RosterLabelH;
        /// <summary>
        /// Visible only while the league's state is BeginningOfSeason; it is re-evaluated on each
        /// load.
        /// </summary>
        private System.Windows.Forms.Button RosterButton;
        private System.Windows.Forms.TextBox RosterTextBoxI;
        private System.Windows.Forms.Label RosterLabelI;
        private System.Windows.Forms.TextBox LeagueNameBox;
        private System.Windows.Forms.Label RosterLabelJ;
        private System.Windows.Forms.Button RosterSecondButton;
        /// <summary>
        /// Shown only when the league reports IsUnlocked, the same test that drives LimitsGroup.
        /// </summary>
        private PFS.BorderedPanel DraftGroup;
        private System.Windows.Forms.Label AdjustLabel;
        private System.Windows.Forms.ComboBox AdjustMethodBox;
        private System.Windows.Forms.TextBox AdjustAmountBox;
        private System.Windows.Forms.ComboBox AdjustDirectionBox;
        private System.Windows.Forms.ComboBox AttributeBox;
        private System.Windows.Forms.Label DraftLabelA;
        private System.Windows.Forms.ComboBox DraftComboBoxD;
        private System.Windows.Forms.Label DraftLabelB;
        private System.Windows.Forms.Button DraftButton;
        private System.Windows.Forms.CheckBox DraftCheckBox;
        private System.Windows.Forms.Label DraftCheckLabel;
        private System.Windows.Forms.Button DraftSecondButton;
        private System.Windows.Forms.CheckBox DraftSecondCheckBox;
        private System.Windows.Forms.Label DraftSecondLabel;
        private System.Windows.Forms.TabPage FinanceTab;
        private System.Windows.Forms.TextBox NotesBox;
        private System.Windows.Forms.Button SalaryCapButton;
        private System.Windows.Forms.ComboBox SalaryCapComboBox;
        private System.Windows.Forms.Label SalaryCapLabel;
        private System.Windows.Forms.TextBox CurrencyTextBox;
        private System.Windows.Forms.Label CurrencyLabel;
        private System.Windows.Forms.CheckBox ScheduledCheckBox;
        private System.Windows.Forms.Label ScheduledLabel;
        private System.Windows.Forms.ComboBox PlayerGroupBox;
        private System.Windows.Forms.Label ScheduledComboLabel;
        private System.Windows.Forms.TextBox RevenueTextBox;
        private System.Windows.Forms.Label RevenueLabel;
        private System.Windows.Forms.TextBox ExpenseTextBox;
        private System.Windows.Forms.Label ExpenseLabel;
        private System.Windows.Forms.TextBox SalaryTextBox;
        private System.Windows.Forms.Label SalaryLabel;
        private System.Windows.Forms.TextBox MinimumSalaryTextBox;
        private System.Windows.Forms.Label MinimumSalaryLabel;
        private System.Windows.Forms.TextBox BonusPoolTextBox;
        private System.Windows.Forms.Label BonusPoolLabel;
        private System.Windows.Forms.TabPage LimitsTab;
        /// <summary>
        /// Shown only when the league reports IsUnlocked, set at the very end of
        /// LoadLeagueSettings.
        /// </summary>
        private PFS.BorderedPanel LimitsGroup;
        private System.Windows.Forms.Label LimitsLabel;
        private System.Windows.Forms.Button LimitsButton;
        private System.Windows.Forms.NumericUpDown MaxRosterUpDown;
        private System.Windows.Forms.Label MaxRosterLabel;
        private System.Windows.Forms.NumericUpDown MinRosterUpDown;
        private System.Windows.Forms.Label MinRosterLabel;
        private BorderedPanel ThresholdGroup;
        private System.Windows.Forms.Label ThresholdLabelA;
        private System.Windows.Forms.Label ThresholdLabelB;
        private System.Windows.Forms.Label ThresholdLabelC;
        private System.Windows.Forms.Button ThresholdButton2;
        /// <summary>
        /// Receives the league's passing modifier; a TrackBar throws ArgumentOutOfRangeException if
        /// the value lies outside its Minimum..Maximum range.
        /// </summary>
        private System.Windows.Forms.TrackBar MinTrackBar;
        /// <summary>
        /// Receives the league's rushing modifier under the same TrackBar range rule as
        /// MinTrackBar.
        /// </summary>
        private System.Windows.Forms.TrackBar MaxTrackBar;
        private PFS.BorderedPanel WeightGroup;
        private System.Windows.Forms.Label WeightLabel;
        private System.Windows.Forms.NumericUpDown SecondTotalUpDown;
        private System.Windows.Forms.Label WeightValueLabel;
        private System.Windows.Forms.NumericUpDown FirstTotalUpDown;
        private System.Windows.Forms.Label WeightValueLabelB;
        private System.Windows.Forms.Button WeightButton;
        private System.Windows.Forms.NumericUpDown ThirdTotalUpDown;
        private System.Windows.Forms.Label WeightValueLabelC;
        private System.Windows.Forms.CheckBox ActiveCheckBox;
        private System.Windows.Forms.Label ActiveLabel;
        /// <summary>
        /// Container checked for null before it is disposed, so the control still disposes cleanly
        /// when it was never created.
        /// </summary>
        private System.ComponentModel.IContainer Components;
        #region Constructor
        /// <summary>
        /// Builds the child controls through InitializeComponent; no league data is read here,
        /// loading happens later through LoadSettings.
        /// </summary>
        public LeagueSettingsControl()
        {
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Adds an extended window style to the parameters used when the control's window handle is
        /// created, so it takes effect only at handle creation.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                // With composited painting, Windows paints this window and all its descendants
                // bottom-to-top in one double-buffered pass, which reduces flicker when the many
                // child controls are redrawn after a reload.
                createParams.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return createParams;
            }
        }
        #region Private methods
        /// <summary>
        /// Copies the league's FTP and web settings into the first group of controls; it is called
        /// from LoadLeagueSettings for every league type, before the online-only groups are enabled
        /// or disabled.
        /// </summary>
        private void LoadDetailsForSandboxGame()
        {
            // The control names do not describe the values they receive: the remote directory goes
            // to NameTextBox, the web root to DescriptionTextBox, the server to CodeTextBox, the
            // username to AbbreviationTextBox and the password to ShortNameTextBox.
            NameTextBox.Text = SessionState.CurrentLeague.GetFtpRemoteDirectory();
            DescriptionTextBox.Text = SessionState.CurrentLeague.GetWebRoot();
            CodeTextBox.Text = SessionState.CurrentLeague.GetFtpServer();
            AbbreviationTextBox.Text = SessionState.CurrentLeague.GetFtpUsername();
            ShortNameTextBox.Text = SessionState.CurrentLeague.GetFtpPassword();
            // Passive mode is the only boolean in this set and is shown as a check box.
            EnabledCheckBox.Checked = SessionState.CurrentLeague.GetFtpPassiveMode();
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Standard component disposal: managed components are released only when called with
        /// disposing set to true, and the base class always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (Components != null))
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Event-handler signature; both arguments are ignored, and each call reloads everything
        /// from the current league.
        /// </summary>
        private void LoadSettings(object sender, EventArgs e)
        {
            // Layout is suspended while dozens of controls change text, selection and visibility,
            // so the control lays itself out once at ResumeLayout instead of after each change.
            this.SuspendLayout();
            LoadLeagueSettings();
            this.ResumeLayout();
        }
        /// <summary>
        /// Loads the settings for the currently selected league.
        /// </summary>
        private void LoadLeagueSettings()
        {
            // The connection fields are filled first and unconditionally, so they hold the
            // league's values even when the next line disables their groups.
            LoadDetailsForSandboxGame();
            // Chained assignment: all three groups get the same result. For example, a Sandbox or
            // Career league disables all three, and an Online league enables all three.
            OnlineOnlyGroup.Enabled = SecondaryGroup.Enabled = FifthGroup.Enabled = (SessionState.CurrentLeague.GetLeagueType() == LeagueType.Online);
            ThirdCheckBox.Checked = SessionState.CurrentLeague.GetUseSalaryEngine();
            ScheduledCheckBox.Checked = SessionState.CurrentLeague.GetEnableStrictCap();
            // Salary values are numbers turned into text with ToString; they are shown here, and
            // nothing in this method parses them back.
            ThirdTextBox.Text = SessionState.CurrentLeague.GetSalaryCap().ToString();
            // The minimum-salary tiers 95, 90, 80, 70 and 60 and the draft minimum are spread over
            // text boxes whose names do not follow the tiers; keep this mapping in mind when
            // editing the matching save logic.
            FifthTextBox.Text = SessionState.CurrentLeague.GetMinSalary95().ToString();
            MinimumSalaryTextBox.Text = SessionState.CurrentLeague.GetMinSalary90().ToString();
            SalaryTextBox.Text = SessionState.CurrentLeague.GetMinSalary80().ToString();
            ExpenseTextBox.Text = SessionState.CurrentLeague.GetMinSalary70().ToString();
            RevenueTextBox.Text = SessionState.CurrentLeague.GetMinSalary60().ToString();
            BonusPoolTextBox.Text = SessionState.CurrentLeague.GetMinSalaryDraft().ToString();
            // Maximum salary and maximum draft salary land in FourthTextBox and RatingTextBox
            // respectively.
            FourthTextBox.Text = SessionState.CurrentLeague.GetMaxSalary().ToString();
            RatingTextBox.Text = SessionState.CurrentLeague.GetMaxSalaryDraft().ToString();
            FifthCheckBox.Checked = SessionState.CurrentLeague.GetExportPlayers();
            NinthCheckBox.Checked = SessionState.CurrentLeague.GetExportPlayerPictures();
            SixthCheckBox.Checked = SessionState.CurrentLeague.GetPublishHtml();
            EighthCheckBox.Checked = SessionState.CurrentLeague.GetPublishPbp();
            TenthCheckBox.Checked = SessionState.CurrentLeague.GetPublishZip();
            GamesCheckBox.Checked = SessionState.CurrentLeague.GetArchiveHtml();
            // The forum link, newspaper name and championship game name are plain strings copied
            // straight into their text boxes.
            CurrencyTextBox.Text = SessionState.CurrentLeague.GetForumLink();
            SeasonNameTextBox.Text = SessionState.CurrentLeague.GetNewspaperName();
            ScheduleTextBox.Text = SessionState.CurrentLeague.GetChampionshipGameName();
            SeventhCheckBox.Checked = SessionState.CurrentLeague.GetSerpentineDraft();
            // Only the two roster sizes with a case change the selection. For example, 53 selects
            // index 1, while 45 leaves LevelComboBox on its previous index.
            switch (SessionState.CurrentLeague.GetRosterSize())
            {
                case 40:
                    LevelComboBox.SelectedIndex = 0;
                    break;
                case 53:
                    LevelComboBox.SelectedIndex = 1;
                    break;
            }
            // The size is converted to a string before selection, so a match needs the list to
            // hold an equal string; a size of 8 selects the item "8".
            GamesComboBox.SelectedItem = SessionState.CurrentLeague.GetPracticeSquadSize().ToString();
            // These two values are assigned without conversion, so they match only list items that
            // compare equal to the league's values as returned.
            PlayoffComboBox.SelectedItem = SessionState.CurrentLeague.GetPlayerPhotoAssignmentMethod();
            SalaryCapComboBox.SelectedItem = SessionState.CurrentLeague.GetPlayerBubbleText();
            // Preseason game count is selected as its string form, like the practice squad size
            // above.
            PositionComboBox.SelectedItem = SessionState.CurrentLeague.GetPreseasonGames().ToString();
            DraftCheckBox.Checked = SessionState.CurrentLeague.GetPersonalitiesEnabled();
            DraftSecondCheckBox.Checked = SessionState.CurrentLeague.GetDisableChampionshipGame();
            // Each Hall of Fame threshold is shown as text in a box whose name does not match the
            // statistic. Catches go to CountTextBox, passing yards to ThresholdTextBox, and so on
            // through the pass, rush and receiving touchdown and kicking counts.
            CountTextBox.Text = SessionState.CurrentLeague.GetHofCatches().ToString();
            MinTextBox.Text = SessionState.CurrentLeague.GetHofInterceptions().ToString();
            MaxTextBox.Text = SessionState.CurrentLeague.GetHofPancakes().ToString();
            ThresholdTextBox.Text = SessionState.CurrentLeague.GetHofPassingYards().ToString();
            RatioTextBox.Text = SessionState.CurrentLeague.GetHofPoints().ToString();
            ThresholdSecondTextBox.Text = SessionState.CurrentLeague.GetHofReceivingYards().ToString();
            ThresholdValueTextBox.Text = SessionState.CurrentLeague.GetHofRushingYards().ToString();
            BonusTextBox.Text = SessionState.CurrentLeague.GetHofSacks().ToString();
            LimitTextBox.Text = SessionState.CurrentLeague.GetHofTackles().ToString();
            PlayoffTextBoxF.Text = SessionState.CurrentLeague.GetHofPassTDs().ToString();
            PlayoffTextBoxD.Text = SessionState.CurrentLeague.GetHofRushTDs().ToString();
            PlayoffTextBoxE.Text = SessionState.CurrentLeague.GetHofRecTDs().ToString();
            PlayoffTextBoxC.Text = SessionState.CurrentLeague.GetHofFieldGoalsMade().ToString();
            PlayoffTextBoxA.Text = SessionState.CurrentLeague.GetHofExtraPointsMade().ToString();
            PlayoffTextBoxB.Text = SessionState.CurrentLeague.GetHofPuntsInside20().ToString();
            // Recomputed on each load, so the button disappears once the league moves past the
            // beginning of the season.
            RosterButton.Visible = (SessionState.CurrentLeague.GetState() == LeagueState.BeginningOfSeason);
            // The disable-flags load directly, so a checked box here means that feature is turned
            // off in the league.
            PlayoffCheckBox.Checked = SessionState.CurrentLeague.GetDisableInjuries();
            PlayoffSecondCheckBox.Checked = SessionState.CurrentLeague.GetDisablePlayDisplay();
            PlayoffThirdCheckBox.Checked = SessionState.CurrentLeague.GetDisableHtmlMenu();
            TiebreakCheckBox.Checked = SessionState.CurrentLeague.GetDisableHiddenScores();
            ScheduleCheckBox.Checked = SessionState.CurrentLeague.GetDisableCustomPlaybooks();
            RatingCheckBox.Checked = SessionState.CurrentLeague.GetReseedPlayoffs();
            ActiveCheckBox.Checked = SessionState.CurrentLeague.GetUnlockDepthChart();
            this.LoadLeagueFields();
            // Sandbox and Career groups are mutually exclusive by league type; an Online league
            // shows neither.
            SandboxGroup.Visible = (SessionState.CurrentLeague.GetLeagueType() == LeagueType.Sandbox);
            CareerGroup.Visible = (SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career);
            // Negated because the box shows permission rather than prohibition: a league returning
            // true for disallow leaves the box unchecked.
            TiebreakSecondCheckBox.Checked = !SessionState.CurrentLeague.GetDisallowTeamsExceedCapForExtensions();
            // The dropped-player penalty is matched by its string form against the combo's items.
            TiebreakComboBox.SelectedItem = SessionState.CurrentLeague.GetPenaltyForDroppingPlayer().ToString();
            // Regular-season overtime maps its five listed formats to indices 0 to 4 in that
            // order; a format without a case leaves the previous selection in place.
            switch (SessionState.CurrentLeague.GetOvertimeFormat())
            {
                case OvertimeFormat.NoOvertime:
                    OvertimeFormatComboBox.SelectedIndex = 0;
                    break;
                case OvertimeFormat.SuddenDeath:
                    OvertimeFormatComboBox.SelectedIndex = 1;
                    break;
                case OvertimeFormat.ModifiedSuddenDeath:
                    OvertimeFormatComboBox.SelectedIndex = 2;
                    break;
                case OvertimeFormat.OneExtraQuarter:
                    OvertimeFormatComboBox.SelectedIndex = 3;
                    break;
                case OvertimeFormat.UnlimitedExtraQuarters:
                    OvertimeFormatComboBox.SelectedIndex = 4;
                    break;
            }
            // Relative maps to 0 and Absolute to 1; any other value falls back to index 0, so the
            // box never keeps a stale selection here.
            switch (SessionState.CurrentLeague.GetPlayerRatingMethod())
            {
                case RatingMethod.Relative:
                    RatingMethodComboBox.SelectedIndex = 0;
                    break;
                case RatingMethod.Absolute:
                    RatingMethodComboBox.SelectedIndex = 1;
                    break;
                default:
                    RatingMethodComboBox.SelectedIndex = 0;
                    break;
            }
            // Playoff overtime offers only three choices. SuddenDeath is 0, ModifiedSuddenDeath is
            // 1 and UnlimitedExtraQuarters is 2, while NoOvertime and OneExtraQuarter have no case
            // and leave the box unchanged.
            switch (SessionState.CurrentLeague.GetPlayoffOvertimeFormat())
            {
                case OvertimeFormat.SuddenDeath:
                    OvertimeComboBox.SelectedIndex = 0;
                    break;
                case OvertimeFormat.ModifiedSuddenDeath:
                    OvertimeComboBox.SelectedIndex = 1;
                    break;
                case OvertimeFormat.UnlimitedExtraQuarters:
                    OvertimeComboBox.SelectedIndex = 2;
                    break;
            }
            // Clearing first keeps repeated loads from appending duplicate week numbers.
            GameCountComboBox.Items.Clear();
            // Weeks are numbered from 1 up to and including the season length. For example, 17
            // weeks gives the items "1" through "17", and a zero-week season leaves the list
            // empty.
            for (int a=1;a<=SessionState.CurrentLeague.GetRegularSeasonWeeks();a++)
            {
                GameCountComboBox.Items.Add(a.ToString());
            }
            // Selects the deadline by its string form. For example, a deadline of week 9 in a
            // 17-week season selects "9", and a deadline beyond the season length has no matching
            // item.
            GameCountComboBox.SelectedItem = SessionState.CurrentLeague.GetTradeDeadlineWeek().ToString();
            {
                DraftGroup.Visible = SessionState.CurrentLeague.IsUnlocked();
                DraftComboBoxD.Items.Clear();
                // The first entry is a fixed string from the string table placed ahead of the
                // positions, so index 0 always selects that entry rather than a position.
                DraftComboBoxD.Items.Add(StringTable.efe(805503296));
                // Positions are added as their enum names, in the order
                // GameDataUtilities.AllPositions yields them.
                foreach (PFS.Enums.Position a in GameDataUtilities.AllPositions)
                    DraftComboBoxD.Items.Add(a.ToString());
                DraftComboBoxD.SelectedIndex = 0;
                // The attribute list is rebuilt the same way from the rating attributes; selecting
                // index 0 then requires at least one attribute, otherwise ComboBox throws
                // ArgumentOutOfRangeException.
                AttributeBox.Items.Clear();
                foreach (PlayerAttribute a in GameDataUtilities.RatingAttributes)
                    AttributeBox.Items.Add(a.ToString());
                AttributeBox.SelectedIndex = 0;                
                // These two boxes are only reset to their first entry, not refilled, so their
                // items must already be present when this runs.
                AdjustMethodBox.SelectedIndex = 0;
                AdjustDirectionBox.SelectedIndex = 0;
                // The custom CSS is loaded into NotesBox as raw text.
                NotesBox.Text = SessionState.CurrentLeague.GetCustomCss();                
                // NumericUpDown throws ArgumentOutOfRangeException when Value falls outside its
                // Minimum..Maximum range, so each league value assigned here must fit the range
                // set on its control.
                MinRosterUpDown.Value = SessionState.CurrentLeague.GetRunPassRatioBase();
                MaxRosterUpDown.Value = SessionState.CurrentLeague.GetRunPassRatioModifier();
                // Rushing goes to MaxTrackBar and passing to MinTrackBar, despite their names.
                MaxTrackBar.Value = SessionState.CurrentLeague.GetRushingModifier();
                MinTrackBar.Value = SessionState.CurrentLeague.GetPassingModifier();
                // The playbook run minimum, pass minimum and weight maximum go to the second,
                // third and first total boxes respectively.
                SecondTotalUpDown.Value = SessionState.CurrentLeague.GetPlaybookRunMinimum();
                ThirdTotalUpDown.Value = SessionState.CurrentLeague.GetPlaybookPassMinimum();
                FirstTotalUpDown.Value = SessionState.CurrentLeague.GetPlaybookWeightMaximum();
                // Set last, after all the limit controls hold the league's values, and driven by
                // the same unlock test as DraftGroup.
                LimitsGroup.Visible = SessionState.CurrentLeague.IsUnlocked();
            }
        }
    }
