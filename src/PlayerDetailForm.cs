/*
 * Shows one league player in a modal window: header facts, contract and resign controls, attribute
 * and personality bars, HTML stat pages, a progression chart, streaks and awards, plus buttons
 * that change roster state. The constructor builds the controls and picks the player through
 * LoadPlayer. The Load event then calls RefreshDisplay, which reads the player and league from
 * SessionState.CurrentLeague and rewrites the controls. Most action handlers change the player, a
 * team or the league lists and then call RefreshDisplay again, so that method rebuilds everything
 * except the navigation buttons. Previous and Next walk the caller's id list, and the chosen tab
 * index is kept in SessionState.SelectedMenuIndex so later players and later instances of this
 * form open on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using PFS;
using static PFS.Enums;
using System.ComponentModel;

/// <summary>
/// Holds no league data of its own beyond the current player and id list; every method reads
/// SessionState.CurrentLeague directly rather than receiving it as a parameter.
/// </summary>
public sealed class PlayerDetailForm : DraggableForm
{
  /// <summary>
  /// The player currently shown. LoadPlayer replaces it and every other method reads it, so
  /// handlers act on whoever Previous or Next last selected.
  /// </summary>
  private PFS.Player player;
  /// <summary>
  /// Ids in the caller's order for Previous and Next. The constructor swaps a null list for an
  /// empty one, so Count and FindIndex never see null; with fewer than two ids the navigation
  /// buttons stay hidden.
  /// </summary>
  private readonly System.Collections.Generic.List<int> playerIds;
  /// <summary>
  /// Guards for the position and number combo boxes. RefreshDisplay sets both to false just before
  /// it sets SelectedIndex itself, so the SelectedIndexChanged that follows only arms the flag, and
  /// only a later change, a user pick, triggers another RefreshDisplay. Without them a refresh
  /// would re-enter itself through the event.
  /// </summary>
  private bool positionInitialized;
  /// <summary>
  /// Same guard as positionInitialized, for the number box.
  /// </summary>
  private bool numberInitialized;
  /// <summary>
  /// Container handed to the browsers, grid, binding source and every ToolTip made in
  /// ApplyBarStyle; Dispose disposes it and, through it, those components.
  /// </summary>
  private IContainer components;
  private TabControl playerTabs;
  private TabPage attributesTab;
  private Label kickAccuracyLabel;
  private Label kickDistanceLabel;
  private Label enduranceLabel;
  private Label tacklingLabel;
  private Label passBlockingLabel;
  private Label armLabel;
  private Label strengthLabel;
  private Label agilityLabel;
  private Label speedLabel;
  private Label handsLabel;
  private Label intelligenceLabel;
  private Label accuracyLabel;
  private RatingBar kickAccuracyBar;
  private RatingBar kickDistanceBar;
  private RatingBar enduranceBar;
  private RatingBar tacklingBar;
  private RatingBar passBlockingBar;
  private RatingBar accuracyBar;
  private RatingBar intelligenceBar;
  private RatingBar handsBar;
  private RatingBar speedBar;
  private RatingBar armBar;
  private RatingBar agilityBar;
  private RatingBar strengthBar;
  private TabPage generalTab;
  private TabPage careerTab;
  private TabPage streaksTab;
  private TabPage gameLogTab;
  private Label injuryLabel;
  private Label ageLabel;
  private Label collegeLabel;
  private Label yearsProLabel;
  private Label weightLabel;
  private Label heightLabel;
  private Label playerNameLabel;
  private Button editButton;
  private PlayerGridView streaksGrid;
  private BindingSource streaksBindingSource;
  private NavigationBrowser generalBrowser;
  private Label runBlockingLabel;
  private RatingBar runBlockingBar;
  private Label contractLabel;
  private Label playerRatingLabel;
  private RatingBar playerRatingBar;
  private Label draftedLabel;
  private ToolTip toolTip;
  private TabPage progressionTab;
  private Chart progressionChart;
  private NavigationBrowser careerBrowser;
  private TabPage awardsTab;
  private Label championshipsLabel;
  private Label rookieOfYearLabel;
  private Label playoffMvpLabel;
  private Label mvpLabel;
  private Label proBowlLabel;
  private Label playerOfYearLabel;
  private Label playerOfWeekLabel;
  private Label playerOfGameLabel;
  private PictureBox playerPicture;
  private Button resignButton;
  private NavigationBrowser gameLogBrowser;
  private Label kickAccuracyValue;
  private Label kickDistanceValue;
  private Label enduranceValue;
  private Label runBlockingValue;
  private Label passBlockingValue;
  private Label handsValue;
  private Label speedValue;
  private Label tacklingValue;
  private Label accuracyValue;
  private Label intelligenceValue;
  private Label armValue;
  private Label agilityValue;
  private Label strengthValue;
  private Label playerRatingValue;
  private ComboBox positionComboBox;
  private Label changePositionLabel;
  private Label teamNameLabel;
  private Label resignedLabel;
  private Button rescindButton;
  private TabPage historyTab;
  private NavigationBrowser historyBrowser;
  private Button watchListButton;
  private TabPage currentSeasonTab;
  private NavigationBrowser currentSeasonBrowser;
  private DataGridViewTextBoxColumn seasonColumn;
  private DataGridViewTextBoxColumn detailTypeColumn;
  private DataGridViewTextBoxColumn seasonValueColumn;
  private DataGridViewTextBoxColumn currentStreakColumn;
  private Button nextButton;
  private Button previousButton;
  private TabPage personalityTab;
  private Label moraleValue;
  private Label closeToHomeValue;
  private Label playingTimeValue;
  private Label winningValue;
  private Label loyaltyValue;
  private Label securityValue;
  private Label moneyValue;
  private Label socialDispositionValue;
  private Label sportsmanshipValue;
  private Label teamPlayerValue;
  private Label competitivenessValue;
  private Label workEthicValue;
  private Label leadershipValue;
  private Label leadershipLabel;
  private RatingBar leadershipBar;
  private Label playingTimeLabel;
  private RatingBar playingTimeBar;
  private Label marketSizeLabel;
  private Label closeToHomeLabel;
  private Label moraleBonusLabel;
  private Label moneyLabel;
  private Label winningLabel;
  private Label teamRankLabel;
  private Label sportsmanshipLabel;
  private Label competitivenessLabel;
  private Label securityLabel;
  private Label loyaltyLabel;
  private Label workEthicLabel;
  private Label socialDispositionLabel;
  private RatingBar moraleBar;
  private RatingBar marketSizeBar;
  private RatingBar closeToHomeBar;
  private RatingBar moneyBar;
  private RatingBar winningBar;
  private RatingBar socialDispositionBar;
  private RatingBar sportsmanshipBar;
  private RatingBar loyaltyBar;
  private RatingBar securityBar;
  private RatingBar teamPlayerBar;
  private RatingBar competitivenessBar;
  private RatingBar workEthicBar;
  private Label marketSizeValue;
  private Button changeTeamButton;
  private Button practiceSquadButton;
  private Button regularRosterButton;
  private Label changeNumberLabel;
  private ComboBox numberComboBox;
  private Label flagsLabel;

  /// <summary>
  /// InitializeComponent comes first because LoadPlayer sets properties on the navigation buttons
  /// it creates. Nothing is filled in yet: RefreshDisplay first runs from the Load event, so the
  /// caller can construct the form and show it later. The three style flags switch the form to
  /// double-buffered user painting.
  /// </summary>
  public PlayerDetailForm( int playerId, System.Collections.Generic.List<int> playerIdList )
  {
    this.InitializeComponent();
    this.SetStyle( ControlStyles.OptimizedDoubleBuffer, true );
    this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
    this.SetStyle( ControlStyles.UserPaint, true );
    this.playerIds = playerIdList ?? new System.Collections.Generic.List<int>();
    this.LoadPlayer( playerId );
  }

  /// <summary>
  /// Sets only the current player and the Previous/Next state; callers must follow with
  /// RefreshDisplay. For ids [5, 8, 9], loading 5 enables Next and disables Previous. Loading 8
  /// enables both and returns early because 8 is not the last id. Loading 9 disables Next and
  /// enables Previous. A list with one id or none hides both buttons.
  /// </summary>
  private void LoadPlayer( int playerId )
  {
    this.player = SessionState.CurrentLeague.FindPlayer( playerId );
    if ( this.playerIds.Count > 1 )
    {
      this.nextButton.Visible = this.previousButton.Visible = true;
      this.nextButton.Enabled = true;
      this.previousButton.Enabled = true;
      if ( playerId == this.playerIds.First<int>() )
      {
        this.nextButton.Enabled = true;
        this.previousButton.Enabled = false;
      }

      // For any id but the last, the state set above is final; only the last id goes on to disable
      // Next.
      if ( playerId != this.playerIds.Last<int>() )
        return;
      this.nextButton.Enabled = false;
      this.previousButton.Enabled = true;
    }
    else
      this.nextButton.Visible = this.previousButton.Visible = false;
  }

  /// <summary>
  /// Clears every series before adding points, so repeated refreshes do not append duplicates.
  /// Points are added in ascending Sequence, with the sequence number as the X label except that 0
  /// shows as "Draft". Strength, Speed, Agility, Hands and Intelligence are never disabled here.
  /// The other seven series are turned off, and only the group matching the player's position is
  /// turned back on. A missing series name throws KeyNotFoundException, which RefreshDisplay
  /// catches.
  /// </summary>
  private void LoadProgressionChart()
  {
    this.progressionChart.Series["PlayerRating"].Points.Clear();
    this.progressionChart.Series["Agility"].Points.Clear();
    this.progressionChart.Series["Arm"].Points.Clear();
    this.progressionChart.Series["Hands"].Points.Clear();
    this.progressionChart.Series["Intelligence"].Points.Clear();
    this.progressionChart.Series["PuntAccuracy"].Points.Clear();
    this.progressionChart.Series["PuntPower"].Points.Clear();
    this.progressionChart.Series["PassBlockingAbility"].Points.Clear();
    this.progressionChart.Series["RunBlockingAbility"].Points.Clear();
    this.progressionChart.Series["Speed"].Points.Clear();
    this.progressionChart.Series["Strength"].Points.Clear();
    this.progressionChart.Series["Tackling"].Points.Clear();
    // Sorting by Sequence keeps the X axis chronological whatever order the progression list is
    // stored in; a player with no entries leaves every series empty.
    foreach ( PlayerAttributes playerAttributes in this.player.AttributeProgression.OrderBy<PFS.PlayerAttributes, int>( ( Func<PFS.PlayerAttributes, int> ) ( ( a => a.Sequence ) ) ) )
    {
      string str = playerAttributes.Sequence.ToString();
      if ( str == "0" )
        str = "Draft";
      // Some series names differ from the attributes they plot: PlayerRating takes Accuracy,
      // PuntAccuracy takes KickAccuracy and PuntPower takes KickDistance.
      this.progressionChart.Series["PlayerRating"].Points.AddXY( str, playerAttributes.Accuracy );
      this.progressionChart.Series["Agility"].Points.AddXY( str, playerAttributes.Agility );
      this.progressionChart.Series["Arm"].Points.AddXY( str, playerAttributes.Arm );
      this.progressionChart.Series["Hands"].Points.AddXY( str, playerAttributes.Hands );
      this.progressionChart.Series["Intelligence"].Points.AddXY( str, playerAttributes.Intelligence );
      this.progressionChart.Series["PuntAccuracy"].Points.AddXY( str, playerAttributes.KickAccuracy );
      this.progressionChart.Series["PuntPower"].Points.AddXY( str, playerAttributes.KickDistance );
      this.progressionChart.Series["PassBlockingAbility"].Points.AddXY( str, playerAttributes.PassBlocking );
      this.progressionChart.Series["RunBlockingAbility"].Points.AddXY( str, playerAttributes.RunBlocking );
      this.progressionChart.Series["Speed"].Points.AddXY( str, playerAttributes.Speed );
      this.progressionChart.Series["Strength"].Points.AddXY( str, playerAttributes.Strength );
      this.progressionChart.Series["Tackling"].Points.AddXY( str, playerAttributes.Tackling );
    }
    this.progressionChart.Series["PlayerRating"].Enabled = false;
    this.progressionChart.Series["Arm"].Enabled = false;
    this.progressionChart.Series["PuntAccuracy"].Enabled = false;
    this.progressionChart.Series["PuntPower"].Enabled = false;
    this.progressionChart.Series["PassBlockingAbility"].Enabled = false;
    this.progressionChart.Series["RunBlockingAbility"].Enabled = false;
    this.progressionChart.Series["Tackling"].Enabled = false;
    // For example, a TE turns both blocking series on, a K or P turns on the two punt series, and
    // a QB turns on PlayerRating and Arm.
    switch ( this.player.Position )
    {
      case Position.QB:
        this.progressionChart.Series["PlayerRating"].Enabled = true;
        this.progressionChart.Series["Arm"].Enabled = true;
        break;
      case Position.RB:
      case Position.FB:
      case Position.G:
      case Position.T:
      case Position.C:
      case Position.TE:
      case Position.WR:
        this.progressionChart.Series["PassBlockingAbility"].Enabled = true;
        this.progressionChart.Series["RunBlockingAbility"].Enabled = true;
        break;
      case Position.CB:
      case Position.LB:
      case Position.DT:
      case Position.DE:
      case Position.FS:
      case Position.SS:
        this.progressionChart.Series["Tackling"].Enabled = true;
        break;
      case Position.K:
      case Position.P:
        this.progressionChart.Series["PuntPower"].Enabled = true;
        this.progressionChart.Series["PuntAccuracy"].Enabled = true;
        break;
    }
  }

  /// <summary>
  /// Rebuilds the controls from the current player and league settings; call it after any change to
  /// the player, its team or the league lists. Order matters: later checks override visibility set
  /// earlier (the rescind button by the unlock check, the signing buttons by the unlock and
  /// league-state checks), and the combo guards are reset only after the lists are refilled.
  /// </summary>
  private void RefreshDisplay()
  {
    this.editButton.Visible = SessionState.CurrentLeague.IsUnlocked();
    // Any exception while looking up the team or reading its settings hides the resign button
    // instead of aborting the whole refresh.
    try
    {
      if ( this.player.TeamID > 0 )
      {
        Team team = SessionState.CurrentLeague.GetTeamById( this.player.TeamID );
        bool flag = false;
        // Hidden for CPU-run teams, for any contract length other than exactly one year, and in
        // leagues without the salary engine.
        if ( team.CPURun || this.player.ContractYears != 1 || !SessionState.CurrentLeague.GetUseSalaryEngine() )
        {
          flag = false;
        }
        else
        {
          // With the next test, this shows the button before any offer exists (years at or below
          // zero, refusal codes included) and while an offer exists but is not accepted. Both
          // tests also need a logged-in team or an unlocked league. Once Resigned is true with
          // positive years, the button stays hidden.
          if ( this.player.ResignContractYears <= 0 && ( team.LoggedIn || SessionState.CurrentLeague.IsUnlocked() ) )
            flag = true;
          if ( this.player.ResignContractYears > 0 && !this.player.Resigned && ( team.LoggedIn || SessionState.CurrentLeague.IsUnlocked() ) )
            flag = true;
        }
        this.resignButton.Visible = flag;
      }
      else
        this.resignButton.Visible = false;
    }
    catch
    {
      this.resignButton.Visible = false;
    }
    this.Text = "Player Detail - " + this.player.FullName;
    this.playerNameLabel.Text = string.Format( "#{0} {1} {2}", this.player.Number, this.player.FullName, this.player.Position );
    // A player with TeamID 0 is labelled by which league list holds them, checked in this order:
    // free agents, retired players, upcoming draft, current draft. When none holds the player, the
    // label keeps whatever text it had before.
    if ( this.player.TeamID != 0 )
      this.teamNameLabel.Text = this.player.TeamName;
    else if ( SessionState.CurrentLeague.GetFreeAgents().Exists( ( Predicate<PFS.Player> ) ( p => p.PlayerID == this.player.PlayerID ) ) )
      this.teamNameLabel.Text = "Training Camp Free Agent";
    else if ( SessionState.CurrentLeague.GetRetiredPlayers().Exists( ( Predicate<PFS.Player> ) ( p => p.PlayerID == this.player.PlayerID ) ) )
      this.teamNameLabel.Text = "Bye Week Free Agent";
    else if ( SessionState.CurrentLeague.GetUpcomingDraftPlayers().Exists( ( Predicate<PFS.Player> ) ( p => p.PlayerID == this.player.PlayerID ) ) )
      this.teamNameLabel.Text = "Season Free Agent";
    else if ( SessionState.CurrentLeague.GetCurrentDraft() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Exists( ( Predicate<PFS.Player> ) ( p => p.PlayerID == this.player.PlayerID ) ) )
      this.teamNameLabel.Text = "International Free Agent";
    this.collegeLabel.Text = "College: " + this.player.College;
    this.ageLabel.Text = "Age: " + this.player.Age;
    this.yearsProLabel.Text = "Years Pro: " + this.player.Experience;
    this.heightLabel.Text = "Height: " + this.player.HeightDisplay;
    this.weightLabel.Text = "Weight: " + this.player.Weight;
    // Appends the description of each PlayerFlags member whose bits are all set in the player's
    // value. When any flag is set, the zero-valued member is skipped, because value & 0 == 0 would
    // match it for every player.
    this.flagsLabel.Text = "None";
    foreach ( PlayerFlags flag in Enum.GetValues( typeof( PlayerFlags ) ) )
    {
      if ( ( int ) this.player.PlayerFlags > 0 && ( int ) flag == 0 )
        continue;
      if ( ( this.player.PlayerFlags & flag ) == flag )
      {
        if ( this.flagsLabel.Text != "None" )
          this.flagsLabel.Text += ", ";
        this.flagsLabel.Text += GameDataUtilities.GetEnumValueDescription( flag );
      }
    }
    // Filled only for a positive drafting team id. Placeholders {0} and {1} are round and pick,
    // {2} is that team's mascot and {3} the draft season, giving for example "Drafted by *…* in
    // Round 2 Pick 14 of …".
    if ( this.player.DraftedByTeamID > 0 )
      this.draftedLabel.Text = string.Format( "Drafted by *{2}* in Round {0} Pick {1} of {3}", this.player.DraftRound, this.player.DraftPick, SessionState.CurrentLeague.GetTeamById( this.player.DraftedByTeamID ).Mascot, this.player.DraftSeason );
    else
      this.draftedLabel.Text = string.Empty;
    // All three start visible, and the salary-engine branch below hides whatever does not apply.
    this.contractLabel.Visible = true;
    this.resignedLabel.Visible = true;
    this.rescindButton.Visible = true;
    // Contract wording depends on length: 3 gives "3 Years, <salary>", 1 gives "1 Year, <salary>",
    // and 0 or less gives "None". A resigned offer of one year or more shows its terms together
    // with the rescind button; any other state hides both.
    if ( SessionState.CurrentLeague.GetUseSalaryEngine() )
    {
      if ( this.player.ContractYears > 1 )
      {
        this.contractLabel.Text = string.Format( "Contract: *{0} Years, {1}*", this.player.ContractYears, this.player.SalaryDisplay );
      }
      else
      {
        if ( this.player.ContractYears > 0 )
          this.contractLabel.Text = string.Format( "Contract: *{0} Year, {1}*", this.player.ContractYears, this.player.SalaryDisplay );
        else
          this.contractLabel.Text = "Contract: *None*";
      }
      if ( this.player.Resigned && this.player.ResignContractYears > 1 )
      {
        this.resignedLabel.Text = string.Format( "Resigned: *{0} Years {1}*", this.player.ResignContractYears, this.player.ResignSalaryDisplay );
        this.rescindButton.Visible = this.resignedLabel.Visible = true;
      }
      else if ( this.player.Resigned && this.player.ResignContractYears > 0 )
      {
        this.resignedLabel.Text = string.Format( "Resigned: *{0} Year {1}*", this.player.ResignContractYears, this.player.ResignSalaryDisplay );
        this.rescindButton.Visible = this.resignedLabel.Visible = true;
      }
      else
        this.rescindButton.Visible = this.resignedLabel.Visible = false;
    }
    else
    {
      this.contractLabel.Visible = false;
      this.rescindButton.Visible = this.resignedLabel.Visible = false;
    }
    // The injury line appears only for a positive severity, as status followed by description.
    if ( this.player.InjurySeverity > 0 )
    {
      this.injuryLabel.Visible = true;
      this.injuryLabel.Text = this.player.InjuryStatus + ":  " + this.player.InjuryDesc;
    }
    else
      this.injuryLabel.Visible = false;
    // Rescinding is limited to unlocked leagues, overriding the visibility chosen above.
    if ( !SessionState.CurrentLeague.IsUnlocked() )
      this.rescindButton.Visible = false;
    // Each award line shows the career count; for a positive count, the years string is appended
    // in asterisks.
    this.playerOfGameLabel.Text = "Player Of the Game: " + this.player.CareerStats.PlayerOfGame;
    this.playerOfWeekLabel.Text = "Player of the Week: " + this.player.CareerStats.PlayerOfWeek;
    this.playerOfYearLabel.Text = "Player of the Year: " + this.player.CareerStats.PlayerOfYear;
    if ( this.player.CareerStats.PlayerOfYear > 0 )
      this.playerOfYearLabel.Text = this.playerOfYearLabel.Text + " *" + this.player.CareerStats.PlayerOfYear_Years + "*";
    this.proBowlLabel.Text = "Pro Bowl: " + this.player.CareerStats.ProBowl;
    if ( this.player.CareerStats.ProBowl > 0 )
      this.proBowlLabel.Text = this.proBowlLabel.Text + " *" + this.player.CareerStats.ProBowl_Years + "*";
    this.mvpLabel.Text = "Most Valuable Player: " + this.player.CareerStats.MVP;
    if ( this.player.CareerStats.MVP > 0 )
      this.mvpLabel.Text = this.mvpLabel.Text + " *" + this.player.CareerStats.MVP_Years + "*";
    this.playoffMvpLabel.Text = "Playoff Most Valuable Player: " + this.player.CareerStats.PlayoffMVP;
    if ( this.player.CareerStats.PlayoffMVP > 0 )
      this.playoffMvpLabel.Text = this.playoffMvpLabel.Text + " *" + this.player.CareerStats.PlayoffMVP_Years + "*";
    this.rookieOfYearLabel.Text = "Rookie of the Year: " + this.player.CareerStats.RookieOfYear;
    if ( this.player.CareerStats.RookieOfYear > 0 )
      this.rookieOfYearLabel.Text = this.rookieOfYearLabel.Text + " *" + this.player.CareerStats.RookieOfYear_Years + "*";
    // The championship line is blank when the league disables its championship game; otherwise it
    // names that game from the league settings.
    if ( SessionState.CurrentLeague.GetDisableChampionshipGame() )
    {
      this.championshipsLabel.Text = string.Empty;
    }
    else
    {
      this.championshipsLabel.Text = string.Format( "Playoff Championships: {0} - {1}", SessionState.CurrentLeague.GetChampionshipGameName(), this.player.CareerStats.Championships );
      if ( this.player.CareerStats.Championships > 0 )
        this.championshipsLabel.Text = this.championshipsLabel.Text + " *" + this.player.CareerStats.Championships_Years + "*";
    }
    // Values go in before ApplyBarStyle runs, because the style reads each bar's current value to
    // pick colours.
    this.strengthBar.SetValue( this.player.Attributes.Strength );
    this.agilityBar.SetValue( this.player.Attributes.Agility );
    this.armBar.SetValue( this.player.Attributes.Arm );
    this.speedBar.SetValue( this.player.Attributes.Speed );
    this.handsBar.SetValue( this.player.Attributes.Hands );
    this.intelligenceBar.SetValue( this.player.Attributes.Intelligence );
    this.accuracyBar.SetValue( this.player.Attributes.Accuracy );
    this.passBlockingBar.SetValue( this.player.Attributes.PassBlocking );
    this.runBlockingBar.SetValue( this.player.Attributes.RunBlocking );
    this.tacklingBar.SetValue( this.player.Attributes.Tackling );
    this.enduranceBar.SetValue( this.player.Attributes.Endurance );
    this.kickDistanceBar.SetValue( this.player.Attributes.KickDistance );
    this.kickAccuracyBar.SetValue( this.player.Attributes.KickAccuracy );
    this.playerRatingBar.SetValue( this.player.PlayerRating );
    // Every attribute bar is recoloured by value, which replaces the green gradient set in
    // InitializeComponent.
    this.ApplyBarStyle( this.strengthBar, true );
    this.ApplyBarStyle( this.agilityBar, true );
    this.ApplyBarStyle( this.armBar, true );
    this.ApplyBarStyle( this.speedBar, true );
    this.ApplyBarStyle( this.handsBar, true );
    this.ApplyBarStyle( this.intelligenceBar, true );
    this.ApplyBarStyle( this.accuracyBar, true );
    this.ApplyBarStyle( this.passBlockingBar, true );
    this.ApplyBarStyle( this.runBlockingBar, true );
    this.ApplyBarStyle( this.tacklingBar, true );
    this.ApplyBarStyle( this.enduranceBar, true );
    this.ApplyBarStyle( this.kickDistanceBar, true );
    this.ApplyBarStyle( this.kickAccuracyBar, true );
    this.ApplyBarStyle( this.playerRatingBar, true );
    this.playerRatingValue.Text = this.player.PlayerRating.ToString();
    this.strengthValue.Text = this.player.Attributes.Strength.ToString();
    this.agilityValue.Text = this.player.Attributes.Agility.ToString();
    this.armValue.Text = this.player.Attributes.Arm.ToString();
    this.intelligenceValue.Text = this.player.Attributes.Intelligence.ToString();
    this.accuracyValue.Text = this.player.Attributes.Accuracy.ToString();
    this.tacklingValue.Text = this.player.Attributes.Tackling.ToString();
    this.speedValue.Text = this.player.Attributes.Speed.ToString();
    this.handsValue.Text = this.player.Attributes.Hands.ToString();
    this.passBlockingValue.Text = this.player.Attributes.PassBlocking.ToString();
    this.runBlockingValue.Text = this.player.Attributes.RunBlocking.ToString();
    this.enduranceValue.Text = this.player.Attributes.Endurance.ToString();
    this.kickDistanceValue.Text = this.player.Attributes.KickDistance.ToString();
    this.kickAccuracyValue.Text = this.player.Attributes.KickAccuracy.ToString();
    // With personalities off, the tab is removed and this form never adds it back. That shifts
    // every later tab's index down by one, and SelectedMenuIndex stores indexes.
    if ( !SessionState.CurrentLeague.GetPersonalitiesEnabled() )
    {
      if ( this.playerTabs.TabPages.Contains( this.personalityTab ) )
        this.playerTabs.TabPages.Remove( this.personalityTab );
    }
    else if ( SessionState.CurrentLeague.GetPersonalitiesEnabled() )
    {
      // Creates a personality on the player object itself when it has none, so opening this form
      // can change the player.
      if ( this.player.Personality == null )
        this.player.SetPersonality();
      this.leadershipValue.Text = this.player.Personality.Leadership.ToString();
      this.workEthicValue.Text = this.player.Personality.WorkEthic.ToString();
      this.competitivenessValue.Text = this.player.Personality.Competitiveness.ToString();
      this.teamPlayerValue.Text = this.player.Personality.TeamPlayer.ToString();
      this.sportsmanshipValue.Text = this.player.Personality.Sportsmanship.ToString();
      this.socialDispositionValue.Text = this.player.Personality.SocialDisposition.ToString();
      this.moneyValue.Text = this.player.Personality.Money.ToString();
      this.securityValue.Text = this.player.Personality.Security.ToString();
      this.loyaltyValue.Text = this.player.Personality.Loyalty.ToString();
      this.winningValue.Text = this.player.Personality.Winning.ToString();
      this.playingTimeValue.Text = this.player.Personality.PlayingTime.ToString();
      this.closeToHomeValue.Text = this.player.Personality.CloseToHome.ToString();
      this.marketSizeValue.Text = this.player.Personality.MarketSize.ToString();
      this.moraleValue.Text = this.player.Personality.Morale.ToString();
      this.leadershipBar.SetValue( this.player.Personality.Leadership );
      this.workEthicBar.SetValue( this.player.Personality.WorkEthic );
      this.competitivenessBar.SetValue( this.player.Personality.Competitiveness );
      this.teamPlayerBar.SetValue( this.player.Personality.TeamPlayer );
      this.sportsmanshipBar.SetValue( this.player.Personality.Sportsmanship );
      this.socialDispositionBar.SetValue( this.player.Personality.SocialDisposition );
      this.moneyBar.SetValue( this.player.Personality.Money );
      this.securityBar.SetValue( this.player.Personality.Security );
      this.loyaltyBar.SetValue( this.player.Personality.Loyalty );
      this.winningBar.SetValue( this.player.Personality.Winning );
      this.playingTimeBar.SetValue( this.player.Personality.PlayingTime );
      this.closeToHomeBar.SetValue( this.player.Personality.CloseToHome );
      this.marketSizeBar.SetValue( this.player.Personality.MarketSize );
      this.moraleBar.SetValue( this.player.Personality.Morale );
      this.ApplyBarStyle( this.leadershipBar, true );
      this.ApplyBarStyle( this.workEthicBar, true );
      this.ApplyBarStyle( this.competitivenessBar, true );
      this.ApplyBarStyle( this.teamPlayerBar, true );
      this.ApplyBarStyle( this.sportsmanshipBar, true );
      this.ApplyBarStyle( this.socialDispositionBar, true );
      // Money through MarketSize pass false, so they keep the Navy to RoyalBlue gradient from
      // InitializeComponent and only receive their tooltips.
      this.ApplyBarStyle( this.moneyBar, false );
      this.ApplyBarStyle( this.securityBar, false );
      this.ApplyBarStyle( this.loyaltyBar, false );
      this.ApplyBarStyle( this.winningBar, false );
      this.ApplyBarStyle( this.playingTimeBar, false );
      this.ApplyBarStyle( this.closeToHomeBar, false );
      this.ApplyBarStyle( this.marketSizeBar, false );
      this.ApplyBarStyle( this.moraleBar, true );
    }
    // The general and current-season pages come from the same StatsToHTML call, differing only in
    // the boolean argument: false for the general tab, true for the current-season tab.
    this.generalBrowser.DocumentText = this.player.StatsToHTML( HtmlFormat.Internal, false );
    this.gameLogBrowser.DocumentText = this.player.GameLogHTML( HtmlFormat.Internal );
    this.historyBrowser.DocumentText = this.player.PlayerHistoryHTML( HtmlFormat.Internal );
    this.currentSeasonBrowser.DocumentText = this.player.StatsToHTML( HtmlFormat.Internal, true );
    try {
    this.LoadProgressionChart();
    } catch ( System.Collections.Generic.KeyNotFoundException ) { } // Mono: no series could be added (see InitializeComponent)
    this.LoadStreaksAndRecords();
    // A null picture leaves the previous image in place, which at first is the default resource
    // set in InitializeComponent.
    if ( this.player.PlayerPicture != null )
      this.playerPicture.Image = ( Image ) this.player.PlayerPicture;
    // The first logged-in team is the one the watch list and signing buttons act on; the click
    // handlers pick it with the same FirstOrDefault.
    Team team1 = SessionState.CurrentLeague.GetTeams().FirstOrDefault<PFS.Team>( ( t => t.LoggedIn ) );
    if ( team1 == null )
    {
      this.watchListButton.Visible = false;
      this.regularRosterButton.Visible = false;
      this.practiceSquadButton.Visible = false;
    }
    else
    {
      this.watchListButton.Visible = true;
      this.watchListButton.Text = team1.WatchList.Contains( this.player.PlayerID ) ? "Remove From Watch List" : "Add To Watch List";
      // Signing buttons appear only for players in the free-agent list; the two checks below can
      // still hide them.
      this.regularRosterButton.Visible = this.practiceSquadButton.Visible = SessionState.CurrentLeague.GetFreeAgents().Any<PFS.Player>( ( Func<PFS.Player, bool> ) ( p => p.PlayerID == this.player.PlayerID ) );
    }
    if ( !SessionState.CurrentLeague.IsUnlocked() )
      this.regularRosterButton.Visible = this.practiceSquadButton.Visible = false;
    // Signing is offered only during the regular season, training camps, preseason or playoffs,
    // and only when a team is logged in.
    bool flag1 = team1 != null && ( SessionState.CurrentLeague.GetState() == LeagueState.RegularSeason || SessionState.CurrentLeague.GetState() == LeagueState.TrainingCamps || ( SessionState.CurrentLeague.GetState() == LeagueState.PreSeason || SessionState.CurrentLeague.GetState() == LeagueState.Playoffs ) );
    if ( !flag1 )
      this.regularRosterButton.Visible = this.practiceSquadButton.Visible = false;
    // Position and number editing is offered only when the player's own team is logged in; a
    // TeamID of 0 leaves the flag false without a lookup.
    bool flag2 = false;
    if ( this.player.TeamID != 0 )
      flag2 = SessionState.CurrentLeague.GetTeamById( this.player.TeamID ).LoggedIn;
    this.changePositionLabel.Visible = this.positionComboBox.Visible = this.changeNumberLabel.Visible = this.numberComboBox.Visible = flag2;
    if ( flag2 )
    {
      // Both lists are rebuilt on every refresh. Items.Clear resets the selection to -1, so the
      // SelectedIndex assignments below raise SelectedIndexChanged whenever they find a match.
      this.positionComboBox.Items.Clear();
      this.numberComboBox.Items.Clear();
      for ( int index = 0; index <= 99; ++index )
        this.numberComboBox.Items.Add( index.ToString() );
      // Each case lists the positions the player may move to. Not every list contains the current
      // position's own name (WR, G and P do not). In that case FindStringExact returns -1, nothing
      // is selected, the guard stays false, and the first pick then changes the position without a
      // refresh.
      switch ( this.player.Position )
      {
        case Position.QB:
          this.positionComboBox.Items.Add( "QB" );
          break;
        case Position.RB:
          this.positionComboBox.Items.Add( "RB" );
          this.positionComboBox.Items.Add( "FB" );
          this.positionComboBox.Items.Add( "RS" );
          break;
        case Position.FB:
          this.positionComboBox.Items.Add( "FB" );
          this.positionComboBox.Items.Add( "RB" );
          break;
        case Position.TE:
          this.positionComboBox.Items.Add( "TE" );
          this.positionComboBox.Items.Add( "RS" );
          break;
        case Position.WR:
          this.positionComboBox.Items.Add( "RS" );
          this.positionComboBox.Items.Add( "TE" );
          this.positionComboBox.Items.Add( "RB" );
          break;
        case Position.G:
          this.positionComboBox.Items.Add( "OL" );
          this.positionComboBox.Items.Add( "T" );
          this.positionComboBox.Items.Add( "C" );
          break;
        case Position.T:
          this.positionComboBox.Items.Add( "T" );
          this.positionComboBox.Items.Add( "OL" );
          this.positionComboBox.Items.Add( "C" );
          break;
        case Position.C:
          this.positionComboBox.Items.Add( "C" );
          this.positionComboBox.Items.Add( "T" );
          this.positionComboBox.Items.Add( "OL" );
          break;
        case Position.CB:
          this.positionComboBox.Items.Add( "CB" );
          this.positionComboBox.Items.Add( "FS" );
          this.positionComboBox.Items.Add( "SS" );
          break;
        case Position.DE:
          this.positionComboBox.Items.Add( "DE" );
          this.positionComboBox.Items.Add( "DT" );
          this.positionComboBox.Items.Add( "LB" );
          break;
        case Position.DT:
          this.positionComboBox.Items.Add( "DT" );
          this.positionComboBox.Items.Add( "DE" );
          break;
        case Position.FS:
          this.positionComboBox.Items.Add( "FS" );
          this.positionComboBox.Items.Add( "CB" );
          break;
        case Position.LB:
          this.positionComboBox.Items.Add( "LB" );
          this.positionComboBox.Items.Add( "SS" );
          this.positionComboBox.Items.Add( "DE" );
          break;
        case Position.SS:
          this.positionComboBox.Items.Add( "SS" );
          this.positionComboBox.Items.Add( "LB" );
          this.positionComboBox.Items.Add( "FS" );
          break;
        case Position.K:
          this.positionComboBox.Items.Add( "SPEC" );
          this.positionComboBox.Items.Add( "K" );
          break;
        case Position.P:
          this.positionComboBox.Items.Add( "K" );
          this.positionComboBox.Items.Add( "SPEC" );
          break;
      }
      // Reset just before the selections are set in code, so the events those raise only arm the
      // guards.
      this.positionInitialized = false;
      this.numberInitialized = false;
      this.positionComboBox.SelectedIndex = this.positionComboBox.FindStringExact( this.player.Position.ToString() );
      // Numbers 0 to 99 are listed; a player number outside that range finds no item and leaves
      // the box unselected.
      this.numberComboBox.SelectedIndex = this.numberComboBox.FindStringExact( this.player.Number.ToString() );
    }
    // Restores the tab last chosen in any player window, kept current by
    // PlayerTabs_SelectedIndexChanged.
    this.playerTabs.SelectedIndex = SessionState.SelectedMenuIndex;
  }

  /// <summary>
  /// When colouring by value, the bar is split into quarters, all starting at DarkRed: below 25
  /// ends in Red, 25–49 in DarkOrange, 50–74 in Yellow, and 75 or above in Lime. A value of 60
  /// therefore ends in Yellow. With colorByValue false the existing colours stay. Either way the
  /// bar gets a tooltip showing its number, owned by components so it is disposed with the form.
  /// </summary>
  private void ApplyBarStyle( RatingBar bar, bool colorByValue )
  {
    if ( colorByValue )
    {
      if ( bar.GetValue() < 25 )
      {
        bar.SetBarStartColor( Color.DarkRed );
        bar.SetBarEndColor( Color.Red );
      }
      else if ( bar.GetValue() < 50 )
      {
        bar.SetBarStartColor( Color.DarkRed );
        bar.SetBarEndColor( Color.DarkOrange );
      }
      else if ( bar.GetValue() < 75 )
      {
        bar.SetBarStartColor( Color.DarkRed );
        bar.SetBarEndColor( Color.Yellow );
      }
      else
      {
        bar.SetBarStartColor( Color.DarkRed );
        bar.SetBarEndColor( Color.Lime );
      }
    }
    ToolTip barToolTip = new ToolTip( this.components );
    barToolTip.SetToolTip( ( Control ) bar, bar.GetValue().ToString() );
    barToolTip.Active = true;
  }

  /// <summary>
  /// Binds the streak grid to a new list from the player's regular-season streaks, hides the first
  /// column, and fills the career browser from the player's records.
  /// </summary>
  private void LoadStreaksAndRecords()
  {
    this.streaksBindingSource.DataSource = this.player.RegularSeasonStreaks.GetStreaksList();
    this.streaksGrid.DataSource = this.streaksBindingSource;
    this.streaksGrid.Columns[ 0 ].Visible = false;
    this.careerBrowser.DocumentText = this.player.Records.PlayerToHTML( HtmlFormat.Internal, false, 0 );
  }

  /// <summary>
  /// Tells the dialog whether the player is in the current draft's pool, as its international flag.
  /// Any exception in that lookup, such as a null pool reaching FirstOrDefault, counts as false.
  /// The dialog runs modally and is disposed here, and the form then refreshes to show any edits.
  /// </summary>
  private void EditButton_Click( object sender, EventArgs e )
  {
    bool isInternational = false;
    try
    {
      if ( SessionState.CurrentLeague.GetCurrentDraft() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().FirstOrDefault<PFS.Player>( ( Func<PFS.Player, bool> ) ( ( p => p.PlayerID == this.player.PlayerID ) ) ) != null )
        isInternational = true;
    }
    catch
    {
    }
    PlayerEditDialog editDialog = new PlayerEditDialog( this.player, isInternational, false );
    editDialog.ShowDialog( ( IWin32Window ) this );
    editDialog.Dispose();
    this.RefreshDisplay();
  }

  /// <summary>
  /// Makes an offer if none exists, then acts on it. With no offer (a salary of about zero, or
  /// years at -1 or below), it stores either a refusal code or a negotiated salary and length.
  /// Positive years prompt the user to sign. -1 means refused to negotiate, -2 refused to sign, -3
  /// losing record, -4 media statement. Because refusal codes are -1 or below, a refused player is
  /// evaluated again on every click.
  /// </summary>
  private void ResignPlayer()
  {
    if ( GameDataUtilities.IsApproximately( this.player.ResignSalary, 0.0 ) || this.player.ResignContractYears <= -1 )
    {
      // Before the middle of the regular season the player refuses to negotiate: with 17 weeks, 17
      // / 2 is 8 in integer division, so weeks below 8 give -1.
      if ( SessionState.CurrentLeague.ProcessWeek() < SessionState.CurrentLeague.GetRegularSeasonWeeks() / 2 )
      {
        this.player.ResignContractYears = -1;
      }
      else if ( ( this.player.TeamID + this.player.PlayerID ) % 5 == 0 && this.player.PlayerRating > 65 && SessionState.CurrentLeague.GetTeamById( this.player.TeamID ).SeasonStats.WinPct < 0.3 )
      {
        // Reached when TeamID + PlayerID is a multiple of 5, the rating is above 65 and the team's
        // win percentage is under 0.3; for example, team 3 and player 12 sum to 15.
        this.player.ResignContractYears = -3;
      }
      else if ( ( this.player.TeamID + this.player.PlayerID ) % 7 == 0 )
      {
        // A sum that is a multiple of 7, such as 3 + 11 = 14, gives -4. These id tests return the
        // same result on every click for the same team and player.
        this.player.ResignContractYears = -4;
      }
      else
      {
        // A salary under 1.5 times the player's league minimum gets a one-year term. Otherwise a
        // Gaussian draw with bounds 1 and 5 is converted by Convert.ToInt32, which rounds halves
        // to even, so 2.5 becomes 2. A player who started fewer than half the team's games draws
        // with bounds 1 and 3, and one who appeared in fewer than half draws with bounds 1 and 2.
        // Half uses integer division, so 7 games gives 3.
        double negotiatedSalary = PFS.Player.GetNegotiatedSalary( this.player, true );
        int contractYears;
        if ( negotiatedSalary < SessionState.CurrentLeague.GetMinSalaryForPlayer( this.player ) * 1.5 )
        {
          contractYears = 1;
        }
        else
        {
          contractYears = Convert.ToInt32( GameDataUtilities.NextGaussianBetween( 1.0, 5.0 ) );
          if ( this.player.Team != null && this.player.Team.GamesPlayed > 0 )
          {
            if ( this.player.SeasonStats.GamesStarted < this.player.Team.GamesPlayed / 2 )
              contractYears = Convert.ToInt32( GameDataUtilities.NextGaussianBetween( 1.0, 3.0 ) );
            else if ( this.player.SeasonStats.Games < this.player.Team.GamesPlayed / 2 )
              contractYears = Convert.ToInt32( GameDataUtilities.NextGaussianBetween( 1.0, 2.0 ) );
          }
        }
        // A negotiated salary of zero or less stores nothing, so the previous ResignContractYears
        // value decides the branch below.
        if ( negotiatedSalary > 0.0 )
        {
          this.player.ResignSalary = negotiatedSalary;
          this.player.ResignContractYears = contractYears;
        }
      }
    }
    if ( !this.player.Resigned && this.player.ResignContractYears > 0 )
    {
      // Under a strict cap, the offer is refused with a message if next year's team payroll plus
      // this salary exceeds the cap; nothing is changed.
      if ( SessionState.CurrentLeague.GetEnableStrictCap() && this.player.Team.NextYearTeamSalary + this.player.ResignSalary > SessionState.CurrentLeague.GetSalaryCap() )
      {
        MessageBox.Show( string.Format( "Unable to Resign {0} to a Contract of {1} for {2} Years*\r\nA team's salary + the player's salary will exceed the salary cap.*", this.player.FullName, this.player.ResignSalaryDisplay, this.player.ResignContractYears ) );
      }
      else if ( MessageBox.Show( string.Format( "Resign {0} to a Contract of {1} for {2} Years?", this.player.FullName, this.player.ResignSalaryDisplay, this.player.ResignContractYears ), "Resign " + this.player.FullName, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
      {
        // On acceptance, a transaction message goes to the team and a history entry to the player.
        PFS.Message message = new PFS.Message();
        message.From = "League Manager";
        message.Type = PFS.Enums.MessageType.Transaction;
        message.PlayerID = this.player.PlayerID;
        message.TeamID = this.player.TeamID;
        message.Subject = "Resign";
        message.Text = string.Format( this.player.FullName + " has resigned with the team to a contract of {0} years and {1} per year.*", this.player.ResignContractYears, this.player.ResignSalaryDisplay );
        this.player.Team.Messages.Add( message );
        PFS.Message message2 = new PFS.Message();
        message2.Type = PFS.Enums.MessageType.PlayerHistory;
        message2.Text = string.Format( "Resigned by the {0} to a contract of {1} years and {2} per year.*", this.player.ResignContractYears, this.player.ResignSalaryDisplay, SessionState.CurrentLeague.GetCurrentSeason() );
        this.player.Messages.Add( message2 );
        // A contract longer than two years that pays over 75% of the league maximum also posts a
        // big-extension news item, but only when a template with text exists for the player's
        // position.
        if ( this.player.ResignContractYears > 2 && this.player.ResignSalary > SessionState.CurrentLeague.GetMaxSalary() * 0.75 )
        {
          NewsTemplate newsTemplate = GameDataUtilities.GetRandomNewsMessage( NewsMessageType.BigExtension, this.player.Position );
          if ( newsTemplate != null && newsTemplate.GetText().Length > 0 )
          {
            string articleText = newsTemplate.GetText();
            NewsMessage newsMessage = new NewsMessage();
            newsMessage.ArticleHeader = string.Format( "Big Extension For {0} {1} From {2}: ", this.player.Position, this.player.FullName, this.player.TeamAbbreviation );
            newsMessage.PlayerID = this.player.PlayerID;
            newsMessage.TeamID = this.player.TeamID;
            newsMessage.Type = NewsMessageType.BigExtension;
            newsMessage.ArticleDate = DateTime.Now;
            foreach ( NewsMessagePlaceholder messagePlaceholder in Enum.GetValues( typeof( NewsMessagePlaceholder ) ).Cast<NewsMessagePlaceholder>() )
              articleText = articleText.Replace( string.Concat( "%", messagePlaceholder, "%" ), GameDataUtilities.ResolveNewsPlaceholder( messagePlaceholder, ( PFS.Game ) null, this.player ) );
            // Each NewsMessagePlaceholder name wrapped in percent signs has been replaced above
            // with the value resolved for this player and no game; the finished text is trimmed.
            newsMessage.ArticleText = articleText.Trim();
            SessionState.CurrentLeague.GetNewsMessages().Add( newsMessage );
          }
        }
        // Resigned is set only after the messages are posted. The refresh then hides the resign
        // button and shows the rescind button if the league is unlocked.
        this.player.Resigned = true;
        this.RefreshDisplay();
      }
    }
    else if ( !this.player.Resigned && this.player.ResignContractYears == -1 )
    {
      MessageBox.Show( string.Format( "{0} has refused to negotiate a new Contract.", this.player.FullName ) );
      this.RefreshDisplay();
    }
    else if ( !this.player.Resigned && this.player.ResignContractYears == -2 )
    {
      MessageBox.Show( string.Format( "{0} has refused to sign a new Contract.", this.player.FullName ) );
      this.RefreshDisplay();
    }
    else if ( !this.player.Resigned && this.player.ResignContractYears == -3 )
    {
      MessageBox.Show( string.Format( "{0} has refused to sign a new Contract due to the {1} losing record.", this.player.FullName, "Teams" ) );
      this.RefreshDisplay();
    }
    else if ( !this.player.Resigned && this.player.ResignContractYears == -4 )
    {
      MessageBox.Show( string.Format( "{0} has stated the Teams they are interested in view the media.", this.player.FullName ) );
      this.RefreshDisplay();
    }
    else
    {
      // A player who is not resigned and whose years value matched none of the cases above, such
      // as 0, returns here with no message and no refresh.
      if ( !this.player.Resigned )
        return;
      MessageBox.Show( string.Format( "You have offered {0} and already signed contract.", this.player.FullName ) );
      this.RefreshDisplay();
    }
  }

  private void ResignButton_Click( object sender, EventArgs e )
  {
    this.ResignPlayer();
  }

  /// <summary>
  /// Sets the player's Position from the chosen item via Enum.Parse, which throws for any entry
  /// that is not a Position member name. Only calls made after the guard is armed refresh the
  /// display; the first, raised by RefreshDisplay's own selection, does not.
  /// </summary>
  private void PositionComboBox_SelectedIndexChanged( object sender, EventArgs e )
  {
    if ( this.positionComboBox.SelectedItem == null )
      return;
    this.player.Position = (Position) Enum.Parse( typeof( Position ), this.positionComboBox.SelectedItem.ToString());
    if ( this.positionInitialized )
      this.RefreshDisplay();
    else
      this.positionInitialized = true;
  }

  /// <summary>
  /// Clears the offer and its terms. With years at 0 and salary at 0.0, the next resign click
  /// negotiates from scratch.
  /// </summary>
  private void RescindButton_Click( object sender, EventArgs e )
  {
    this.player.Resigned = false;
    this.player.ResignSalary = 0.0;
    this.player.ResignContractYears = 0;
    MessageBox.Show( "Player Contract Removed." );
    this.RefreshDisplay();
  }

  /// <summary>
  /// The first display happens here rather than in the constructor.
  /// </summary>
  private void PlayerDetailForm_Load( object sender, EventArgs e )
  {
    this.RefreshDisplay();
  }

  /// <summary>
  /// Adds or removes the player's id in the first logged-in team's watch list, then refreshes so
  /// the button text matches the new state.
  /// </summary>
  private void WatchListButton_Click( object sender, EventArgs e )
  {
    Team team = SessionState.CurrentLeague.GetTeams().FirstOrDefault<Team>( ( Func<Team, bool> ) ( t => t.LoggedIn ) );
    if ( team != null )
    {
      if ( !team.WatchList.Contains( this.player.PlayerID ) )
      {
        team.WatchList.Add( this.player.PlayerID );
        MessageBox.Show( "This Player has been Added to the Watch List." );
      }
      else
      {
        team.WatchList.Remove( this.player.PlayerID );
        MessageBox.Show( "This Player has been Removed from the Watch List." );
      }
      this.RefreshDisplay();
    }
    else
    {
      MessageBox.Show( "Just one of your teams needs to be signed in to perform this option." );
    }
  }

  /// <summary>
  /// Steps to the previous id in playerIds. LoadPlayer disables this button on the first id, which
  /// keeps the index from reaching -1.
  /// </summary>
  private void PreviousButton_Click( object sender, EventArgs e )
  {
    int index = this.playerIds.FindIndex( id => id.Equals( this.player.PlayerID ) );
    int num = index - 1;
    this.LoadPlayer( this.playerIds[ num ] );
    this.RefreshDisplay();
  }

  /// <summary>
  /// Mirrors PreviousButton_Click. If the current player is missing from the list, FindIndex gives
  /// -1, so Next moves to the first id.
  /// </summary>
  private void NextButton_Click( object sender, EventArgs e )
  {
    int index = this.playerIds.FindIndex( id => id.Equals( this.player.PlayerID ) );
    int num = index + 1;
    this.LoadPlayer( this.playerIds[ num ] );
    this.RefreshDisplay();
  }

  /// <summary>
  /// Shared with RefreshDisplay, which restores this index for the next player shown.
  /// </summary>
  private void PlayerTabs_SelectedIndexChanged( object sender, EventArgs e )
  {
    SessionState.SelectedMenuIndex = this.playerTabs.SelectedIndex;
  }

  /// <summary>
  /// Opens ImageDialog modally for the current player id and disposes it afterwards; the form is
  /// not refreshed.
  /// </summary>
  private void ChangeTeamButton_Click( object sender, EventArgs e )
  {
    ImageDialog imageDialog = new ImageDialog( this.player.PlayerID );
    imageDialog.ShowDialog( ( IWin32Window ) this );
    imageDialog.Dispose();
  }

  /// <summary>
  /// Signs the player to the first logged-in team's practice squad, and does nothing unless the
  /// league is unlocked and a team is logged in. With the salary engine on, the contract is one
  /// year at the player's league minimum, and the history entry records those terms; otherwise the
  /// entry omits them. A new export key is set, the player is added to PracticeSquad and removed
  /// from the free-agent list, and a transaction message goes to the team.
  /// </summary>
  private void PracticeSquadButton_Click( object sender, EventArgs e )
  {
    Team team = SessionState.CurrentLeague.GetTeams().FirstOrDefault<Team>( ( Func<Team, bool> ) ( t => t.LoggedIn ) );
    if ( !SessionState.CurrentLeague.IsUnlocked() || team == null )
      return;
    if ( SessionState.CurrentLeague.GetUseSalaryEngine() )
    {
      this.player.Salary = SessionState.CurrentLeague.GetMinSalaryForPlayer( this.player );
      this.player.ContractYears = 1;
    }
    this.player.TeamID = team.TeamID;
    if ( SessionState.CurrentLeague.IsUnlocked() )
      SessionState.CurrentLeague.SetExportKey( Guid.NewGuid() );
    team.PracticeSquad.Add( this.player );
    SessionState.CurrentLeague.GetFreeAgents().Remove( this.player );
    PFS.Message message1 = new PFS.Message();
    message1.TeamID = team.TeamID;
    message1.Type = PFS.Enums.MessageType.Transaction;
    message1.Subject = "Added To Practice Team";
    message1.Text = string.Format( "The {0} have added {1} to the Practice Team via free agent signing.*", team.TeamName, this.player.FullNameWithPosition );
    message1.From = "League Manager";
    team.Messages.Add( message1 );
    if ( SessionState.CurrentLeague.GetUseSalaryEngine() )
    {
      PFS.Message message3 = new PFS.Message();
      message3.Type = PFS.Enums.MessageType.PlayerHistory;
      message3.Text = string.Format( "Signed by the {0} to a contract of {1} for {2} Years.  Year {3}.*", team.TeamName, this.player.SalaryDisplay, this.player.ContractYears, SessionState.CurrentLeague.GetCurrentSeason() );
      this.player.Messages.Add( message3 );
    }
    else
    {
      PFS.Message message3 = new PFS.Message();
      message3.Type = PFS.Enums.MessageType.PlayerHistory;
      message3.Text = string.Format( "Signed by the {0}.  Year {1}.*", team.TeamName, SessionState.CurrentLeague.GetCurrentSeason() );
      this.player.Messages.Add( message3 );
    }
    MessageBox.Show( "Player added to the Practice Team." );
    this.RefreshDisplay();
  }

  /// <summary>
  /// Follows PracticeSquadButton_Click but adds to Players, and skips the add when an entry with
  /// the same id is already there. With the salary engine on, it also clears any pending resign
  /// offer before setting the one-year minimum contract.
  /// </summary>
  private void RegularRosterButton_Click( object sender, EventArgs e )
  {
    Team team = SessionState.CurrentLeague.GetTeams().FirstOrDefault<Team>( ( Func<Team, bool> ) ( t => t.LoggedIn ) );
    if ( !SessionState.CurrentLeague.IsUnlocked() || team == null )
      return;
    if ( SessionState.CurrentLeague.GetUseSalaryEngine() )
    {
      this.player.Resigned = false;
      this.player.ResignSalary = 0.0;
      this.player.ResignContractYears = 0;
      this.player.Salary = SessionState.CurrentLeague.GetMinSalaryForPlayer( this.player );
      this.player.ContractYears = 1;
    }
    this.player.TeamID = team.TeamID;
    if ( SessionState.CurrentLeague.IsUnlocked() )
      SessionState.CurrentLeague.SetExportKey( Guid.NewGuid() );
    if ( team.Players.Count( ( Func<PFS.Player, bool> ) ( p => p.PlayerID == this.player.PlayerID ) ) == 0 )
      team.Players.Add( this.player );
    SessionState.CurrentLeague.GetFreeAgents().Remove( this.player );
    PFS.Message message1 = new PFS.Message();
    message1.TeamID = team.TeamID;
    message1.Type = PFS.Enums.MessageType.Transaction;
    message1.Subject = "Added To Practice Team";
    message1.Text = string.Format( "The {0} have added {1} to the Practice Team via free agent signing.*", team.TeamName, this.player.FullNameWithPosition );
    message1.From = "League Manager";
    team.Messages.Add( message1 );
    if ( SessionState.CurrentLeague.GetUseSalaryEngine() )
    {
      PFS.Message message3 = new PFS.Message();
      message3.Type = PFS.Enums.MessageType.PlayerHistory;
      message3.Text = string.Format( "Signed by the {0} to a contract of {1} for {2} Years.  Year {3}.*", team.TeamName, this.player.SalaryDisplay, this.player.ContractYears, SessionState.CurrentLeague.GetCurrentSeason() );
      this.player.Messages.Add( message3 );
    }
    else
    {
      PFS.Message message3 = new PFS.Message();
      message3.Type = PFS.Enums.MessageType.PlayerHistory;
      message3.Text = string.Format( "Signed by the {0}.  Year {1}.*", team.TeamName, SessionState.CurrentLeague.GetCurrentSeason() );
      this.player.Messages.Add( message3 );
    }
    MessageBox.Show( "Player added to the Practice Team." );
    this.RefreshDisplay();
  }

  /// <summary>
  /// A number change is applied on every selection, with the same guard as for position: the event
  /// raised by RefreshDisplay's own selection only arms numberInitialized.
  /// </summary>
  private void NumberComboBox_SelectedIndexChanged( object sender, EventArgs e )
  {
    if ( this.numberComboBox.SelectedItem == null )
      return;
    this.player.Number = Convert.ToInt32( this.numberComboBox.SelectedItem.ToString() );
    if ( this.numberInitialized )
      this.RefreshDisplay();
    else
      this.numberInitialized = true;
  }

  /// <summary>
  /// Disposes the components container, and with it the tooltips and other components registered
  /// there, before disposing the base form.
  /// </summary>
  protected override void Dispose( bool disposing )
  {
    if ( disposing && this.components != null )
      this.components.Dispose();
    base.Dispose( disposing );
  }

  /// <summary>
  /// Tabs are added in this order, so before RefreshDisplay may remove Personality, SelectedIndex 0
  /// is Attributes, 1 Personality, 2 General, 3 Current Season, 4 Career, 5 Streaks, 6 Game Log, 7
  /// Progression, 8 Awards and 9 History. Every bar starts at 50 on a 0–100 scale. The chart series
  /// are named here, and LoadProgressionChart looks them up by these names.
  /// </summary>
  private void InitializeComponent()
  {
    this.components = ( IContainer ) new Container();
    DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
    DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
    DataGridViewCellStyle gridViewCellStyle3 = new DataGridViewCellStyle();
    DataGridViewCellStyle gridViewCellStyle4 = new DataGridViewCellStyle();
    DataGridViewCellStyle gridViewCellStyle5 = new DataGridViewCellStyle();
    ChartArea chartArea = new ChartArea();
    Legend legend = new Legend();
    Series series1 = new Series();
    Series series2 = new Series();
    Series series3 = new Series();
    Series series4 = new Series();
    Series series5 = new Series();
    Series series6 = new Series();
    Series series7 = new Series();
    Series series8 = new Series();
    Series series9 = new Series();
    Series series10 = new Series();
    Series series11 = new Series();
    Series series12 = new Series();
    this.playerTabs = new TabControl();
    this.attributesTab = new TabPage();
    this.kickAccuracyValue = new Label();
    this.kickDistanceValue = new Label();
    this.enduranceValue = new Label();
    this.runBlockingValue = new Label();
    this.passBlockingValue = new Label();
    this.handsValue = new Label();
    this.speedValue = new Label();
    this.tacklingValue = new Label();
    this.accuracyValue = new Label();
    this.intelligenceValue = new Label();
    this.armValue = new Label();
    this.agilityValue = new Label();
    this.strengthValue = new Label();
    this.playerRatingValue = new Label();
    this.playerRatingLabel = new Label();
    this.playerRatingBar = new RatingBar();
    this.runBlockingLabel = new Label();
    this.runBlockingBar = new RatingBar();
    this.kickAccuracyLabel = new Label();
    this.kickDistanceLabel = new Label();
    this.enduranceLabel = new Label();
    this.tacklingLabel = new Label();
    this.passBlockingLabel = new Label();
    this.armLabel = new Label();
    this.strengthLabel = new Label();
    this.agilityLabel = new Label();
    this.speedLabel = new Label();
    this.handsLabel = new Label();
    this.intelligenceLabel = new Label();
    this.accuracyLabel = new Label();
    this.kickAccuracyBar = new RatingBar();
    this.kickDistanceBar = new RatingBar();
    this.enduranceBar = new RatingBar();
    this.tacklingBar = new RatingBar();
    this.passBlockingBar = new RatingBar();
    this.accuracyBar = new RatingBar();
    this.intelligenceBar = new RatingBar();
    this.handsBar = new RatingBar();
    this.speedBar = new RatingBar();
    this.armBar = new RatingBar();
    this.agilityBar = new RatingBar();
    this.strengthBar = new RatingBar();
    this.personalityTab = new TabPage();
    this.moraleValue = new Label();
    this.marketSizeValue = new Label();
    this.closeToHomeValue = new Label();
    this.playingTimeValue = new Label();
    this.winningValue = new Label();
    this.loyaltyValue = new Label();
    this.securityValue = new Label();
    this.moneyValue = new Label();
    this.socialDispositionValue = new Label();
    this.sportsmanshipValue = new Label();
    this.teamPlayerValue = new Label();
    this.competitivenessValue = new Label();
    this.workEthicValue = new Label();
    this.leadershipValue = new Label();
    this.leadershipLabel = new Label();
    this.leadershipBar = new RatingBar();
    this.playingTimeLabel = new Label();
    this.playingTimeBar = new RatingBar();
    this.marketSizeLabel = new Label();
    this.closeToHomeLabel = new Label();
    this.moraleBonusLabel = new Label();
    this.moneyLabel = new Label();
    this.winningLabel = new Label();
    this.teamRankLabel = new Label();
    this.sportsmanshipLabel = new Label();
    this.competitivenessLabel = new Label();
    this.securityLabel = new Label();
    this.loyaltyLabel = new Label();
    this.workEthicLabel = new Label();
    this.socialDispositionLabel = new Label();
    this.moraleBar = new RatingBar();
    this.marketSizeBar = new RatingBar();
    this.closeToHomeBar = new RatingBar();
    this.moneyBar = new RatingBar();
    this.winningBar = new RatingBar();
    this.socialDispositionBar = new RatingBar();
    this.sportsmanshipBar = new RatingBar();
    this.loyaltyBar = new RatingBar();
    this.securityBar = new RatingBar();
    this.teamPlayerBar = new RatingBar();
    this.competitivenessBar = new RatingBar();
    this.workEthicBar = new RatingBar();
    this.generalTab = new TabPage();
    this.generalBrowser = new NavigationBrowser(this.components);
    this.currentSeasonTab = new TabPage();
    this.currentSeasonBrowser = new NavigationBrowser(this.components);
    this.careerTab = new TabPage();
    this.careerBrowser = new NavigationBrowser(this.components);
    this.streaksTab = new TabPage();
    this.streaksGrid = new PlayerGridView(this.components);
    this.seasonColumn = new DataGridViewTextBoxColumn();
    this.detailTypeColumn = new DataGridViewTextBoxColumn();
    this.seasonValueColumn = new DataGridViewTextBoxColumn();
    this.currentStreakColumn = new DataGridViewTextBoxColumn();
    this.streaksBindingSource = new BindingSource(this.components);
    this.gameLogTab = new TabPage();
    this.gameLogBrowser = new NavigationBrowser(this.components);
    this.progressionTab = new TabPage();
    this.progressionChart = new Chart();
    this.awardsTab = new TabPage();
    this.championshipsLabel = new Label();
    this.rookieOfYearLabel = new Label();
    this.playoffMvpLabel = new Label();
    this.mvpLabel = new Label();
    this.proBowlLabel = new Label();
    this.playerOfYearLabel = new Label();
    this.playerOfWeekLabel = new Label();
    this.playerOfGameLabel = new Label();
    this.historyTab = new TabPage();
    this.historyBrowser = new NavigationBrowser(this.components);
    this.injuryLabel = new Label();
    this.ageLabel = new Label();
    this.collegeLabel = new Label();
    this.yearsProLabel = new Label();
    this.weightLabel = new Label();
    this.heightLabel = new Label();
    this.playerNameLabel = new Label();
    this.editButton = new Button();
    this.contractLabel = new Label();
    this.draftedLabel = new Label();
    this.toolTip = new ToolTip( this.components );
    this.playerPicture = new PictureBox();
    this.resignButton = new Button();
    this.positionComboBox = new ComboBox();
    this.changePositionLabel = new Label();
    this.teamNameLabel = new Label();
    this.resignedLabel = new Label();
    this.rescindButton = new Button();
    this.watchListButton = new Button();
    this.nextButton = new Button();
    this.previousButton = new Button();
    this.changeTeamButton = new Button();
    this.practiceSquadButton = new Button();
    this.regularRosterButton = new Button();
    this.changeNumberLabel = new Label();
    this.numberComboBox = new ComboBox();
    this.flagsLabel = new Label();
    this.playerTabs.SuspendLayout();
    this.attributesTab.SuspendLayout();
    this.personalityTab.SuspendLayout();
    this.generalTab.SuspendLayout();
    this.currentSeasonTab.SuspendLayout();
    this.careerTab.SuspendLayout();
    this.streaksTab.SuspendLayout();
    ( ( System.ComponentModel.ISupportInitialize ) this.streaksGrid ).BeginInit();
    ( ( System.ComponentModel.ISupportInitialize ) this.streaksBindingSource ).BeginInit();
    this.gameLogTab.SuspendLayout();
    this.progressionTab.SuspendLayout();
    // Mono: its chart control is unimplemented (BeginInit, EndInit and adding areas, legends or series throw),
    // so under Mono the progression tab stays empty instead of the form failing.
    try {
    ( ( System.ComponentModel.ISupportInitialize ) this.progressionChart ).BeginInit();
    } catch ( NotImplementedException ) { }
    this.awardsTab.SuspendLayout();
    this.historyTab.SuspendLayout();
    ( ( System.ComponentModel.ISupportInitialize ) this.playerPicture ).BeginInit();
    this.SuspendLayout();
    this.playerTabs.Controls.Add( ( Control ) this.attributesTab );
    this.playerTabs.Controls.Add( ( Control ) this.personalityTab );
    this.playerTabs.Controls.Add( ( Control ) this.generalTab );
    this.playerTabs.Controls.Add( ( Control ) this.currentSeasonTab );
    this.playerTabs.Controls.Add( ( Control ) this.careerTab );
    this.playerTabs.Controls.Add( ( Control ) this.streaksTab );
    this.playerTabs.Controls.Add( ( Control ) this.gameLogTab );
    this.playerTabs.Controls.Add( ( Control ) this.progressionTab );
    this.playerTabs.Controls.Add( ( Control ) this.awardsTab );
    this.playerTabs.Controls.Add( ( Control ) this.historyTab );
    this.playerTabs.Font = new System.Drawing.Font( "Tahoma", 7f );
    this.playerTabs.HotTrack = true;
    this.playerTabs.Location = new Point( 12, 177 );
    this.playerTabs.Name = "mPlayer";
    this.playerTabs.SelectedIndex = 0;
    this.playerTabs.Size = new Size( 757, 399 );
    this.playerTabs.TabIndex = 0;
    this.playerTabs.SelectedIndexChanged += new EventHandler( this.PlayerTabs_SelectedIndexChanged );
    this.attributesTab.Controls.Add( ( Control ) this.kickAccuracyValue );
    this.attributesTab.Controls.Add( ( Control ) this.kickDistanceValue );
    this.attributesTab.Controls.Add( ( Control ) this.enduranceValue );
    this.attributesTab.Controls.Add( ( Control ) this.runBlockingValue );
    this.attributesTab.Controls.Add( ( Control ) this.passBlockingValue );
    this.attributesTab.Controls.Add( ( Control ) this.handsValue );
    this.attributesTab.Controls.Add( ( Control ) this.speedValue );
    this.attributesTab.Controls.Add( ( Control ) this.tacklingValue );
    this.attributesTab.Controls.Add( ( Control ) this.accuracyValue );
    this.attributesTab.Controls.Add( ( Control ) this.intelligenceValue );
    this.attributesTab.Controls.Add( ( Control ) this.armValue );
    this.attributesTab.Controls.Add( ( Control ) this.agilityValue );
    this.attributesTab.Controls.Add( ( Control ) this.strengthValue );
    this.attributesTab.Controls.Add( ( Control ) this.playerRatingValue );
    this.attributesTab.Controls.Add( ( Control ) this.playerRatingLabel );
    this.attributesTab.Controls.Add( ( Control ) this.playerRatingBar );
    this.attributesTab.Controls.Add( ( Control ) this.runBlockingLabel );
    this.attributesTab.Controls.Add( ( Control ) this.runBlockingBar );
    this.attributesTab.Controls.Add( ( Control ) this.kickAccuracyLabel );
    this.attributesTab.Controls.Add( ( Control ) this.kickDistanceLabel );
    this.attributesTab.Controls.Add( ( Control ) this.enduranceLabel );
    this.attributesTab.Controls.Add( ( Control ) this.tacklingLabel );
    this.attributesTab.Controls.Add( ( Control ) this.passBlockingLabel );
    this.attributesTab.Controls.Add( ( Control ) this.armLabel );
    this.attributesTab.Controls.Add( ( Control ) this.strengthLabel );
    this.attributesTab.Controls.Add( ( Control ) this.agilityLabel );
    this.attributesTab.Controls.Add( ( Control ) this.speedLabel );
    this.attributesTab.Controls.Add( ( Control ) this.handsLabel );
    this.attributesTab.Controls.Add( ( Control ) this.intelligenceLabel );
    this.attributesTab.Controls.Add( ( Control ) this.accuracyLabel );
    this.attributesTab.Controls.Add( ( Control ) this.kickAccuracyBar );
    this.attributesTab.Controls.Add( ( Control ) this.kickDistanceBar );
    this.attributesTab.Controls.Add( ( Control ) this.enduranceBar );
    this.attributesTab.Controls.Add( ( Control ) this.tacklingBar );
    this.attributesTab.Controls.Add( ( Control ) this.passBlockingBar );
    this.attributesTab.Controls.Add( ( Control ) this.accuracyBar );
    this.attributesTab.Controls.Add( ( Control ) this.intelligenceBar );
    this.attributesTab.Controls.Add( ( Control ) this.handsBar );
    this.attributesTab.Controls.Add( ( Control ) this.speedBar );
    this.attributesTab.Controls.Add( ( Control ) this.armBar );
    this.attributesTab.Controls.Add( ( Control ) this.agilityBar );
    this.attributesTab.Controls.Add( ( Control ) this.strengthBar );
    this.attributesTab.Location = new Point( 4, 21 );
    this.attributesTab.Name = "Attributes";
    this.attributesTab.Size = new Size( 749, 374 );
    this.attributesTab.TabIndex = 0;
    this.attributesTab.Text = "Attributes";
    this.kickAccuracyValue.BackColor = Color.Transparent;
    this.kickAccuracyValue.BorderStyle = BorderStyle.FixedSingle;
    this.kickAccuracyValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.kickAccuracyValue.Location = new Point( 153, 340 );
    this.kickAccuracyValue.Name = "PuntAccuracyValue";
    this.kickAccuracyValue.Size = new Size( 39, 20 );
    this.kickAccuracyValue.TabIndex = 138;
    this.kickAccuracyValue.TextAlign = ContentAlignment.MiddleCenter;
    this.kickDistanceValue.BackColor = Color.Transparent;
    this.kickDistanceValue.BorderStyle = BorderStyle.FixedSingle;
    this.kickDistanceValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.kickDistanceValue.Location = new Point( 153, 314 );
    this.kickDistanceValue.Name = "PuntPowerValue";
    this.kickDistanceValue.Size = new Size( 39, 20 );
    this.kickDistanceValue.TabIndex = 137;
    this.kickDistanceValue.TextAlign = ContentAlignment.MiddleCenter;
    this.enduranceValue.BackColor = Color.Transparent;
    this.enduranceValue.BorderStyle = BorderStyle.FixedSingle;
    this.enduranceValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.enduranceValue.Location = new Point( 153, 288 );
    this.enduranceValue.Name = "StaminaValue";
    this.enduranceValue.Size = new Size( 39, 20 );
    this.enduranceValue.TabIndex = 136;
    this.enduranceValue.TextAlign = ContentAlignment.MiddleCenter;
    this.runBlockingValue.BackColor = Color.Transparent;
    this.runBlockingValue.BorderStyle = BorderStyle.FixedSingle;
    this.runBlockingValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.runBlockingValue.Location = new Point( 153, 262 );
    this.runBlockingValue.Name = "RunBlockingAbilityValue";
    this.runBlockingValue.Size = new Size( 39, 20 );
    this.runBlockingValue.TabIndex = 135;
    this.runBlockingValue.TextAlign = ContentAlignment.MiddleCenter;
    this.passBlockingValue.BackColor = Color.Transparent;
    this.passBlockingValue.BorderStyle = BorderStyle.FixedSingle;
    this.passBlockingValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.passBlockingValue.Location = new Point( 153, 236 );
    this.passBlockingValue.Name = "PassBlockingAbilityValue";
    this.passBlockingValue.Size = new Size( 39, 20 );
    this.passBlockingValue.TabIndex = 134;
    this.passBlockingValue.TextAlign = ContentAlignment.MiddleCenter;
    this.handsValue.BackColor = Color.Transparent;
    this.handsValue.BorderStyle = BorderStyle.FixedSingle;
    this.handsValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.handsValue.Location = new Point( 153, 210 );
    this.handsValue.Name = "HandsValue";
    this.handsValue.Size = new Size( 39, 20 );
    this.handsValue.TabIndex = 133;
    this.handsValue.TextAlign = ContentAlignment.MiddleCenter;
    this.speedValue.BackColor = Color.Transparent;
    this.speedValue.BorderStyle = BorderStyle.FixedSingle;
    this.speedValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.speedValue.Location = new Point( 153, 184 );
    this.speedValue.Name = "SpeedValue";
    this.speedValue.Size = new Size( 39, 20 );
    this.speedValue.TabIndex = 132;
    this.speedValue.TextAlign = ContentAlignment.MiddleCenter;
    this.tacklingValue.BackColor = Color.Transparent;
    this.tacklingValue.BorderStyle = BorderStyle.FixedSingle;
    this.tacklingValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.tacklingValue.Location = new Point( 153, 158 );
    this.tacklingValue.Name = "TacklingValue";
    this.tacklingValue.Size = new Size( 39, 20 );
    this.tacklingValue.TabIndex = 131;
    this.tacklingValue.TextAlign = ContentAlignment.MiddleCenter;
    this.accuracyValue.BackColor = Color.Transparent;
    this.accuracyValue.BorderStyle = BorderStyle.FixedSingle;
    this.accuracyValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.accuracyValue.Location = new Point( 153, 134 );
    this.accuracyValue.Name = "AccuracyValue";
    this.accuracyValue.Size = new Size( 39, 20 );
    this.accuracyValue.TabIndex = 130;
    this.accuracyValue.TextAlign = ContentAlignment.MiddleCenter;
    this.intelligenceValue.BackColor = Color.Transparent;
    this.intelligenceValue.BorderStyle = BorderStyle.FixedSingle;
    this.intelligenceValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.intelligenceValue.Location = new Point( 153, 110 );
    this.intelligenceValue.Name = "IntelligenceValue";
    this.intelligenceValue.Size = new Size( 39, 20 );
    this.intelligenceValue.TabIndex = 129;
    this.intelligenceValue.TextAlign = ContentAlignment.MiddleCenter;
    this.armValue.BackColor = Color.Transparent;
    this.armValue.BorderStyle = BorderStyle.FixedSingle;
    this.armValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.armValue.Location = new Point( 153, 86 );
    this.armValue.Name = "ArmValue";
    this.armValue.Size = new Size( 39, 20 );
    this.armValue.TabIndex = 128;
    this.armValue.TextAlign = ContentAlignment.MiddleCenter;
    this.agilityValue.BackColor = Color.Transparent;
    this.agilityValue.BorderStyle = BorderStyle.FixedSingle;
    this.agilityValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.agilityValue.Location = new Point( 153, 62 );
    this.agilityValue.Name = "AgilityValue";
    this.agilityValue.Size = new Size( 39, 20 );
    this.agilityValue.TabIndex = 127;
    this.agilityValue.TextAlign = ContentAlignment.MiddleCenter;
    this.strengthValue.BackColor = Color.Transparent;
    this.strengthValue.BorderStyle = BorderStyle.FixedSingle;
    this.strengthValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.strengthValue.Location = new Point( 153, 38 );
    this.strengthValue.Name = "StrengthValue";
    this.strengthValue.Size = new Size( 39, 20 );
    this.strengthValue.TabIndex = 126;
    this.strengthValue.TextAlign = ContentAlignment.MiddleCenter;
    this.playerRatingValue.BackColor = Color.Transparent;
    this.playerRatingValue.BorderStyle = BorderStyle.FixedSingle;
    this.playerRatingValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.playerRatingValue.Location = new Point( 153, 12 );
    this.playerRatingValue.Name = "PlayerRatingValue";
    this.playerRatingValue.Size = new Size( 39, 20 );
    this.playerRatingValue.TabIndex = 125;
    this.playerRatingValue.TextAlign = ContentAlignment.MiddleCenter;
    this.playerRatingLabel.BackColor = Color.Transparent;
    this.playerRatingLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.playerRatingLabel.Location = new Point( 14, 12 );
    this.playerRatingLabel.Name = "PlayerRating";
    this.playerRatingLabel.Size = new Size( 133, 20 );
    this.playerRatingLabel.TabIndex = 124;
    this.playerRatingLabel.Text = "Player Rating 0..100";
    this.playerRatingLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.playerRatingBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.playerRatingBar.SetBorderColor( Color.Black );
    this.playerRatingBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.playerRatingBar.SetBarEndColor( Color.Lime );
    this.playerRatingBar.SetLabelColor( Color.Black );
    this.playerRatingBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.playerRatingBar.ForeColor = Color.Black;
    this.playerRatingBar.SetLabelStyle( BarLabelStyle.Value );
    this.playerRatingBar.Location = new Point( 198, 12 );
    this.playerRatingBar.Name = "pd_playerRating";
    this.playerRatingBar.SetValue( 50 );
    this.playerRatingBar.SetMaximum( 100 );
    this.playerRatingBar.SetMinimum( 0 );
    this.playerRatingBar.Size = new Size( 536, 20 );
    this.playerRatingBar.SetBarPadding( ( byte ) 0 );
    this.playerRatingBar.SetStepCount( ( byte ) 10 );
    this.playerRatingBar.TabIndex = 123;
    this.runBlockingLabel.BackColor = Color.Transparent;
    this.runBlockingLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.runBlockingLabel.Location = new Point( 14, 262 );
    this.runBlockingLabel.Name = "RunBlockingAbility";
    this.runBlockingLabel.Size = new Size( 133, 20 );
    this.runBlockingLabel.TabIndex = 122;
    this.runBlockingLabel.Text = "Run Blocking Ability";
    this.runBlockingLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.runBlockingBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.runBlockingBar.SetBorderColor( Color.Black );
    this.runBlockingBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.runBlockingBar.SetBarEndColor( Color.Lime );
    this.runBlockingBar.SetLabelColor( Color.Black );
    this.runBlockingBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.runBlockingBar.ForeColor = Color.Black;
    this.runBlockingBar.SetLabelStyle( BarLabelStyle.Value );
    this.runBlockingBar.Location = new Point( 198, 262 );
    this.runBlockingBar.Name = "pd_run";
    this.runBlockingBar.SetValue( 50 );
    this.runBlockingBar.SetMaximum( 100 );
    this.runBlockingBar.SetMinimum( 0 );
    this.runBlockingBar.Size = new Size( 536, 20 );
    this.runBlockingBar.SetBarPadding( ( byte ) 0 );
    this.runBlockingBar.SetStepCount( ( byte ) 10 );
    this.runBlockingBar.TabIndex = 121;
    this.kickAccuracyLabel.BackColor = Color.Transparent;
    this.kickAccuracyLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.kickAccuracyLabel.Location = new Point( 14, 340 );
    this.kickAccuracyLabel.Name = "KickAccuracy";
    this.kickAccuracyLabel.Size = new Size( 133, 20 );
    this.kickAccuracyLabel.TabIndex = 116;
    this.kickAccuracyLabel.Text = "Kick Accuracy";
    this.kickAccuracyLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.kickDistanceLabel.BackColor = Color.Transparent;
    this.kickDistanceLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.kickDistanceLabel.Location = new Point( 14, 314 );
    this.kickDistanceLabel.Name = "KickDistance";
    this.kickDistanceLabel.Size = new Size( 133, 20 );
    this.kickDistanceLabel.TabIndex = 115;
    this.kickDistanceLabel.Text = "Kick Distance";
    this.kickDistanceLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.enduranceLabel.BackColor = Color.Transparent;
    this.enduranceLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.enduranceLabel.Location = new Point( 14, 288 );
    this.enduranceLabel.Name = "Endurance";
    this.enduranceLabel.Size = new Size( 133, 20 );
    this.enduranceLabel.TabIndex = 114;
    this.enduranceLabel.Text = "Endurance";
    this.enduranceLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.tacklingLabel.BackColor = Color.Transparent;
    this.tacklingLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.tacklingLabel.Location = new Point( 14, 158 );
    this.tacklingLabel.Name = "Tackling";
    this.tacklingLabel.Size = new Size( 133, 20 );
    this.tacklingLabel.TabIndex = 113;
    this.tacklingLabel.Text = "Tackling";
    this.tacklingLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.passBlockingLabel.BackColor = Color.Transparent;
    this.passBlockingLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.passBlockingLabel.Location = new Point( 14, 236 );
    this.passBlockingLabel.Name = "PassBlockingAbility";
    this.passBlockingLabel.Size = new Size( 133, 20 );
    this.passBlockingLabel.TabIndex = 112;
    this.passBlockingLabel.Text = "Pass Blocking Ability";
    this.passBlockingLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.armLabel.BackColor = Color.Transparent;
    this.armLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.armLabel.Location = new Point( 14, 86 );
    this.armLabel.Name = "Arm";
    this.armLabel.Size = new Size( 133, 20 );
    this.armLabel.TabIndex = 107;
    this.armLabel.Text = "Throwing Arm";
    this.armLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.strengthLabel.BackColor = Color.Transparent;
    this.strengthLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.strengthLabel.Location = new Point( 14, 38 );
    this.strengthLabel.Name = "Strength";
    this.strengthLabel.Size = new Size( 133, 20 );
    this.strengthLabel.TabIndex = 105;
    this.strengthLabel.Text = "Strength";
    this.strengthLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.agilityLabel.BackColor = Color.Transparent;
    this.agilityLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.agilityLabel.Location = new Point( 14, 62 );
    this.agilityLabel.Name = "Agility";
    this.agilityLabel.Size = new Size( 133, 20 );
    this.agilityLabel.TabIndex = 106;
    this.agilityLabel.Text = "Agility";
    this.agilityLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.speedLabel.BackColor = Color.Transparent;
    this.speedLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.speedLabel.Location = new Point( 14, 184 );
    this.speedLabel.Name = "Speed";
    this.speedLabel.Size = new Size( 133, 20 );
    this.speedLabel.TabIndex = 108;
    this.speedLabel.Text = "Speed";
    this.speedLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.handsLabel.BackColor = Color.Transparent;
    this.handsLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.handsLabel.Location = new Point( 14, 210 );
    this.handsLabel.Name = "Hands";
    this.handsLabel.Size = new Size( 133, 20 );
    this.handsLabel.TabIndex = 109;
    this.handsLabel.Text = "Hands";
    this.handsLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.intelligenceLabel.BackColor = Color.Transparent;
    this.intelligenceLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.intelligenceLabel.Location = new Point( 14, 110 );
    this.intelligenceLabel.Name = "Intelligence";
    this.intelligenceLabel.Size = new Size( 133, 20 );
    this.intelligenceLabel.TabIndex = 110;
    this.intelligenceLabel.Text = "Intelligence";
    this.intelligenceLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.accuracyLabel.BackColor = Color.Transparent;
    this.accuracyLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.accuracyLabel.Location = new Point( 14, 134 );
    this.accuracyLabel.Name = "Accuracy";
    this.accuracyLabel.Size = new Size( 133, 20 );
    this.accuracyLabel.TabIndex = 111;
    this.accuracyLabel.Text = "Accuracy";
    this.accuracyLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.kickAccuracyBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.kickAccuracyBar.SetBorderColor( Color.Black );
    this.kickAccuracyBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.kickAccuracyBar.SetBarEndColor( Color.Lime );
    this.kickAccuracyBar.SetLabelColor( Color.Black );
    this.kickAccuracyBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.kickAccuracyBar.ForeColor = Color.Black;
    this.kickAccuracyBar.SetLabelStyle( BarLabelStyle.Value );
    this.kickAccuracyBar.Location = new Point( 198, 340 );
    this.kickAccuracyBar.Name = "pd_kickAccuracy";
    this.kickAccuracyBar.SetValue( 50 );
    this.kickAccuracyBar.SetMaximum( 100 );
    this.kickAccuracyBar.SetMinimum( 0 );
    this.kickAccuracyBar.Size = new Size( 536, 20 );
    this.kickAccuracyBar.SetBarPadding( ( byte ) 0 );
    this.kickAccuracyBar.SetStepCount( ( byte ) 10 );
    this.kickAccuracyBar.TabIndex = 104;
    this.kickDistanceBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.kickDistanceBar.SetBorderColor( Color.Black );
    this.kickDistanceBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.kickDistanceBar.SetBarEndColor( Color.Lime );
    this.kickDistanceBar.SetLabelColor( Color.Black );
    this.kickDistanceBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.kickDistanceBar.ForeColor = Color.Black;
    this.kickDistanceBar.SetLabelStyle( BarLabelStyle.Value );
    this.kickDistanceBar.Location = new Point( 198, 314 );
    this.kickDistanceBar.Name = "pd_kickDistance";
    this.kickDistanceBar.SetValue( 50 );
    this.kickDistanceBar.SetMaximum( 100 );
    this.kickDistanceBar.SetMinimum( 0 );
    this.kickDistanceBar.Size = new Size( 536, 20 );
    this.kickDistanceBar.SetBarPadding( ( byte ) 0 );
    this.kickDistanceBar.SetStepCount( ( byte ) 10 );
    this.kickDistanceBar.TabIndex = 102;
    this.enduranceBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.enduranceBar.SetBorderColor( Color.Black );
    this.enduranceBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.enduranceBar.SetBarEndColor( Color.Lime );
    this.enduranceBar.SetLabelColor( Color.Black );
    this.enduranceBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.enduranceBar.ForeColor = Color.Black;
    this.enduranceBar.SetLabelStyle( BarLabelStyle.Value );
    this.enduranceBar.Location = new Point( 198, 288 );
    this.enduranceBar.Name = "pd_pro_stamina";
    this.enduranceBar.SetValue( 50 );
    this.enduranceBar.SetMaximum( 100 );
    this.enduranceBar.SetMinimum( 0 );
    this.enduranceBar.Size = new Size( 536, 20 );
    this.enduranceBar.SetBarPadding( ( byte ) 0 );
    this.enduranceBar.SetStepCount( ( byte ) 10 );
    this.enduranceBar.TabIndex = 100;
    this.tacklingBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.tacklingBar.SetBorderColor( Color.Black );
    this.tacklingBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.tacklingBar.SetBarEndColor( Color.Lime );
    this.tacklingBar.SetLabelColor( Color.Black );
    this.tacklingBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.tacklingBar.ForeColor = Color.Black;
    this.tacklingBar.SetLabelStyle( BarLabelStyle.Value );
    this.tacklingBar.Location = new Point( 198, 158 );
    this.tacklingBar.Name = "Tackling";
    this.tacklingBar.SetValue( 50 );
    this.tacklingBar.SetMaximum( 100 );
    this.tacklingBar.SetMinimum( 0 );
    this.tacklingBar.Size = new Size( 536, 20 );
    this.tacklingBar.SetBarPadding( ( byte ) 0 );
    this.tacklingBar.SetStepCount( ( byte ) 10 );
    this.tacklingBar.TabIndex = 98;
    this.passBlockingBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.passBlockingBar.SetBorderColor( Color.Black );
    this.passBlockingBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.passBlockingBar.SetBarEndColor( Color.Lime );
    this.passBlockingBar.SetLabelColor( Color.Black );
    this.passBlockingBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.passBlockingBar.ForeColor = Color.Black;
    this.passBlockingBar.SetLabelStyle( BarLabelStyle.Value );
    this.passBlockingBar.Location = new Point( 198, 236 );
    this.passBlockingBar.Name = "pd_pass";
    this.passBlockingBar.SetValue( 50 );
    this.passBlockingBar.SetMaximum( 100 );
    this.passBlockingBar.SetMinimum( 0 );
    this.passBlockingBar.Size = new Size( 536, 20 );
    this.passBlockingBar.SetBarPadding( ( byte ) 0 );
    this.passBlockingBar.SetStepCount( ( byte ) 10 );
    this.passBlockingBar.TabIndex = 96;
    this.accuracyBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.accuracyBar.SetBorderColor( Color.Black );
    this.accuracyBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.accuracyBar.SetBarEndColor( Color.Lime );
    this.accuracyBar.SetLabelColor( Color.Black );
    this.accuracyBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.accuracyBar.ForeColor = Color.Black;
    this.accuracyBar.SetLabelStyle( BarLabelStyle.Value );
    this.accuracyBar.Location = new Point( 198, 134 );
    this.accuracyBar.Name = "PlayerRating";
    this.accuracyBar.SetValue( 50 );
    this.accuracyBar.SetMaximum( 100 );
    this.accuracyBar.SetMinimum( 0 );
    this.accuracyBar.Size = new Size( 536, 20 );
    this.accuracyBar.SetBarPadding( ( byte ) 0 );
    this.accuracyBar.SetStepCount( ( byte ) 10 );
    this.accuracyBar.TabIndex = 95;
    this.intelligenceBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.intelligenceBar.SetBorderColor( Color.Black );
    this.intelligenceBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.intelligenceBar.SetBarEndColor( Color.Lime );
    this.intelligenceBar.SetLabelColor( Color.Black );
    this.intelligenceBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.intelligenceBar.ForeColor = Color.Black;
    this.intelligenceBar.SetLabelStyle( BarLabelStyle.Value );
    this.intelligenceBar.Location = new Point( 198, 110 );
    this.intelligenceBar.Name = "Intelligence";
    this.intelligenceBar.SetValue( 50 );
    this.intelligenceBar.SetMaximum( 100 );
    this.intelligenceBar.SetMinimum( 0 );
    this.intelligenceBar.Size = new Size( 536, 20 );
    this.intelligenceBar.SetBarPadding( ( byte ) 0 );
    this.intelligenceBar.SetStepCount( ( byte ) 10 );
    this.intelligenceBar.TabIndex = 94;
    this.handsBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.handsBar.SetBorderColor( Color.Black );
    this.handsBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.handsBar.SetBarEndColor( Color.Lime );
    this.handsBar.SetLabelColor( Color.Black );
    this.handsBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.handsBar.ForeColor = Color.Black;
    this.handsBar.SetLabelStyle( BarLabelStyle.Value );
    this.handsBar.Location = new Point( 198, 210 );
    this.handsBar.Name = "Hands";
    this.handsBar.SetValue( 50 );
    this.handsBar.SetMaximum( 100 );
    this.handsBar.SetMinimum( 0 );
    this.handsBar.Size = new Size( 536, 20 );
    this.handsBar.SetBarPadding( ( byte ) 0 );
    this.handsBar.SetStepCount( ( byte ) 10 );
    this.handsBar.TabIndex = 93;
    this.speedBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.speedBar.SetBorderColor( Color.Black );
    this.speedBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.speedBar.SetBarEndColor( Color.Lime );
    this.speedBar.SetLabelColor( Color.Black );
    this.speedBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.speedBar.ForeColor = Color.Black;
    this.speedBar.SetLabelStyle( BarLabelStyle.Value );
    this.speedBar.Location = new Point( 198, 184 );
    this.speedBar.Name = "Speed";
    this.speedBar.SetValue( 50 );
    this.speedBar.SetMaximum( 100 );
    this.speedBar.SetMinimum( 0 );
    this.speedBar.Size = new Size( 536, 20 );
    this.speedBar.SetBarPadding( ( byte ) 0 );
    this.speedBar.SetStepCount( ( byte ) 10 );
    this.speedBar.TabIndex = 92;
    this.armBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.armBar.SetBorderColor( Color.Black );
    this.armBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.armBar.SetBarEndColor( Color.Lime );
    this.armBar.SetLabelColor( Color.Black );
    this.armBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.armBar.ForeColor = Color.Black;
    this.armBar.SetLabelStyle( BarLabelStyle.Value );
    this.armBar.Location = new Point( 198, 86 );
    this.armBar.Name = "Arm";
    this.armBar.SetValue( 50 );
    this.armBar.SetMaximum( 100 );
    this.armBar.SetMinimum( 0 );
    this.armBar.Size = new Size( 536, 20 );
    this.armBar.SetBarPadding( ( byte ) 0 );
    this.armBar.SetStepCount( ( byte ) 10 );
    this.armBar.TabIndex = 91;
    this.agilityBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.agilityBar.SetBorderColor( Color.Black );
    this.agilityBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.agilityBar.SetBarEndColor( Color.Lime );
    this.agilityBar.SetLabelColor( Color.Black );
    this.agilityBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.agilityBar.ForeColor = Color.Black;
    this.agilityBar.SetLabelStyle( BarLabelStyle.Value );
    this.agilityBar.Location = new Point( 198, 62 );
    this.agilityBar.Name = "Agility";
    this.agilityBar.SetValue( 50 );
    this.agilityBar.SetMaximum( 100 );
    this.agilityBar.SetMinimum( 0 );
    this.agilityBar.Size = new Size( 536, 20 );
    this.agilityBar.SetBarPadding( ( byte ) 0 );
    this.agilityBar.SetStepCount( ( byte ) 10 );
    this.agilityBar.TabIndex = 90;
    this.strengthBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.strengthBar.SetBorderColor( Color.Black );
    this.strengthBar.SetBarStartColor( Color.FromArgb( 14, 46, 5 ) );
    this.strengthBar.SetBarEndColor( Color.Lime );
    this.strengthBar.SetLabelColor( Color.Black );
    this.strengthBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.strengthBar.ForeColor = Color.Black;
    this.strengthBar.SetLabelStyle( BarLabelStyle.Value );
    this.strengthBar.Location = new Point( 198, 38 );
    this.strengthBar.Name = "Strength";
    this.strengthBar.SetValue( 50 );
    this.strengthBar.SetMaximum( 100 );
    this.strengthBar.SetMinimum( 0 );
    this.strengthBar.Size = new Size( 536, 20 );
    this.strengthBar.SetBarPadding( ( byte ) 0 );
    this.strengthBar.SetStepCount( ( byte ) 10 );
    this.strengthBar.TabIndex = 89;
    this.personalityTab.Controls.Add( ( Control ) this.moraleValue );
    this.personalityTab.Controls.Add( ( Control ) this.marketSizeValue );
    this.personalityTab.Controls.Add( ( Control ) this.closeToHomeValue );
    this.personalityTab.Controls.Add( ( Control ) this.playingTimeValue );
    this.personalityTab.Controls.Add( ( Control ) this.winningValue );
    this.personalityTab.Controls.Add( ( Control ) this.loyaltyValue );
    this.personalityTab.Controls.Add( ( Control ) this.securityValue );
    this.personalityTab.Controls.Add( ( Control ) this.moneyValue );
    this.personalityTab.Controls.Add( ( Control ) this.socialDispositionValue );
    this.personalityTab.Controls.Add( ( Control ) this.sportsmanshipValue );
    this.personalityTab.Controls.Add( ( Control ) this.teamPlayerValue );
    this.personalityTab.Controls.Add( ( Control ) this.competitivenessValue );
    this.personalityTab.Controls.Add( ( Control ) this.workEthicValue );
    this.personalityTab.Controls.Add( ( Control ) this.leadershipValue );
    this.personalityTab.Controls.Add( ( Control ) this.leadershipLabel );
    this.personalityTab.Controls.Add( ( Control ) this.leadershipBar );
    this.personalityTab.Controls.Add( ( Control ) this.playingTimeLabel );
    this.personalityTab.Controls.Add( ( Control ) this.playingTimeBar );
    this.personalityTab.Controls.Add( ( Control ) this.marketSizeLabel );
    this.personalityTab.Controls.Add( ( Control ) this.closeToHomeLabel );
    this.personalityTab.Controls.Add( ( Control ) this.moraleBonusLabel );
    this.personalityTab.Controls.Add( ( Control ) this.moneyLabel );
    this.personalityTab.Controls.Add( ( Control ) this.winningLabel );
    this.personalityTab.Controls.Add( ( Control ) this.teamRankLabel );
    this.personalityTab.Controls.Add( ( Control ) this.sportsmanshipLabel );
    this.personalityTab.Controls.Add( ( Control ) this.competitivenessLabel );
    this.personalityTab.Controls.Add( ( Control ) this.securityLabel );
    this.personalityTab.Controls.Add( ( Control ) this.loyaltyLabel );
    this.personalityTab.Controls.Add( ( Control ) this.workEthicLabel );
    this.personalityTab.Controls.Add( ( Control ) this.socialDispositionLabel );
    this.personalityTab.Controls.Add( ( Control ) this.moraleBar );
    this.personalityTab.Controls.Add( ( Control ) this.marketSizeBar );
    this.personalityTab.Controls.Add( ( Control ) this.closeToHomeBar );
    this.personalityTab.Controls.Add( ( Control ) this.moneyBar );
    this.personalityTab.Controls.Add( ( Control ) this.winningBar );
    this.personalityTab.Controls.Add( ( Control ) this.socialDispositionBar );
    this.personalityTab.Controls.Add( ( Control ) this.sportsmanshipBar );
    this.personalityTab.Controls.Add( ( Control ) this.loyaltyBar );
    this.personalityTab.Controls.Add( ( Control ) this.securityBar );
    this.personalityTab.Controls.Add( ( Control ) this.teamPlayerBar );
    this.personalityTab.Controls.Add( ( Control ) this.competitivenessBar );
    this.personalityTab.Controls.Add( ( Control ) this.workEthicBar );
    this.personalityTab.Location = new Point( 4, 21 );
    this.personalityTab.Name = "Personality";
    this.personalityTab.Padding = new Padding( 3 );
    this.personalityTab.Size = new Size( 749, 374 );
    this.personalityTab.TabIndex = 13;
    this.personalityTab.Text = "Personality";
    this.moraleValue.BackColor = Color.Transparent;
    this.moraleValue.BorderStyle = BorderStyle.FixedSingle;
    this.moraleValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.moraleValue.Location = new Point( 153, 340 );
    this.moraleValue.Name = "lb_amtMorale";
    this.moraleValue.Size = new Size( 39, 20 );
    this.moraleValue.TabIndex = 180;
    this.moraleValue.TextAlign = ContentAlignment.MiddleCenter;
    this.marketSizeValue.BackColor = Color.Transparent;
    this.marketSizeValue.BorderStyle = BorderStyle.FixedSingle;
    this.marketSizeValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.marketSizeValue.Location = new Point( 153, 314 );
    this.marketSizeValue.Name = "lb_amtMarketSize";
    this.marketSizeValue.Size = new Size( 39, 20 );
    this.marketSizeValue.TabIndex = 179;
    this.marketSizeValue.TextAlign = ContentAlignment.MiddleCenter;
    this.closeToHomeValue.BackColor = Color.Transparent;
    this.closeToHomeValue.BorderStyle = BorderStyle.FixedSingle;
    this.closeToHomeValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.closeToHomeValue.Location = new Point( 153, 288 );
    this.closeToHomeValue.Name = "lb_amtCtHome";
    this.closeToHomeValue.Size = new Size( 39, 20 );
    this.closeToHomeValue.TabIndex = 178;
    this.closeToHomeValue.TextAlign = ContentAlignment.MiddleCenter;
    this.playingTimeValue.BackColor = Color.Transparent;
    this.playingTimeValue.BorderStyle = BorderStyle.FixedSingle;
    this.playingTimeValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.playingTimeValue.Location = new Point( 153, 262 );
    this.playingTimeValue.Name = "lb_amtPlayingTime";
    this.playingTimeValue.Size = new Size( 39, 20 );
    this.playingTimeValue.TabIndex = 177;
    this.playingTimeValue.TextAlign = ContentAlignment.MiddleCenter;
    this.winningValue.BackColor = Color.Transparent;
    this.winningValue.BorderStyle = BorderStyle.FixedSingle;
    this.winningValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.winningValue.Location = new Point( 153, 236 );
    this.winningValue.Name = "lb_amtWinning";
    this.winningValue.Size = new Size( 39, 20 );
    this.winningValue.TabIndex = 176;
    this.winningValue.TextAlign = ContentAlignment.MiddleCenter;
    this.loyaltyValue.BackColor = Color.Transparent;
    this.loyaltyValue.BorderStyle = BorderStyle.FixedSingle;
    this.loyaltyValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.loyaltyValue.Location = new Point( 153, 210 );
    this.loyaltyValue.Name = "lb_amtLoyalty";
    this.loyaltyValue.Size = new Size( 39, 20 );
    this.loyaltyValue.TabIndex = 175;
    this.loyaltyValue.TextAlign = ContentAlignment.MiddleCenter;
    this.securityValue.BackColor = Color.Transparent;
    this.securityValue.BorderStyle = BorderStyle.FixedSingle;
    this.securityValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.securityValue.Location = new Point( 153, 184 );
    this.securityValue.Name = "lb_amtSecurity";
    this.securityValue.Size = new Size( 39, 20 );
    this.securityValue.TabIndex = 174;
    this.securityValue.TextAlign = ContentAlignment.MiddleCenter;
    this.moneyValue.BackColor = Color.Transparent;
    this.moneyValue.BorderStyle = BorderStyle.FixedSingle;
    this.moneyValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.moneyValue.Location = new Point( 153, 158 );
    this.moneyValue.Name = "lb_amtMoney";
    this.moneyValue.Size = new Size( 39, 20 );
    this.moneyValue.TabIndex = 173;
    this.moneyValue.TextAlign = ContentAlignment.MiddleCenter;
    this.socialDispositionValue.BackColor = Color.Transparent;
    this.socialDispositionValue.BorderStyle = BorderStyle.FixedSingle;
    this.socialDispositionValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.socialDispositionValue.Location = new Point( 153, 134 );
    this.socialDispositionValue.Name = "lb_amtSURank";
    this.socialDispositionValue.Size = new Size( 39, 20 );
    this.socialDispositionValue.TabIndex = 172;
    this.socialDispositionValue.TextAlign = ContentAlignment.MiddleCenter;
    this.sportsmanshipValue.BackColor = Color.Transparent;
    this.sportsmanshipValue.BorderStyle = BorderStyle.FixedSingle;
    this.sportsmanshipValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.sportsmanshipValue.Location = new Point( 153, 110 );
    this.sportsmanshipValue.Name = "lb_amtSportsman";
    this.sportsmanshipValue.Size = new Size( 39, 20 );
    this.sportsmanshipValue.TabIndex = 171;
    this.sportsmanshipValue.TextAlign = ContentAlignment.MiddleCenter;
    this.teamPlayerValue.BackColor = Color.Transparent;
    this.teamPlayerValue.BorderStyle = BorderStyle.FixedSingle;
    this.teamPlayerValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.teamPlayerValue.Location = new Point( 153, 86 );
    this.teamPlayerValue.Name = "lb_amtTeamRank";
    this.teamPlayerValue.Size = new Size( 39, 20 );
    this.teamPlayerValue.TabIndex = 170;
    this.teamPlayerValue.TextAlign = ContentAlignment.MiddleCenter;
    this.competitivenessValue.BackColor = Color.Transparent;
    this.competitivenessValue.BorderStyle = BorderStyle.FixedSingle;
    this.competitivenessValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.competitivenessValue.Location = new Point( 153, 62 );
    this.competitivenessValue.Name = "lb_amtCompetitive";
    this.competitivenessValue.Size = new Size( 39, 20 );
    this.competitivenessValue.TabIndex = 169;
    this.competitivenessValue.TextAlign = ContentAlignment.MiddleCenter;
    this.workEthicValue.BackColor = Color.Transparent;
    this.workEthicValue.BorderStyle = BorderStyle.FixedSingle;
    this.workEthicValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.workEthicValue.Location = new Point( 153, 38 );
    this.workEthicValue.Name = "lb_amtWorkEhtnic";
    this.workEthicValue.Size = new Size( 39, 20 );
    this.workEthicValue.TabIndex = 168;
    this.workEthicValue.TextAlign = ContentAlignment.MiddleCenter;
    this.leadershipValue.BackColor = Color.Transparent;
    this.leadershipValue.BorderStyle = BorderStyle.FixedSingle;
    this.leadershipValue.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.leadershipValue.Location = new Point( 153, 12 );
    this.leadershipValue.Name = "lb_amtLEadership";
    this.leadershipValue.Size = new Size( 39, 20 );
    this.leadershipValue.TabIndex = 167;
    this.leadershipValue.TextAlign = ContentAlignment.MiddleCenter;
    this.leadershipLabel.BackColor = Color.Transparent;
    this.leadershipLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.leadershipLabel.Location = new Point( 6, 12 );
    this.leadershipLabel.Name = "lb_lblLeadership";
    this.leadershipLabel.Size = new Size( 141, 20 );
    this.leadershipLabel.TabIndex = 166;
    this.leadershipLabel.Text = "Leadership*-10/10";
    this.leadershipLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.leadershipBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.leadershipBar.SetBorderColor( Color.Black );
    this.leadershipBar.SetBarStartColor( Color.Navy );
    this.leadershipBar.SetBarEndColor( Color.RoyalBlue );
    this.leadershipBar.SetLabelColor( Color.Black );
    this.leadershipBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.leadershipBar.ForeColor = Color.Black;
    this.leadershipBar.SetLabelStyle( BarLabelStyle.Value );
    this.leadershipBar.Location = new Point( 198, 12 );
    this.leadershipBar.Name = "hb_leadership";
    this.leadershipBar.SetValue( 50 );
    this.leadershipBar.SetMaximum( 100 );
    this.leadershipBar.SetMinimum( 0 );
    this.leadershipBar.Size = new Size( 536, 20 );
    this.leadershipBar.SetBarPadding( ( byte ) 0 );
    this.leadershipBar.SetStepCount( ( byte ) 10 );
    this.leadershipBar.TabIndex = 165;
    this.playingTimeLabel.BackColor = Color.Transparent;
    this.playingTimeLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.playingTimeLabel.Location = new Point( 6, 262 );
    this.playingTimeLabel.Name = "lb_lblPlayingTime";
    this.playingTimeLabel.Size = new Size( 141, 20 );
    this.playingTimeLabel.TabIndex = 164;
    this.playingTimeLabel.Text = "Playing Time*-10/10";
    this.playingTimeLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.playingTimeBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.playingTimeBar.SetBorderColor( Color.Black );
    this.playingTimeBar.SetBarStartColor( Color.Navy );
    this.playingTimeBar.SetBarEndColor( Color.RoyalBlue );
    this.playingTimeBar.SetLabelColor( Color.Black );
    this.playingTimeBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.playingTimeBar.ForeColor = Color.Black;
    this.playingTimeBar.SetLabelStyle( BarLabelStyle.Value );
    this.playingTimeBar.Location = new Point( 198, 262 );
    this.playingTimeBar.Name = "hb_playingTime";
    this.playingTimeBar.SetValue( 50 );
    this.playingTimeBar.SetMaximum( 100 );
    this.playingTimeBar.SetMinimum( 0 );
    this.playingTimeBar.Size = new Size( 536, 20 );
    this.playingTimeBar.SetBarPadding( ( byte ) 0 );
    this.playingTimeBar.SetStepCount( ( byte ) 10 );
    this.playingTimeBar.TabIndex = 163;
    this.marketSizeLabel.BackColor = Color.Transparent;
    this.marketSizeLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.marketSizeLabel.Location = new Point( 6, 314 );
    this.marketSizeLabel.Name = "lb_lblMarketSize";
    this.marketSizeLabel.Size = new Size( 141, 20 );
    this.marketSizeLabel.TabIndex = 162;
    this.marketSizeLabel.Text = "Market_Size*-10/10";
    this.marketSizeLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.closeToHomeLabel.BackColor = Color.Transparent;
    this.closeToHomeLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.closeToHomeLabel.Location = new Point( 6, 288 );
    this.closeToHomeLabel.Name = "lb_lblClosetoHome";
    this.closeToHomeLabel.Size = new Size( 141, 20 );
    this.closeToHomeLabel.TabIndex = 161;
    this.closeToHomeLabel.Text = "Close to Home*-10/10";
    this.closeToHomeLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.moraleBonusLabel.BackColor = Color.Transparent;
    this.moraleBonusLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.moraleBonusLabel.Location = new Point( 6, 340 );
    this.moraleBonusLabel.Name = "lb_lblMoraleBonus";
    this.moraleBonusLabel.Size = new Size( 141, 20 );
    this.moraleBonusLabel.TabIndex = 160;
    this.moraleBonusLabel.Text = "Morale Bonus*-10/10";
    this.moraleBonusLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.moneyLabel.BackColor = Color.Transparent;
    this.moneyLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.moneyLabel.Location = new Point( 6, 158 );
    this.moneyLabel.Name = "lb_lblMoney";
    this.moneyLabel.Size = new Size( 141, 20 );
    this.moneyLabel.TabIndex = 159;
    this.moneyLabel.Text = "Money*-10/10";
    this.moneyLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.winningLabel.BackColor = Color.Transparent;
    this.winningLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.winningLabel.Location = new Point( 6, 236 );
    this.winningLabel.Name = "lb_lblWinning";
    this.winningLabel.Size = new Size( 141, 20 );
    this.winningLabel.TabIndex = 158;
    this.winningLabel.Text = "Winning*-10/10";
    this.winningLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.teamRankLabel.BackColor = Color.Transparent;
    this.teamRankLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.teamRankLabel.Location = new Point( 6, 86 );
    this.teamRankLabel.Name = "lb_lblTeamRank";
    this.teamRankLabel.Size = new Size( 141, 20 );
    this.teamRankLabel.TabIndex = 153;
    this.teamRankLabel.Text = "Team Rank*-10/10";
    this.teamRankLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.sportsmanshipLabel.BackColor = Color.Transparent;
    this.sportsmanshipLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.sportsmanshipLabel.Location = new Point( 6, 110 );
    this.sportsmanshipLabel.Name = "lb_lblSportsmanship";
    this.sportsmanshipLabel.Size = new Size( 141, 20 );
    this.sportsmanshipLabel.TabIndex = 151;
    this.sportsmanshipLabel.Text = "Sportsmanship*-10/10";
    this.sportsmanshipLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.competitivenessLabel.BackColor = Color.Transparent;
    this.competitivenessLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.competitivenessLabel.Location = new Point( 6, 62 );
    this.competitivenessLabel.Name = "lb_lblCompetitiveness";
    this.competitivenessLabel.Size = new Size( 141, 20 );
    this.competitivenessLabel.TabIndex = 152;
    this.competitivenessLabel.Text = "Competitiveness*-10/10";
    this.competitivenessLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.securityLabel.BackColor = Color.Transparent;
    this.securityLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.securityLabel.Location = new Point( 6, 184 );
    this.securityLabel.Name = "lb_lblSecurity";
    this.securityLabel.Size = new Size( 141, 20 );
    this.securityLabel.TabIndex = 154;
    this.securityLabel.Text = "Security*-10/10";
    this.securityLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.loyaltyLabel.BackColor = Color.Transparent;
    this.loyaltyLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.loyaltyLabel.Location = new Point( 6, 210 );
    this.loyaltyLabel.Name = "lb_lblLoyalty";
    this.loyaltyLabel.Size = new Size( 141, 20 );
    this.loyaltyLabel.TabIndex = 155;
    this.loyaltyLabel.Text = "Loyalty*-10/10";
    this.loyaltyLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.workEthicLabel.BackColor = Color.Transparent;
    this.workEthicLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.workEthicLabel.Location = new Point( 6, 38 );
    this.workEthicLabel.Name = "lb_lblWorkEthnic";
    this.workEthicLabel.Size = new Size( 141, 20 );
    this.workEthicLabel.TabIndex = 156;
    this.workEthicLabel.Text = "Work Ethnic*-10/10";
    this.workEthicLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.socialDispositionLabel.BackColor = Color.Transparent;
    this.socialDispositionLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.socialDispositionLabel.Location = new Point( 6, 134 );
    this.socialDispositionLabel.Name = "lb_lblSocialDisposition";
    this.socialDispositionLabel.Size = new Size( 141, 20 );
    this.socialDispositionLabel.TabIndex = 157;
    this.socialDispositionLabel.Text = "Social Disposition*-10/10";
    this.socialDispositionLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.moraleBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.moraleBar.SetBorderColor( Color.Black );
    this.moraleBar.SetBarStartColor( Color.Navy );
    this.moraleBar.SetBarEndColor( Color.RoyalBlue );
    this.moraleBar.SetLabelColor( Color.Black );
    this.moraleBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.moraleBar.ForeColor = Color.Black;
    this.moraleBar.SetLabelStyle( BarLabelStyle.Value );
    this.moraleBar.Location = new Point( 198, 340 );
    this.moraleBar.Name = "hb_morale";
    this.moraleBar.SetValue( 50 );
    this.moraleBar.SetMaximum( 100 );
    this.moraleBar.SetMinimum( 0 );
    this.moraleBar.Size = new Size( 536, 20 );
    this.moraleBar.SetBarPadding( ( byte ) 0 );
    this.moraleBar.SetStepCount( ( byte ) 10 );
    this.moraleBar.TabIndex = 150;
    this.marketSizeBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.marketSizeBar.SetBorderColor( Color.Black );
    this.marketSizeBar.SetBarStartColor( Color.Navy );
    this.marketSizeBar.SetBarEndColor( Color.RoyalBlue );
    this.marketSizeBar.SetLabelColor( Color.Black );
    this.marketSizeBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.marketSizeBar.ForeColor = Color.Black;
    this.marketSizeBar.SetLabelStyle( BarLabelStyle.Value );
    this.marketSizeBar.Location = new Point( 198, 314 );
    this.marketSizeBar.Name = "hb_holdCloseToHome";
    this.marketSizeBar.SetValue( 50 );
    this.marketSizeBar.SetMaximum( 100 );
    this.marketSizeBar.SetMinimum( 0 );
    this.marketSizeBar.Size = new Size( 536, 20 );
    this.marketSizeBar.SetBarPadding( ( byte ) 0 );
    this.marketSizeBar.SetStepCount( ( byte ) 10 );
    this.marketSizeBar.TabIndex = 149;
    this.closeToHomeBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.closeToHomeBar.SetBorderColor( Color.Black );
    this.closeToHomeBar.SetBarStartColor( Color.Navy );
    this.closeToHomeBar.SetBarEndColor( Color.RoyalBlue );
    this.closeToHomeBar.SetLabelColor( Color.Black );
    this.closeToHomeBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.closeToHomeBar.ForeColor = Color.Black;
    this.closeToHomeBar.SetLabelStyle( BarLabelStyle.Value );
    this.closeToHomeBar.Location = new Point( 198, 288 );
    this.closeToHomeBar.Name = "hb_moraleBonus";
    this.closeToHomeBar.SetValue( 50 );
    this.closeToHomeBar.SetMaximum( 100 );
    this.closeToHomeBar.SetMinimum( 0 );
    this.closeToHomeBar.Size = new Size( 536, 20 );
    this.closeToHomeBar.SetBarPadding( ( byte ) 0 );
    this.closeToHomeBar.SetStepCount( ( byte ) 10 );
    this.closeToHomeBar.TabIndex = 148;
    this.moneyBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.moneyBar.SetBorderColor( Color.Black );
    this.moneyBar.SetBarStartColor( Color.Navy );
    this.moneyBar.SetBarEndColor( Color.RoyalBlue );
    this.moneyBar.SetLabelColor( Color.Black );
    this.moneyBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.moneyBar.ForeColor = Color.Black;
    this.moneyBar.SetLabelStyle( BarLabelStyle.Value );
    this.moneyBar.Location = new Point( 198, 158 );
    this.moneyBar.Name = "hb_holdMoney";
    this.moneyBar.SetValue( 50 );
    this.moneyBar.SetMaximum( 100 );
    this.moneyBar.SetMinimum( 0 );
    this.moneyBar.Size = new Size( 536, 20 );
    this.moneyBar.SetBarPadding( ( byte ) 0 );
    this.moneyBar.SetStepCount( ( byte ) 10 );
    this.moneyBar.TabIndex = 147;
    this.winningBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.winningBar.SetBorderColor( Color.Black );
    this.winningBar.SetBarStartColor( Color.Navy );
    this.winningBar.SetBarEndColor( Color.RoyalBlue );
    this.winningBar.SetLabelColor( Color.Black );
    this.winningBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.winningBar.ForeColor = Color.Black;
    this.winningBar.SetLabelStyle( BarLabelStyle.Value );
    this.winningBar.Location = new Point( 198, 236 );
    this.winningBar.Name = "hb_holdWinning";
    this.winningBar.SetValue( 50 );
    this.winningBar.SetMaximum( 100 );
    this.winningBar.SetMinimum( 0 );
    this.winningBar.Size = new Size( 536, 20 );
    this.winningBar.SetBarPadding( ( byte ) 0 );
    this.winningBar.SetStepCount( ( byte ) 10 );
    this.winningBar.TabIndex = 146;
    this.socialDispositionBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.socialDispositionBar.SetBorderColor( Color.Black );
    this.socialDispositionBar.SetBarStartColor( Color.Navy );
    this.socialDispositionBar.SetBarEndColor( Color.RoyalBlue );
    this.socialDispositionBar.SetLabelColor( Color.Black );
    this.socialDispositionBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.socialDispositionBar.ForeColor = Color.Black;
    this.socialDispositionBar.SetLabelStyle( BarLabelStyle.Value );
    this.socialDispositionBar.Location = new Point( 198, 134 );
    this.socialDispositionBar.Name = "hb_holdSURank";
    this.socialDispositionBar.SetValue( 50 );
    this.socialDispositionBar.SetMaximum( 100 );
    this.socialDispositionBar.SetMinimum( 0 );
    this.socialDispositionBar.Size = new Size( 536, 20 );
    this.socialDispositionBar.SetBarPadding( ( byte ) 0 );
    this.socialDispositionBar.SetStepCount( ( byte ) 10 );
    this.socialDispositionBar.TabIndex = 145;
    this.sportsmanshipBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.sportsmanshipBar.SetBorderColor( Color.Black );
    this.sportsmanshipBar.SetBarStartColor( Color.Navy );
    this.sportsmanshipBar.SetBarEndColor( Color.RoyalBlue );
    this.sportsmanshipBar.SetLabelColor( Color.Black );
    this.sportsmanshipBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.sportsmanshipBar.ForeColor = Color.Black;
    this.sportsmanshipBar.SetLabelStyle( BarLabelStyle.Value );
    this.sportsmanshipBar.Location = new Point( 198, 110 );
    this.sportsmanshipBar.Name = "hb_sportsman";
    this.sportsmanshipBar.SetValue( 50 );
    this.sportsmanshipBar.SetMaximum( 100 );
    this.sportsmanshipBar.SetMinimum( 0 );
    this.sportsmanshipBar.Size = new Size( 536, 20 );
    this.sportsmanshipBar.SetBarPadding( ( byte ) 0 );
    this.sportsmanshipBar.SetStepCount( ( byte ) 10 );
    this.sportsmanshipBar.TabIndex = 144;
    this.loyaltyBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.loyaltyBar.SetBorderColor( Color.Black );
    this.loyaltyBar.SetBarStartColor( Color.Navy );
    this.loyaltyBar.SetBarEndColor( Color.RoyalBlue );
    this.loyaltyBar.SetLabelColor( Color.Black );
    this.loyaltyBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.loyaltyBar.ForeColor = Color.Black;
    this.loyaltyBar.SetLabelStyle( BarLabelStyle.Value );
    this.loyaltyBar.Location = new Point( 198, 210 );
    this.loyaltyBar.Name = "hb_holdLoyalty";
    this.loyaltyBar.SetValue( 50 );
    this.loyaltyBar.SetMaximum( 100 );
    this.loyaltyBar.SetMinimum( 0 );
    this.loyaltyBar.Size = new Size( 536, 20 );
    this.loyaltyBar.SetBarPadding( ( byte ) 0 );
    this.loyaltyBar.SetStepCount( ( byte ) 10 );
    this.loyaltyBar.TabIndex = 143;
    this.securityBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.securityBar.SetBorderColor( Color.Black );
    this.securityBar.SetBarStartColor( Color.Navy );
    this.securityBar.SetBarEndColor( Color.RoyalBlue );
    this.securityBar.SetLabelColor( Color.Black );
    this.securityBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.securityBar.ForeColor = Color.Black;
    this.securityBar.SetLabelStyle( BarLabelStyle.Value );
    this.securityBar.Location = new Point( 198, 184 );
    this.securityBar.Name = "hb_holdSecurity";
    this.securityBar.SetValue( 50 );
    this.securityBar.SetMaximum( 100 );
    this.securityBar.SetMinimum( 0 );
    this.securityBar.Size = new Size( 536, 20 );
    this.securityBar.SetBarPadding( ( byte ) 0 );
    this.securityBar.SetStepCount( ( byte ) 10 );
    this.securityBar.TabIndex = 142;
    this.teamPlayerBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.teamPlayerBar.SetBorderColor( Color.Black );
    this.teamPlayerBar.SetBarStartColor( Color.Navy );
    this.teamPlayerBar.SetBarEndColor( Color.RoyalBlue );
    this.teamPlayerBar.SetLabelColor( Color.Black );
    this.teamPlayerBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.teamPlayerBar.ForeColor = Color.Black;
    this.teamPlayerBar.SetLabelStyle( BarLabelStyle.Value );
    this.teamPlayerBar.Location = new Point( 198, 86 );
    this.teamPlayerBar.Name = "hb_holdTeamRank";
    this.teamPlayerBar.SetValue( 50 );
    this.teamPlayerBar.SetMaximum( 100 );
    this.teamPlayerBar.SetMinimum( 0 );
    this.teamPlayerBar.Size = new Size( 536, 20 );
    this.teamPlayerBar.SetBarPadding( ( byte ) 0 );
    this.teamPlayerBar.SetStepCount( ( byte ) 10 );
    this.teamPlayerBar.TabIndex = 141;
    this.competitivenessBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.competitivenessBar.SetBorderColor( Color.Black );
    this.competitivenessBar.SetBarStartColor( Color.Navy );
    this.competitivenessBar.SetBarEndColor( Color.RoyalBlue );
    this.competitivenessBar.SetLabelColor( Color.Black );
    this.competitivenessBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.competitivenessBar.ForeColor = Color.Black;
    this.competitivenessBar.SetLabelStyle( BarLabelStyle.Value );
    this.competitivenessBar.Location = new Point( 198, 62 );
    this.competitivenessBar.Name = "hb_holdCompetitive";
    this.competitivenessBar.SetValue( 50 );
    this.competitivenessBar.SetMaximum( 100 );
    this.competitivenessBar.SetMinimum( 0 );
    this.competitivenessBar.Size = new Size( 536, 20 );
    this.competitivenessBar.SetBarPadding( ( byte ) 0 );
    this.competitivenessBar.SetStepCount( ( byte ) 10 );
    this.competitivenessBar.TabIndex = 140;
    this.workEthicBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
    this.workEthicBar.SetBorderColor( Color.Black );
    this.workEthicBar.SetBarStartColor( Color.Navy );
    this.workEthicBar.SetBarEndColor( Color.RoyalBlue );
    this.workEthicBar.SetLabelColor( Color.Black );
    this.workEthicBar.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.workEthicBar.ForeColor = Color.Black;
    this.workEthicBar.SetLabelStyle( BarLabelStyle.Value );
    this.workEthicBar.Location = new Point( 198, 38 );
    this.workEthicBar.Name = "hb_holdWorkEthnic";
    this.workEthicBar.SetValue( 50 );
    this.workEthicBar.SetMaximum( 100 );
    this.workEthicBar.SetMinimum( 0 );
    this.workEthicBar.Size = new Size( 536, 20 );
    this.workEthicBar.SetBarPadding( ( byte ) 0 );
    this.workEthicBar.SetStepCount( ( byte ) 10 );
    this.workEthicBar.TabIndex = 139;
    this.generalTab.BackColor = Color.White;
    this.generalTab.Controls.Add( ( Control ) this.generalBrowser );
    this.generalTab.Location = new Point( 4, 21 );
    this.generalTab.Name = "General";
    this.generalTab.Size = new Size( 749, 374 );
    this.generalTab.TabIndex = 2;
    this.generalTab.Text = "General";
    this.generalBrowser.Dock = DockStyle.Fill;
    this.generalBrowser.SetPendingHtml( ( string ) null );
    this.generalBrowser.Location = new Point( 0, 0 );
    this.generalBrowser.MinimumSize = new Size( 20, 20 );
    this.generalBrowser.Name = "Player_General";
    this.generalBrowser.ScriptErrorsSuppressed = true;
    this.generalBrowser.Size = new Size( 749, 374 );
    this.generalBrowser.TabIndex = 0;
    this.generalBrowser.WebBrowserShortcutsEnabled = false;
    this.currentSeasonTab.Controls.Add( ( Control ) this.currentSeasonBrowser );
    this.currentSeasonTab.Location = new Point( 4, 21 );
    this.currentSeasonTab.Name = "Current_Season";
    this.currentSeasonTab.Padding = new Padding( 3 );
    this.currentSeasonTab.Size = new Size( 749, 374 );
    this.currentSeasonTab.TabIndex = 12;
    this.currentSeasonTab.Text = "Current Season";
    this.currentSeasonBrowser.Dock = DockStyle.Fill;
    this.currentSeasonBrowser.SetPendingHtml( ( string ) null );
    this.currentSeasonBrowser.Location = new Point( 3, 3 );
    this.currentSeasonBrowser.MinimumSize = new Size( 20, 20 );
    this.currentSeasonBrowser.Name = "PlayerCurrentSeason";
    this.currentSeasonBrowser.ScriptErrorsSuppressed = true;
    this.currentSeasonBrowser.Size = new Size( 743, 368 );
    this.currentSeasonBrowser.TabIndex = 1;
    this.currentSeasonBrowser.WebBrowserShortcutsEnabled = false;
    this.careerTab.Controls.Add( ( Control ) this.careerBrowser );
    this.careerTab.Location = new Point( 4, 21 );
    this.careerTab.Name = "Career";
    this.careerTab.Size = new Size( 749, 374 );
    this.careerTab.TabIndex = 3;
    this.careerTab.Text = "Career";
    this.careerBrowser.Dock = DockStyle.Fill;
    this.careerBrowser.SetPendingHtml( ( string ) null );
    this.careerBrowser.Location = new Point( 0, 0 );
    this.careerBrowser.MinimumSize = new Size( 20, 20 );
    this.careerBrowser.Name = "PlayerCareer";
    this.careerBrowser.ScriptErrorsSuppressed = true;
    this.careerBrowser.Size = new Size( 749, 374 );
    this.careerBrowser.TabIndex = 0;
    this.careerBrowser.WebBrowserShortcutsEnabled = false;
    this.streaksTab.Controls.Add( ( Control ) this.streaksGrid );
    this.streaksTab.Location = new Point( 4, 21 );
    this.streaksTab.Name = "Streaks";
    this.streaksTab.Size = new Size( 749, 374 );
    this.streaksTab.TabIndex = 7;
    this.streaksTab.Text = "Streaks";
    this.streaksGrid.AllowUserToAddRows = false;
    this.streaksGrid.AllowUserToDeleteRows = false;
    this.streaksGrid.AllowUserToOrderColumns = true;
    this.streaksGrid.AllowUserToResizeRows = false;
    gridViewCellStyle1.BackColor = Color.WhiteSmoke;
    gridViewCellStyle1.ForeColor = Color.Black;
    gridViewCellStyle1.SelectionBackColor = Color.NavajoWhite;
    gridViewCellStyle1.SelectionForeColor = Color.Black;
    this.streaksGrid.SetAlternatingRowsDefaultCellStyle( gridViewCellStyle1 );
    this.streaksGrid.AutoGenerateColumns = false;
    this.streaksGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
    gridViewCellStyle2.BackColor = SystemColors.Control;
    gridViewCellStyle2.Font = new System.Drawing.Font( "Tahoma", 7f );
    gridViewCellStyle2.ForeColor = SystemColors.ControlText;
    this.streaksGrid.ColumnHeadersDefaultCellStyle = gridViewCellStyle2;
    this.streaksGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.streaksGrid.Columns.AddRange( ( DataGridViewColumn ) this.seasonColumn, ( DataGridViewColumn ) this.detailTypeColumn, ( DataGridViewColumn ) this.seasonValueColumn, ( DataGridViewColumn ) this.currentStreakColumn );
    this.streaksGrid.DataSource = this.streaksBindingSource;
    gridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
    gridViewCellStyle3.BackColor = Color.White;
    gridViewCellStyle3.Font = new System.Drawing.Font( "Tahoma", 7f );
    gridViewCellStyle3.ForeColor = Color.Black;
    gridViewCellStyle3.SelectionBackColor = Color.NavajoWhite;
    gridViewCellStyle3.SelectionForeColor = Color.Black;
    gridViewCellStyle3.WrapMode = DataGridViewTriState.False;
    this.streaksGrid.SetDefaultCellStyle( gridViewCellStyle3 );
    this.streaksGrid.Dock = DockStyle.Fill;
    this.streaksGrid.SetIsFlagged( false );
    this.streaksGrid.Location = new Point( 0, 0 );
    this.streaksGrid.SetSelectedTeam( ( PFS.Team ) null );
    this.streaksGrid.Name = "pc_playerStreaks";
    this.streaksGrid.ReadOnly = true;
    gridViewCellStyle4.BackColor = SystemColors.Control;
    gridViewCellStyle4.Font = new System.Drawing.Font( "Tahoma", 7f );
    gridViewCellStyle4.ForeColor = SystemColors.ControlText;
    this.streaksGrid.RowHeadersDefaultCellStyle = gridViewCellStyle4;
    this.streaksGrid.RowHeadersVisible = false;
    gridViewCellStyle5.BackColor = Color.White;
    gridViewCellStyle5.ForeColor = Color.Black;
    gridViewCellStyle5.SelectionBackColor = Color.NavajoWhite;
    gridViewCellStyle5.SelectionForeColor = Color.Black;
    this.streaksGrid.SetRowsDefaultCellStyle( gridViewCellStyle5 );
    this.streaksGrid.RowTemplate.Height = 24;
    this.streaksGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
    this.streaksGrid.Size = new Size( 749, 374 );
    this.streaksGrid.TabIndex = 0;
    this.seasonColumn.DataPropertyName = "Season";
    this.seasonColumn.HeaderText = "Season";
    this.seasonColumn.Name = "Season";
    this.seasonColumn.ReadOnly = true;
    this.seasonColumn.Visible = false;
    this.detailTypeColumn.DataPropertyName = "DetailType";
    this.detailTypeColumn.FillWeight = 200f;
    this.detailTypeColumn.HeaderText = "Detail Type";
    this.detailTypeColumn.MinimumWidth = 100;
    this.detailTypeColumn.Name = "StreakType";
    this.detailTypeColumn.ReadOnly = true;
    this.seasonValueColumn.DataPropertyName = "Season_Value";
    this.seasonValueColumn.HeaderText = "Season";
    this.seasonValueColumn.Name = "Season_Value";
    this.seasonValueColumn.ReadOnly = true;
    this.currentStreakColumn.DataPropertyName = "Current_Streak";
    this.currentStreakColumn.HeaderText = "Current Streak";
    this.currentStreakColumn.Name = "Current_Streak";
    this.currentStreakColumn.ReadOnly = true;
    this.streaksBindingSource.DataSource = typeof( StreakDetail );
    this.gameLogTab.Controls.Add( ( Control ) this.gameLogBrowser );
    this.gameLogTab.Location = new Point( 4, 21 );
    this.gameLogTab.Name = "Game Log";
    this.gameLogTab.Size = new Size( 749, 374 );
    this.gameLogTab.TabIndex = 8;
    this.gameLogTab.Text = "Game Log";
    this.gameLogBrowser.Dock = DockStyle.Fill;
    this.gameLogBrowser.SetPendingHtml( ( string ) null );
    this.gameLogBrowser.Location = new Point( 0, 0 );
    this.gameLogBrowser.MinimumSize = new Size( 20, 20 );
    this.gameLogBrowser.Name = "PlayerGameLog";
    this.gameLogBrowser.ScriptErrorsSuppressed = true;
    this.gameLogBrowser.Size = new Size( 749, 374 );
    this.gameLogBrowser.TabIndex = 0;
    this.gameLogBrowser.WebBrowserShortcutsEnabled = false;
    this.progressionTab.Controls.Add( ( Control ) this.progressionChart );
    this.progressionTab.Location = new Point( 4, 21 );
    this.progressionTab.Name = "Progression";
    this.progressionTab.Padding = new Padding( 3 );
    this.progressionTab.Size = new Size( 749, 374 );
    this.progressionTab.TabIndex = 9;
    this.progressionTab.Text = "Progression";
    try {
    this.progressionChart.BorderSkin.BackColor = Color.FromArgb( 19, 54, 74 );
    this.progressionChart.BorderSkin.SkinStyle = BorderSkinStyle.FrameThin1;
    chartArea.AxisX.LabelAutoFitMaxFontSize = 8;
    chartArea.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.IncreaseFont | LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.LabelsAngleStep45 | LabelAutoFitStyles.LabelsAngleStep90;
    chartArea.AxisX.LabelStyle.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    chartArea.AxisX2.IsLabelAutoFit = false;
    chartArea.AxisX2.LabelStyle.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    chartArea.AxisY.IsLabelAutoFit = false;
    chartArea.AxisY.LabelStyle.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    chartArea.AxisY2.IsLabelAutoFit = false;
    chartArea.AxisY2.LabelStyle.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    chartArea.BackColor = Color.White;
    chartArea.BackGradientStyle = GradientStyle.TopBottom;
    chartArea.BackSecondaryColor = Color.Gainsboro;
    chartArea.Name = "ChartArea1";
    this.progressionChart.ChartAreas.Add( chartArea );
    this.progressionChart.Dock = DockStyle.Fill;
    legend.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    legend.IsTextAutoFit = false;
    legend.Name = "Legend1";
    this.progressionChart.Legends.Add( legend );
    this.progressionChart.Location = new Point( 3, 3 );
    this.progressionChart.Name = "ChartAttributes";
    this.progressionChart.Palette = ChartColorPalette.Bright;
    series1.BorderWidth = 2;
    series1.ChartArea = "ChartArea1";
    series1.ChartType = SeriesChartType.Spline;
    series1.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series1.Legend = "Legend1";
    series1.Name = "Strength";
    series2.BorderWidth = 2;
    series2.ChartArea = "ChartArea1";
    series2.ChartType = SeriesChartType.Spline;
    series2.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series2.Legend = "Legend1";
    series2.Name = "Speed";
    series3.BorderWidth = 2;
    series3.ChartArea = "ChartArea1";
    series3.ChartType = SeriesChartType.Spline;
    series3.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series3.Legend = "Legend1";
    series3.Name = "Agility";
    series4.BorderWidth = 2;
    series4.ChartArea = "ChartArea1";
    series4.ChartType = SeriesChartType.Spline;
    series4.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series4.Legend = "Legend1";
    series4.Name = "Arm";
    series5.BorderWidth = 2;
    series5.ChartArea = "ChartArea1";
    series5.ChartType = SeriesChartType.Spline;
    series5.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series5.Legend = "Legend1";
    series5.Name = "Hands";
    series6.BorderWidth = 2;
    series6.ChartArea = "ChartArea1";
    series6.ChartType = SeriesChartType.Spline;
    series6.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series6.Legend = "Legend1";
    series6.Name = "Intelligence";
    series7.BorderWidth = 2;
    series7.ChartArea = "ChartArea1";
    series7.ChartType = SeriesChartType.Spline;
    series7.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series7.Legend = "Legend1";
    series7.Name = "PlayerRating";
    series8.BorderWidth = 2;
    series8.ChartArea = "ChartArea1";
    series8.ChartType = SeriesChartType.Spline;
    series8.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series8.Legend = "Legend1";
    series8.Name = "PassBlockingAbility";
    series9.BorderWidth = 2;
    series9.ChartArea = "ChartArea1";
    series9.ChartType = SeriesChartType.Spline;
    series9.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series9.Legend = "Legend1";
    series9.Name = "RunBlockingAbility";
    series10.BorderWidth = 2;
    series10.ChartArea = "ChartArea1";
    series10.ChartType = SeriesChartType.Spline;
    series10.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series10.Legend = "Legend1";
    series10.Name = "Tackling";
    series11.BorderWidth = 2;
    series11.ChartArea = "ChartArea1";
    series11.ChartType = SeriesChartType.Spline;
    series11.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series11.Legend = "Legend1";
    series11.Name = "PuntPower";
    series12.BorderWidth = 2;
    series12.ChartArea = "ChartArea1";
    series12.ChartType = SeriesChartType.Spline;
    series12.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    series12.Legend = "Legend1";
    series12.Name = "PuntAccuracy";
    this.progressionChart.Series.Add( series1 );
    this.progressionChart.Series.Add( series2 );
    this.progressionChart.Series.Add( series3 );
    this.progressionChart.Series.Add( series4 );
    this.progressionChart.Series.Add( series5 );
    this.progressionChart.Series.Add( series6 );
    this.progressionChart.Series.Add( series7 );
    this.progressionChart.Series.Add( series8 );
    this.progressionChart.Series.Add( series9 );
    this.progressionChart.Series.Add( series10 );
    this.progressionChart.Series.Add( series11 );
    this.progressionChart.Series.Add( series12 );
    } catch ( Exception ) { } // Mono: see BeginInit above (its chart parts are unset or unimplemented here)
    this.progressionChart.Size = new Size( 743, 368 );
    this.progressionChart.TabIndex = 0;
    this.progressionChart.Text = "ChartAttributes";
    this.awardsTab.BackgroundImage = ( Image ) ImageResources.ImageResource09();
    this.awardsTab.Controls.Add( ( Control ) this.championshipsLabel );
    this.awardsTab.Controls.Add( ( Control ) this.rookieOfYearLabel );
    this.awardsTab.Controls.Add( ( Control ) this.playoffMvpLabel );
    this.awardsTab.Controls.Add( ( Control ) this.mvpLabel );
    this.awardsTab.Controls.Add( ( Control ) this.proBowlLabel );
    this.awardsTab.Controls.Add( ( Control ) this.playerOfYearLabel );
    this.awardsTab.Controls.Add( ( Control ) this.playerOfWeekLabel );
    this.awardsTab.Controls.Add( ( Control ) this.playerOfGameLabel );
    this.awardsTab.Location = new Point( 4, 21 );
    this.awardsTab.Name = "Awards";
    this.awardsTab.Padding = new Padding( 3 );
    this.awardsTab.Size = new Size( 749, 374 );
    this.awardsTab.TabIndex = 10;
    this.awardsTab.Text = "Awards";
    this.championshipsLabel.AutoSize = true;
    this.championshipsLabel.BackColor = Color.Transparent;
    this.championshipsLabel.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.championshipsLabel.ForeColor = Color.Black;
    this.championshipsLabel.Location = new Point( 6, 279 );
    this.championshipsLabel.MaximumSize = new Size( 700, 35 );
    this.championshipsLabel.Name = "lb_popChampion";
    this.championshipsLabel.Size = new Size( 99, 13 );
    this.championshipsLabel.TabIndex = 160;
    this.championshipsLabel.Text = "Label2";
    this.rookieOfYearLabel.AutoSize = true;
    this.rookieOfYearLabel.BackColor = Color.Transparent;
    this.rookieOfYearLabel.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.rookieOfYearLabel.ForeColor = Color.Black;
    this.rookieOfYearLabel.Location = new Point( 6, 321 );
    this.rookieOfYearLabel.MaximumSize = new Size( 700, 35 );
    this.rookieOfYearLabel.Name = "lb_ROTY";
    this.rookieOfYearLabel.Size = new Size( 35, 13 );
    this.rookieOfYearLabel.TabIndex = 159;
    this.rookieOfYearLabel.Text = "Label7";
    this.playoffMvpLabel.AutoSize = true;
    this.playoffMvpLabel.BackColor = Color.Transparent;
    this.playoffMvpLabel.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.playoffMvpLabel.ForeColor = Color.Black;
    this.playoffMvpLabel.Location = new Point( 6, 237 );
    this.playoffMvpLabel.MaximumSize = new Size( 700, 35 );
    this.playoffMvpLabel.Name = "lb_PlayoffMVP";
    this.playoffMvpLabel.Size = new Size( 75, 13 );
    this.playoffMvpLabel.TabIndex = 158;
    this.playoffMvpLabel.Text = "Playoff MVP";
    this.mvpLabel.AutoSize = true;
    this.mvpLabel.BackColor = Color.Transparent;
    this.mvpLabel.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.mvpLabel.ForeColor = Color.Black;
    this.mvpLabel.Location = new Point( 6, 195 );
    this.mvpLabel.MaximumSize = new Size( 700, 35 );
    this.mvpLabel.Name = "lb_MVP";
    this.mvpLabel.Size = new Size( 36, 13 );
    this.mvpLabel.TabIndex = 157;
    this.mvpLabel.Text = "Label5";
    this.proBowlLabel.AutoSize = true;
    this.proBowlLabel.BackColor = Color.Transparent;
    this.proBowlLabel.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.proBowlLabel.ForeColor = Color.Black;
    this.proBowlLabel.Location = new Point( 6, 153 );
    this.proBowlLabel.MaximumSize = new Size( 700, 35 );
    this.proBowlLabel.Name = "lb_amtProBowl";
    this.proBowlLabel.Size = new Size( 58, 13 );
    this.proBowlLabel.TabIndex = 156;
    this.proBowlLabel.Text = "Pro Bowl";
    this.playerOfYearLabel.AutoSize = true;
    this.playerOfYearLabel.BackColor = Color.Transparent;
    this.playerOfYearLabel.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.playerOfYearLabel.ForeColor = Color.Black;
    this.playerOfYearLabel.Location = new Point( 6, 111 );
    this.playerOfYearLabel.MaximumSize = new Size( 700, 35 );
    this.playerOfYearLabel.Name = "lb_amtPOTY";
    this.playerOfYearLabel.Size = new Size( 34, 13 );
    this.playerOfYearLabel.TabIndex = 155;
    this.playerOfYearLabel.Text = "Label4";
    this.playerOfWeekLabel.AutoSize = true;
    this.playerOfWeekLabel.BackColor = Color.Transparent;
    this.playerOfWeekLabel.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.playerOfWeekLabel.ForeColor = Color.Black;
    this.playerOfWeekLabel.Location = new Point( 6, 69 );
    this.playerOfWeekLabel.MaximumSize = new Size( 700, 35 );
    this.playerOfWeekLabel.Name = "lb_amtPOTW";
    this.playerOfWeekLabel.Size = new Size( 39, 13 );
    this.playerOfWeekLabel.TabIndex = 154;
    this.playerOfWeekLabel.Text = "Label3";
    this.playerOfGameLabel.AutoSize = true;
    this.playerOfGameLabel.BackColor = Color.Transparent;
    this.playerOfGameLabel.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.playerOfGameLabel.ForeColor = Color.Black;
    this.playerOfGameLabel.Location = new Point( 6, 27 );
    this.playerOfGameLabel.MaximumSize = new Size( 700, 35 );
    this.playerOfGameLabel.Name = "lb_amtPOTG";
    this.playerOfGameLabel.Size = new Size( 37, 13 );
    this.playerOfGameLabel.TabIndex = 153;
    this.playerOfGameLabel.Text = "Label1";
    this.historyTab.Controls.Add( ( Control ) this.historyBrowser );
    this.historyTab.Location = new Point( 4, 21 );
    this.historyTab.Name = "Personality_History";
    this.historyTab.Padding = new Padding( 3 );
    this.historyTab.Size = new Size( 749, 374 );
    this.historyTab.TabIndex = 11;
    this.historyTab.Text = "History";
    this.historyBrowser.Dock = DockStyle.Fill;
    this.historyBrowser.SetPendingHtml( ( string ) null );
    this.historyBrowser.Location = new Point( 3, 3 );
    this.historyBrowser.MinimumSize = new Size( 20, 20 );
    this.historyBrowser.Name = "PlayerHistory";
    this.historyBrowser.ScriptErrorsSuppressed = true;
    this.historyBrowser.Size = new Size( 743, 368 );
    this.historyBrowser.TabIndex = 1;
    this.historyBrowser.WebBrowserShortcutsEnabled = false;
    this.injuryLabel.BackColor = Color.Transparent;
    this.injuryLabel.Font = new System.Drawing.Font( "Tahoma", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.injuryLabel.ForeColor = Color.Red;
    this.injuryLabel.Location = new Point( 13, 149 );
    this.injuryLabel.Name = "Injury Report";
    this.injuryLabel.Size = new Size( 346, 23 );
    this.injuryLabel.TabIndex = 9;
    this.injuryLabel.Text = "Injury Report";
    this.injuryLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.ageLabel.BackColor = Color.Transparent;
    this.ageLabel.Font = new System.Drawing.Font( "Tahoma", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.ageLabel.ForeColor = Color.White;
    this.ageLabel.Location = new Point( 83, 58 );
    this.ageLabel.Name = "TeamName";
    this.ageLabel.Size = new Size( 102, 16 );
    this.ageLabel.TabIndex = 10;
    this.ageLabel.Text = "Label5";
    this.ageLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.collegeLabel.BackColor = Color.Transparent;
    this.collegeLabel.Font = new System.Drawing.Font( "Tahoma", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.collegeLabel.ForeColor = Color.White;
    this.collegeLabel.Location = new Point( 83, 81 );
    this.collegeLabel.Name = "Height";
    this.collegeLabel.Size = new Size( 322, 16 );
    this.collegeLabel.TabIndex = 7;
    this.collegeLabel.Text = "Label2";
    this.collegeLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.yearsProLabel.BackColor = Color.Transparent;
    this.yearsProLabel.Font = new System.Drawing.Font( "Tahoma", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.yearsProLabel.ForeColor = Color.White;
    this.yearsProLabel.Location = new Point( 191, 58 );
    this.yearsProLabel.Name = "YearsPro";
    this.yearsProLabel.Size = new Size( 113, 16 );
    this.yearsProLabel.TabIndex = 11;
    this.yearsProLabel.Text = "Label4";
    this.yearsProLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.weightLabel.BackColor = Color.Transparent;
    this.weightLabel.Font = new System.Drawing.Font( "Tahoma", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.weightLabel.ForeColor = Color.White;
    this.weightLabel.Location = new Point( 191, 35 );
    this.weightLabel.Name = "lb_weight";
    this.weightLabel.Size = new Size( 113, 16 );
    this.weightLabel.TabIndex = 6;
    this.weightLabel.Text = "Pro Young Player";
    this.weightLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.heightLabel.BackColor = Color.Transparent;
    this.heightLabel.Font = new System.Drawing.Font( "Tahoma", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.heightLabel.ForeColor = Color.White;
    this.heightLabel.Location = new Point( 83, 35 );
    this.heightLabel.Name = "Age";
    this.heightLabel.Size = new Size( 102, 16 );
    this.heightLabel.TabIndex = 5;
    this.heightLabel.Text = "Label2";
    this.heightLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.playerNameLabel.BackColor = Color.Transparent;
    this.playerNameLabel.Font = new System.Drawing.Font( "Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.playerNameLabel.ForeColor = Color.White;
    this.playerNameLabel.Location = new Point( 83, 9 );
    this.playerNameLabel.Name = "PlayerName";
    this.playerNameLabel.Size = new Size( 311, 19 );
    this.playerNameLabel.TabIndex = 4;
    this.playerNameLabel.Text = "Label1";
    this.editButton.FlatStyle = FlatStyle.System;
    this.editButton.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.editButton.Location = new Point( 16, 107 );
    this.editButton.Name = "bt_edit";
    this.editButton.Size = new Size( 56, 22 );
    this.editButton.TabIndex = 0;
    this.editButton.Text = "Edit";
    this.editButton.UseVisualStyleBackColor = false;
    this.editButton.Visible = false;
    this.editButton.Click += new EventHandler( this.EditButton_Click );
    this.contractLabel.BackColor = Color.Transparent;
    this.contractLabel.Font = new System.Drawing.Font( "Tahoma", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.contractLabel.ForeColor = Color.White;
    this.contractLabel.Location = new Point( 83, 104 );
    this.contractLabel.Name = "Contract";
    this.contractLabel.Size = new Size( 322, 16 );
    this.contractLabel.TabIndex = 8;
    this.contractLabel.Text = "Label2";
    this.contractLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.draftedLabel.BackColor = Color.Transparent;
    this.draftedLabel.Font = new System.Drawing.Font( "Tahoma", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.draftedLabel.ForeColor = Color.White;
    this.draftedLabel.Location = new Point( 310, 35 );
    this.draftedLabel.Name = "Drafted";
    this.draftedLabel.Size = new Size( 265, 16 );
    this.draftedLabel.TabIndex = 12;
    this.draftedLabel.Text = "Drafted ";
    this.draftedLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.playerPicture.Image = ( Image ) ImageResources.ImageResource16();
    this.playerPicture.Location = new Point( 12, 11 );
    this.playerPicture.Name = "pc_playerPic";
    this.playerPicture.Size = new Size( 65, 90 );
    this.playerPicture.SizeMode = PictureBoxSizeMode.CenterImage;
    this.playerPicture.TabIndex = 145;
    this.playerPicture.TabStop = false;
    this.resignButton.FlatStyle = FlatStyle.System;
    this.resignButton.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.resignButton.Location = new Point( 607, 136 );
    this.resignButton.Name = "bt_resign";
    this.resignButton.Size = new Size( 158, 23 );
    this.resignButton.TabIndex = 2;
    this.resignButton.Text = "Resign";
    this.resignButton.UseVisualStyleBackColor = false;
    this.resignButton.Visible = false;
    this.resignButton.Click += new EventHandler( this.ResignButton_Click );
    this.positionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    this.positionComboBox.FormattingEnabled = true;
    this.positionComboBox.Location = new Point( 709, 66 );
    this.positionComboBox.Name = "pc_swPos";
    this.positionComboBox.Size = new Size( 56, 21 );
    this.positionComboBox.TabIndex = 1;
    this.positionComboBox.SelectedIndexChanged += new EventHandler( this.PositionComboBox_SelectedIndexChanged );
    this.changePositionLabel.BackColor = Color.Transparent;
    this.changePositionLabel.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.changePositionLabel.ForeColor = Color.White;
    this.changePositionLabel.ImageAlign = ContentAlignment.MiddleRight;
    this.changePositionLabel.Location = new Point( 576, 69 );
    this.changePositionLabel.Name = "lb_changePos";
    this.changePositionLabel.Size = new Size( 129, 18 );
    this.changePositionLabel.TabIndex = 13;
    this.changePositionLabel.Text = "Change Position:";
    this.teamNameLabel.BackColor = Color.Transparent;
    this.teamNameLabel.Font = new System.Drawing.Font( "Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, ( byte ) 0 );
    this.teamNameLabel.ForeColor = Color.White;
    this.teamNameLabel.Location = new Point( 400, 9 );
    this.teamNameLabel.Name = "lb_teamName";
    this.teamNameLabel.Size = new Size( 243, 19 );
    this.teamNameLabel.TabIndex = 146;
    this.teamNameLabel.Text = "Label1";
    this.resignedLabel.BackColor = Color.Transparent;
    this.resignedLabel.Font = new System.Drawing.Font( "Tahoma", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.resignedLabel.ForeColor = Color.White;
    this.resignedLabel.Location = new Point( 83, 127 );
    this.resignedLabel.Name = "lb_Resigned";
    this.resignedLabel.Size = new Size( 322, 16 );
    this.resignedLabel.TabIndex = 147;
    this.resignedLabel.Text = "Label2";
    this.resignedLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.rescindButton.FlatStyle = FlatStyle.System;
    this.rescindButton.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.rescindButton.Location = new Point( 435, 136 );
    this.rescindButton.Name = "bt_rescind";
    this.rescindButton.Size = new Size( 158, 23 );
    this.rescindButton.TabIndex = 3;
    this.rescindButton.Text = "Unsign Player";
    this.rescindButton.UseVisualStyleBackColor = false;
    this.rescindButton.Visible = false;
    this.rescindButton.Click += new EventHandler( this.RescindButton_Click );
    this.watchListButton.FlatStyle = FlatStyle.System;
    this.watchListButton.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.watchListButton.Location = new Point( 435, 100 );
    this.watchListButton.Name = "bt_watch";
    this.watchListButton.Size = new Size( 158, 23 );
    this.watchListButton.TabIndex = 148;
    this.watchListButton.Text = "Add to Watch List";
    this.watchListButton.UseVisualStyleBackColor = false;
    this.watchListButton.Visible = false;
    this.watchListButton.Click += new EventHandler( this.WatchListButton_Click );
    this.nextButton.FlatStyle = FlatStyle.System;
    this.nextButton.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.nextButton.Location = new Point( 611, 603 );
    this.nextButton.Name = "bt_next";
    this.nextButton.Size = new Size( 158, 23 );
    this.nextButton.TabIndex = 149;
    this.nextButton.Text = "Next >>";
    this.nextButton.UseVisualStyleBackColor = false;
    this.nextButton.Visible = false;
    this.nextButton.Click += new EventHandler( this.NextButton_Click );
    this.previousButton.FlatStyle = FlatStyle.System;
    this.previousButton.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.previousButton.Location = new Point( 447, 603 );
    this.previousButton.Name = "bt_last";
    this.previousButton.Size = new Size( 158, 23 );
    this.previousButton.TabIndex = 150;
    this.previousButton.Text = "<< Previous";
    this.previousButton.UseVisualStyleBackColor = false;
    this.previousButton.Visible = false;
    this.previousButton.Click += new EventHandler( this.PreviousButton_Click );
    this.changeTeamButton.FlatStyle = FlatStyle.System;
    this.changeTeamButton.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.changeTeamButton.Location = new Point( 607, 100 );
    this.changeTeamButton.Name = "bt_swTeam";
    this.changeTeamButton.Size = new Size( 158, 23 );
    this.changeTeamButton.TabIndex = 151;
    this.changeTeamButton.Text = "Change Team";
    this.changeTeamButton.UseVisualStyleBackColor = false;
    this.changeTeamButton.Click += new EventHandler( this.ChangeTeamButton_Click );
    this.practiceSquadButton.FlatStyle = FlatStyle.System;
    this.practiceSquadButton.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.practiceSquadButton.Location = new Point( 12, 603 );
    this.practiceSquadButton.Name = "bt_signFA";
    this.practiceSquadButton.Size = new Size( 173, 23 );
    this.practiceSquadButton.TabIndex = 152;
    this.practiceSquadButton.Text = "Add To Practice Squad";
    this.practiceSquadButton.UseVisualStyleBackColor = false;
    this.practiceSquadButton.Visible = false;
    this.practiceSquadButton.Click += new EventHandler( this.PracticeSquadButton_Click );
    this.regularRosterButton.FlatStyle = FlatStyle.System;
    this.regularRosterButton.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.regularRosterButton.Location = new Point( 194, 603 );
    this.regularRosterButton.Name = "bt_addRost";
    this.regularRosterButton.Size = new Size( 173, 23 );
    this.regularRosterButton.TabIndex = 153;
    this.regularRosterButton.Text = "Add To Regular Roster";
    this.regularRosterButton.UseVisualStyleBackColor = false;
    this.regularRosterButton.Visible = false;
    this.regularRosterButton.Click += new EventHandler( this.RegularRosterButton_Click );
    this.changeNumberLabel.BackColor = Color.Transparent;
    this.changeNumberLabel.Font = new System.Drawing.Font( "Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.changeNumberLabel.ForeColor = Color.White;
    this.changeNumberLabel.ImageAlign = ContentAlignment.MiddleRight;
    this.changeNumberLabel.Location = new Point( 576, 43 );
    this.changeNumberLabel.Name = "lb_changeNum";
    this.changeNumberLabel.Size = new Size( 129, 18 );
    this.changeNumberLabel.TabIndex = 155;
    this.changeNumberLabel.Text = "Change Number:";
    this.numberComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    this.numberComboBox.FormattingEnabled = true;
    this.numberComboBox.Location = new Point( 709, 40 );
    this.numberComboBox.Name = "pc_swNum";
    this.numberComboBox.Size = new Size( 56, 21 );
    this.numberComboBox.TabIndex = 154;
    this.numberComboBox.SelectedIndexChanged += new EventHandler( this.NumberComboBox_SelectedIndexChanged );
    this.flagsLabel.BackColor = Color.Transparent;
    this.flagsLabel.Font = new System.Drawing.Font( "Tahoma", 7.2f, FontStyle.Regular, GraphicsUnit.Point, ( byte ) 0 );
    this.flagsLabel.ForeColor = Color.White;
    this.flagsLabel.Location = new Point( 310, 58 );
    this.flagsLabel.Name = "lb_flags";
    this.flagsLabel.Size = new Size( 265, 16 );
    this.flagsLabel.TabIndex = 156;
    this.flagsLabel.Text = "None";
    this.flagsLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.BackgroundImage = ( Image ) ImageResources.FormBackgroundImage();
    this.BackgroundImageLayout = ImageLayout.Center;
    this.ClientSize = new Size( 781, 638 );
    this.Controls.Add( ( Control ) this.flagsLabel );
    this.Controls.Add( ( Control ) this.changeNumberLabel );
    this.Controls.Add( ( Control ) this.numberComboBox );
    this.Controls.Add( ( Control ) this.regularRosterButton );
    this.Controls.Add( ( Control ) this.practiceSquadButton );
    this.Controls.Add( ( Control ) this.changeTeamButton );
    this.Controls.Add( ( Control ) this.previousButton );
    this.Controls.Add( ( Control ) this.nextButton );
    this.Controls.Add( ( Control ) this.watchListButton );
    this.Controls.Add( ( Control ) this.rescindButton );
    this.Controls.Add( ( Control ) this.resignedLabel );
    this.Controls.Add( ( Control ) this.teamNameLabel );
    this.Controls.Add( ( Control ) this.changePositionLabel );
    this.Controls.Add( ( Control ) this.positionComboBox );
    this.Controls.Add( ( Control ) this.resignButton );
    this.Controls.Add( ( Control ) this.playerPicture );
    this.Controls.Add( ( Control ) this.draftedLabel );
    this.Controls.Add( ( Control ) this.contractLabel );
    this.Controls.Add( ( Control ) this.editButton );
    this.Controls.Add( ( Control ) this.injuryLabel );
    this.Controls.Add( ( Control ) this.ageLabel );
    this.Controls.Add( ( Control ) this.collegeLabel );
    this.Controls.Add( ( Control ) this.yearsProLabel );
    this.Controls.Add( ( Control ) this.weightLabel );
    this.Controls.Add( ( Control ) this.heightLabel );
    this.Controls.Add( ( Control ) this.playerNameLabel );
    this.Controls.Add( ( Control ) this.playerTabs );
    this.DoubleBuffered = true;
    this.Font = new System.Drawing.Font( "Tahoma", 8.25f );
    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "PlayerDetail";
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterParent;
    this.Text = "Player Detail";
    this.Load += new EventHandler( this.PlayerDetailForm_Load );
    this.playerTabs.ResumeLayout( false );
    this.attributesTab.ResumeLayout( false );
    this.personalityTab.ResumeLayout( false );
    this.generalTab.ResumeLayout( false );
    this.currentSeasonTab.ResumeLayout( false );
    this.careerTab.ResumeLayout( false );
    this.streaksTab.ResumeLayout( false );
    ( ( System.ComponentModel.ISupportInitialize ) this.streaksGrid ).EndInit();
    ( ( System.ComponentModel.ISupportInitialize ) this.streaksBindingSource ).EndInit();
    this.gameLogTab.ResumeLayout( false );
    this.progressionTab.ResumeLayout( false );
    try {
    ( ( System.ComponentModel.ISupportInitialize ) this.progressionChart ).EndInit();
    } catch ( NotImplementedException ) { } // Mono: see BeginInit above
    this.awardsTab.ResumeLayout( false );
    this.awardsTab.PerformLayout();
    this.historyTab.ResumeLayout( false );
    ( ( System.ComponentModel.ISupportInitialize ) this.playerPicture ).EndInit();
    this.ResumeLayout( false );
  }
}
