/*
 * A WinForms control that shows one game's score grid, team logos and, once the game has been
 * simulated and its score revealed, the passing, rushing and receiving leaders taken from every
 * league player's stats for that game. The Load handler decides whether the action link may appear
 * and then calls RefreshSummary. Each link handler except the preview one sets the game's
 * ShowScore flag and calls RefreshSummary again. The action link's text also serves as its mode:
 * the click handler compares it with string-table entries to choose between opening the game
 * center, revealing the score, or simulating the game and refreshing the enclosing week view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class GameSummaryControl : UserControl
{
  /// <summary>
  /// The game this control displays. The control reads and changes its ShowScore flag and hands it
  /// to the dialogs and to the simulator.
  /// </summary>
  private readonly Game game;
  private IContainer components;
  private Label rushingLeaderLabel;
  private Label awayTeamLabel;
  private Panel scorePanel;
  private Label homeTeamLabel;
  private Label awayQ1Label;
  private Label homeQ1Label;
  private Label awayQ2Label;
  private Label homeQ2Label;
  private Label awayQ3Label;
  private Label homeQ3Label;
  private Label awayQ4Label;
  private Label homeQ4Label;
  private Label awayOTLabel;
  private Label homeOTLabel;
  private Label awayTotalLabel;
  private Label homeTotalLabel;
  private PictureBox homeLogoPictureBox;
  private PictureBox awayLogoPictureBox;
  private Label totalHeaderLabel;
  private Label q3HeaderLabel;
  private Label q2HeaderLabel;
  private Label q1HeaderLabel;
  private Label q4HeaderLabel;
  private Label otHeaderLabel;
  private Label teamsHeaderLabel;
  private Panel mainPanel;
  private LinkLabel statsLink;
  private LinkLabel previewLink;
  private LinkLabel replayLink;
  private Label passingLeaderLabel;
  private Label receivingLeaderLabel;
  private LinkLabel actionLink;
  private Label leadersHeaderLabel;
  /// <summary>
  /// The game is stored after the controls are built. Nothing reads it until the Load event or a
  /// link click.
  /// </summary>
  public GameSummaryControl(Game game)
  {
    this.InitializeComponent();
    this.game = game;
  }

  /// <summary>
  /// Rebuilds the labels and links from the game's current state. When ShowScore is false, only the
  /// two team labels are written (with a format that takes just the abbreviation), and the quarter
  /// and total labels keep whatever text they already had.
  /// </summary>
  private void RefreshSummary()
  {
    if (this.game.ShowScore)
    {
      this.homeTeamLabel.Text = string.Format(StringTable.GetString(805543340), this.game.HomeTeam.Abbreviation, this.game.HomeTeam.Wins, this.game.HomeTeam.Losses, this.game.HomeTeam.Ties);
      this.awayTeamLabel.Text = string.Format(StringTable.GetString(805543340), this.game.AwayTeam.Abbreviation, this.game.AwayTeam.Wins, this.game.AwayTeam.Losses, this.game.AwayTeam.Ties);
      this.homeTotalLabel.Text = this.game.HomeScore.ToString();
      this.homeQ1Label.Text = this.game.HomeScore1Q.ToString();
      this.homeQ2Label.Text = this.game.HomeScore2Q.ToString();
      this.homeQ3Label.Text = this.game.HomeScore3Q.ToString();
      this.homeQ4Label.Text = this.game.HomeScore4Q.ToString();
      this.homeOTLabel.Text = this.game.HomeScoreOT.ToString();
      this.awayTotalLabel.Text = this.game.AwayScore.ToString();
      this.awayQ1Label.Text = this.game.AwayScore1Q.ToString();
      this.awayQ2Label.Text = this.game.AwayScore2Q.ToString();
      this.awayQ3Label.Text = this.game.AwayScore3Q.ToString();
      this.awayQ4Label.Text = this.game.AwayScore4Q.ToString();
      this.awayOTLabel.Text = this.game.AwayScoreOT.ToString();
    }
    else
    {
      this.homeTeamLabel.Text = string.Format(StringTable.GetString(805551114), this.game.HomeTeam.Abbreviation);
      this.awayTeamLabel.Text = string.Format(StringTable.GetString(805551114), this.game.AwayTeam.Abbreviation);
    }
    this.awayLogoPictureBox.Image = (Image) this.game.AwayTeam.TeamLogo_Small;
    this.homeLogoPictureBox.Image = (Image) this.game.HomeTeam.TeamLogo_Small;
    // Leaders are computed only for a simulated game whose score is shown. The action link's text
    // set here is the same text the click handler later tests for.
    if (this.game.Simmed && this.game.ShowScore)
    {
      this.actionLink.Text = StringTable.GetString(805551108);
      // The -1 sentinels let a player with 0 yards still become leader. For example, if the only
      // home passer threw for 0, then 0 > -1 and he is shown with 0 yards.
      int maxRushingYards = -1;
      int maxPassingYards = -1;
      int maxReceivingYards = -1;
      Player rushingLeader = (Player) null;
      Player passingLeader = (Player) null;
      Player receivingLeader = (Player) null;
      int rushingTeamId = 0;
      int receivingTeamId = 0;
      int passingTeamId = 0;
      List<Player> homePlayers = new List<Player>();
      List<Player> awayPlayers = new List<Player>();
      // Scans every player in the league and sorts them by whether this game's ID appears in their
      // home or away game list. A player in both lists lands in both collections.
      foreach (Player player in SessionState.CurrentLeague.GetEveryPlayer())
      {
        if (player.GameListHome.Contains(this.game.GameID))
          homePlayers.Add(player);
        if (player.GameListAway.Contains(this.game.GameID))
          awayPlayers.Add(player);
      }
      // For players whose cached GameStats belongs to another game, assigns the first entry in
      // Games with this game's ID. The break stops after that first match. ToList snapshots the
      // filter before GameStats is reassigned. A player with no matching entry keeps the GameStats
      // already cached.
      using (List<Player>.Enumerator enumerator = homePlayers.Where<Player>((Func<Player, bool>) (p => this.game.GameID != p.GameStats.ID)).ToList<Player>().GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          Player player = enumerator.Current;
          foreach (PlayerStats playerStats in player.Games.Where<PlayerStats>((Func<PlayerStats, bool>) (stats => stats.ID == this.game.GameID)))
          {
            player.GameStats = playerStats;
            break;
          }
        }
      }
      using (List<Player>.Enumerator enumerator = awayPlayers.Where<Player>((Func<Player, bool>) (p => this.game.GameID != p.GameStats.ID)).ToList<Player>().GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          Player player = enumerator.Current;
          foreach (PlayerStats playerStats in player.Games.Where<PlayerStats>((Func<PlayerStats, bool>) (stats => stats.ID == this.game.GameID)))
          {
            player.GameStats = playerStats;
            break;
          }
        }
      }
      // Home players are checked before away players, and the comparisons are strict. On a tie the
      // earlier player keeps the lead, so a home player beats an away player with equal yards. The
      // team ID is recorded with each leader so the label can show the matching abbreviation.
      foreach (Player player in homePlayers)
      {
        if (player.GameStats.RushingYards > maxRushingYards)
        {
          maxRushingYards = player.GameStats.RushingYards;
          rushingLeader = player;
          rushingTeamId = this.game.HomeTeam.TeamID;
        }
        if (player.GameStats.PassingYards > maxPassingYards)
        {
          maxPassingYards = player.GameStats.PassingYards;
          passingLeader = player;
          passingTeamId = this.game.HomeTeam.TeamID;
        }
        if (player.GameStats.ReceivingYards > maxReceivingYards)
        {
          maxReceivingYards = player.GameStats.ReceivingYards;
          receivingLeader = player;
          receivingTeamId = this.game.HomeTeam.TeamID;
        }
      }
      foreach (Player player in awayPlayers)
      {
        if (player.GameStats.RushingYards > maxRushingYards)
        {
          maxRushingYards = player.GameStats.RushingYards;
          rushingLeader = player;
          rushingTeamId = this.game.AwayTeam.TeamID;
        }
        if (player.GameStats.PassingYards > maxPassingYards)
        {
          maxPassingYards = player.GameStats.PassingYards;
          passingLeader = player;
          passingTeamId = this.game.AwayTeam.TeamID;
        }
        if (player.GameStats.ReceivingYards > maxReceivingYards)
        {
          maxReceivingYards = player.GameStats.ReceivingYards;
          receivingLeader = player;
          receivingTeamId = this.game.AwayTeam.TeamID;
        }
      }
      // Builds the line from last name, team abbreviation, completions/attempts and yards.
      // Touchdowns and interceptions are appended only when they are above zero.
      if (passingLeader != null)
      {
        this.passingLeaderLabel.Text = passingLeader.LastName + StringTable.GetString(805551267) + SessionState.CurrentLeague.GetTeamById(passingTeamId).Abbreviation + StringTable.GetString(805551258) + passingLeader.GameStats.PassingCompletions + StringTable.GetString(805520890) + passingLeader.GameStats.PassingAttempts + StringTable.GetString(805551255) + passingLeader.GameStats.PassingYards + StringTable.GetString(805551246);
        if (passingLeader.GameStats.PassingTouchdowns > 0)
          this.passingLeaderLabel.Text += StringTable.GetString(805551255) + passingLeader.GameStats.PassingTouchdowns + StringTable.GetString(805551355);
        if (passingLeader.GameStats.PassingInterceptions > 0)
          this.passingLeaderLabel.Text += StringTable.GetString(805551255) + passingLeader.GameStats.PassingInterceptions + StringTable.GetString(805551349);
      }
      if (rushingLeader != null)
      {
        this.rushingLeaderLabel.Text = rushingLeader.LastName + StringTable.GetString(805551267) + SessionState.CurrentLeague.GetTeamById(rushingTeamId).Abbreviation + StringTable.GetString(805551258) + rushingLeader.GameStats.RushingAttempts + StringTable.GetString(805551342) + rushingLeader.GameStats.RushingYards + StringTable.GetString(805551246);
        if (rushingLeader.GameStats.RushingTouchdowns > 0)
          this.rushingLeaderLabel.Text += StringTable.GetString(805551255) + rushingLeader.GameStats.RushingTouchdowns + StringTable.GetString(805551355);
      }
      if (receivingLeader != null)
      {
        this.receivingLeaderLabel.Text = receivingLeader.LastName + StringTable.GetString(805551267) + SessionState.CurrentLeague.GetTeamById(receivingTeamId).Abbreviation + StringTable.GetString(805551258) + receivingLeader.GameStats.Catches + StringTable.GetString(805551326) + receivingLeader.GameStats.ReceivingYards + StringTable.GetString(805551246);
        if (receivingLeader.GameStats.ReceivingTouchdowns > 0)
          this.receivingLeaderLabel.Text += StringTable.GetString(805551255) + receivingLeader.GameStats.ReceivingTouchdowns + StringTable.GetString(805551355);
      }
    }
    else if (this.game.Simmed && !this.game.ShowScore)
      this.actionLink.Text = StringTable.GetString(805551221);
    else
      this.actionLink.Text = StringTable.GetString(805551204);
    // Stats and replay links appear only after simulation, and the preview link only before it.
    this.statsLink.Visible = this.replayLink.Visible = this.game.Simmed;
    this.previewLink.Visible = !this.game.Simmed;
  }

  /// <summary>
  /// Lets the parent override the action link's visibility, including after Load has hidden it.
  /// </summary>
  public void SetSimLinkVisible(bool visible)
  {
    this.actionLink.Visible = visible;
  }

  /// <summary>
  /// Colours the inner panel and makes the control's own background transparent. Load assigns
  /// BackColor again, so a call made before Load loses the transparent setting.
  /// </summary>
  public void SetPanelBackColor(Color color)
  {
    this.mainPanel.BackColor = color;
    this.BackColor = Color.Transparent;
  }

  /// <summary>
  /// For an unsimulated game, the action link is hidden when the league is locked, when the game is
  /// not in the week being processed, when a positive week falls outside the regular season, or
  /// when a negative week falls outside the preseason. Week 0 skips both state checks.
  /// </summary>
  private void GameSummaryControl_Load(object sender, EventArgs e)
  {
    if (!this.game.Simmed)
    {
      if (!SessionState.CurrentLeague.IsUnlocked())
        this.actionLink.Visible = false;
      else if (this.game.WeekNumber != SessionState.CurrentLeague.ProcessWeek())
        this.actionLink.Visible = false;
      else if (this.game.WeekNumber > 0 && SessionState.CurrentLeague.GetState() != Enums.LeagueState.RegularSeason)
        this.actionLink.Visible = false;
      else if (this.game.WeekNumber < 0 && SessionState.CurrentLeague.GetState() != Enums.LeagueState.PreSeason)
        this.actionLink.Visible = false;
    }
    this.RefreshSummary();
    // Games where both teams are CPU-run get a lighter background than games involving a human-run
    // team.
    if (this.game.HomeTeam.CPURun && this.game.AwayTeam.CPURun)
      this.BackColor = SystemColors.ControlLight;
    else
      this.BackColor = SystemColors.GradientActiveCaption;
  }

  /// <summary>
  /// The three checks run in sequence, not as else branches. Each earlier branch calls
  /// RefreshSummary, which leaves the link on the game-center text, so the later checks fail and
  /// the handler returns without simulating.
  /// </summary>
  private void ActionLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
  {
    if (this.actionLink.Text.Equals(StringTable.GetString(805551108)))
    {
      GameCenterDialog gameCenterDialog = new GameCenterDialog(this.game.AwayTeam.Mascot + StringTable.GetString(805506873) + this.game.HomeTeam.Mascot, this.game.BoxScoreHTML(Enums.HtmlFormat.Internal, true), this.game);
      int num = (int) gameCenterDialog.ShowDialog((IWin32Window) this);
      ((Component) gameCenterDialog).Dispose();
      // Viewing the game center marks the score as revealed.
      this.game.ShowScore = true;
      this.RefreshSummary();
    }
    if (this.actionLink.Text.Equals(StringTable.GetString(805551221)))
    {
      this.game.ShowScore = true;
      this.RefreshSummary();
    }
    if (!this.actionLink.Text.Equals(StringTable.GetString(805551204)))
      return;
    // Simulates this game. If that completes its week and the season is not over, the code updates
    // injuries, applies training-camp variance and clears old play data. It then checks for the
    // move to playoffs and refreshes the week view, which must sit exactly four parents up or the
    // cast throws.
    Game simGame = this.game;
    PlaySimulator.SimulateGame(simGame);
    if (SessionState.CurrentLeague.FindFirstSchedule().AllGamesPlayedInWeek(simGame.WeekNumber) && !SessionState.CurrentLeague.FindFirstSchedule().IsSeasonComplete())
    {
      PlaySimulator.UpdateInjuries();
      SessionState.CurrentLeague.ApplyTrainingCampVariance();
      PlaySimulator.ClearOldPlayData();
    }
    SessionState.CurrentLeague.FindFirstSchedule().AdvanceToPlayoffsIfComplete();
    ((GameWeekView) this.Parent.Parent.Parent.Parent).RefreshScreen();
  }

  /// <summary>
  /// The replay window opens only when play data exists; otherwise a message box is shown. Either
  /// way the score is marked as revealed.
  /// </summary>
  private void ReplayLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
  {
    if (this.game.GamePlayData.Count > 0)
    {
      PlaybackForm replayForm = new PlaybackForm(this.game.AwayTeam.Mascot + StringTable.GetString(805506873) + this.game.HomeTeam.Mascot, this.game);
      int num = (int) replayForm.ShowDialog((IWin32Window) this);
      ((Component) replayForm).Dispose();
    }
    else
      MessageBox.Show(StringTable.GetString(805506869));
    this.game.ShowScore = true;
    this.RefreshSummary();
  }

  /// <summary>
  /// Shows the matchup HTML and leaves ShowScore unchanged, so opening a preview never reveals a
  /// score.
  /// </summary>
  private void PreviewLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
  {
    HtmlViewerDialog previewDialog = new HtmlViewerDialog(this.game.AwayTeam.Mascot + StringTable.GetString(805506873) + this.game.HomeTeam.Mascot, this.game.MatchupHTML(Enums.HtmlFormat.Internal, true));
    int num = (int) previewDialog.ShowDialog((IWin32Window) this);
    ((Component) previewDialog).Dispose();
  }

  /// <summary>
  /// Opening the stats dialog reveals the score, the same way the replay and game-center paths do.
  /// </summary>
  private void StatsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
  {
    StatsDialog2 statsDialog = new StatsDialog2(this.game.AwayTeam.Mascot + StringTable.GetString(805506873) + this.game.HomeTeam.Mascot, this.game);
    int num = (int) statsDialog.ShowDialog((IWin32Window) this);
    ((Component) statsDialog).Dispose();
    this.game.ShowScore = true;
    this.RefreshSummary();
  }

  /// <summary>
  /// Disposes the components container only when disposing and only when it exists, then defers to
  /// the base control.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// Builds the fixed layout. The score grid has its header row at y=5, the away row at y=31 and
  /// the home row at y=63, with columns 24 pixels apart from x=134 to the total at x=254. Leader
  /// lines sit at y=113, 129 and 145, and the links at y=173. Link handlers and Load are wired
  /// here, and layout is suspended until everything has been added.
  /// </summary>
  private void InitializeComponent()
  {
    this.rushingLeaderLabel = new Label();
    this.awayTeamLabel = new Label();
    this.scorePanel = new Panel();
    this.homeTeamLabel = new Label();
    this.awayQ1Label = new Label();
    this.homeQ1Label = new Label();
    this.awayQ2Label = new Label();
    this.homeQ2Label = new Label();
    this.awayQ3Label = new Label();
    this.homeQ3Label = new Label();
    this.awayQ4Label = new Label();
    this.homeQ4Label = new Label();
    this.awayOTLabel = new Label();
    this.homeOTLabel = new Label();
    this.awayTotalLabel = new Label();
    this.homeTotalLabel = new Label();
    this.homeLogoPictureBox = new PictureBox();
    this.awayLogoPictureBox = new PictureBox();
    this.totalHeaderLabel = new Label();
    this.q3HeaderLabel = new Label();
    this.q2HeaderLabel = new Label();
    this.q1HeaderLabel = new Label();
    this.q4HeaderLabel = new Label();
    this.otHeaderLabel = new Label();
    this.teamsHeaderLabel = new Label();
    this.mainPanel = new Panel();
    this.statsLink = new LinkLabel();
    this.previewLink = new LinkLabel();
    this.replayLink = new LinkLabel();
    this.passingLeaderLabel = new Label();
    this.receivingLeaderLabel = new Label();
    this.actionLink = new LinkLabel();
    this.leadersHeaderLabel = new Label();
    this.scorePanel.SuspendLayout();
    ((ISupportInitialize) this.homeLogoPictureBox).BeginInit();
    ((ISupportInitialize) this.awayLogoPictureBox).BeginInit();
    this.mainPanel.SuspendLayout();
    this.SuspendLayout();
    this.rushingLeaderLabel.Font = new Font(StringTable.GetString(805533792), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.rushingLeaderLabel.Location = new Point(7, 129);
    this.rushingLeaderLabel.Name = StringTable.GetString(805551189);
    this.rushingLeaderLabel.Size = new Size(269, 16);
    this.rushingLeaderLabel.TabIndex = 24;
    this.rushingLeaderLabel.Text = StringTable.GetString(805552057);
    this.awayTeamLabel.FlatStyle = FlatStyle.System;
    this.awayTeamLabel.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.awayTeamLabel.Location = new Point(34, 31);
    this.awayTeamLabel.Name = StringTable.GetString(805541620);
    this.awayTeamLabel.Size = new Size(94, 16);
    this.awayTeamLabel.TabIndex = 0;
    this.scorePanel.BackColor = Color.White;
    this.scorePanel.BorderStyle = BorderStyle.FixedSingle;
    this.scorePanel.Controls.Add((Control) this.awayTeamLabel);
    this.scorePanel.Controls.Add((Control) this.homeTeamLabel);
    this.scorePanel.Controls.Add((Control) this.awayQ1Label);
    this.scorePanel.Controls.Add((Control) this.homeQ1Label);
    this.scorePanel.Controls.Add((Control) this.awayQ2Label);
    this.scorePanel.Controls.Add((Control) this.homeQ2Label);
    this.scorePanel.Controls.Add((Control) this.awayQ3Label);
    this.scorePanel.Controls.Add((Control) this.homeQ3Label);
    this.scorePanel.Controls.Add((Control) this.awayQ4Label);
    this.scorePanel.Controls.Add((Control) this.homeQ4Label);
    this.scorePanel.Controls.Add((Control) this.awayOTLabel);
    this.scorePanel.Controls.Add((Control) this.homeOTLabel);
    this.scorePanel.Controls.Add((Control) this.awayTotalLabel);
    this.scorePanel.Controls.Add((Control) this.homeTotalLabel);
    this.scorePanel.Controls.Add((Control) this.homeLogoPictureBox);
    this.scorePanel.Controls.Add((Control) this.awayLogoPictureBox);
    this.scorePanel.Controls.Add((Control) this.totalHeaderLabel);
    this.scorePanel.Controls.Add((Control) this.q3HeaderLabel);
    this.scorePanel.Controls.Add((Control) this.q2HeaderLabel);
    this.scorePanel.Controls.Add((Control) this.q1HeaderLabel);
    this.scorePanel.Controls.Add((Control) this.q4HeaderLabel);
    this.scorePanel.Controls.Add((Control) this.otHeaderLabel);
    this.scorePanel.Controls.Add((Control) this.teamsHeaderLabel);
    this.scorePanel.Location = new Point(3, 3);
    this.scorePanel.Name = StringTable.GetString(805503128);
    this.scorePanel.Size = new Size(280, 90);
    this.scorePanel.TabIndex = 26;
    this.homeTeamLabel.FlatStyle = FlatStyle.System;
    this.homeTeamLabel.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.homeTeamLabel.Location = new Point(34, 63);
    this.homeTeamLabel.Name = StringTable.GetString(805541511);
    this.homeTeamLabel.Size = new Size(94, 16);
    this.homeTeamLabel.TabIndex = 1;
    this.awayQ1Label.BorderStyle = BorderStyle.FixedSingle;
    this.awayQ1Label.FlatStyle = FlatStyle.System;
    this.awayQ1Label.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.awayQ1Label.Location = new Point(134, 31);
    this.awayQ1Label.Name = StringTable.GetString(805541466);
    this.awayQ1Label.Size = new Size(20, 16);
    this.awayQ1Label.TabIndex = 2;
    this.awayQ1Label.TextAlign = ContentAlignment.MiddleCenter;
    this.homeQ1Label.BorderStyle = BorderStyle.FixedSingle;
    this.homeQ1Label.FlatStyle = FlatStyle.System;
    this.homeQ1Label.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.homeQ1Label.Location = new Point(134, 63);
    this.homeQ1Label.Name = StringTable.GetString(805541480);
    this.homeQ1Label.Size = new Size(20, 16);
    this.homeQ1Label.TabIndex = 3;
    this.homeQ1Label.TextAlign = ContentAlignment.MiddleCenter;
    this.awayQ2Label.BorderStyle = BorderStyle.FixedSingle;
    this.awayQ2Label.FlatStyle = FlatStyle.System;
    this.awayQ2Label.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.awayQ2Label.Location = new Point(158, 31);
    this.awayQ2Label.Name = StringTable.GetString(805540286);
    this.awayQ2Label.Size = new Size(20, 16);
    this.awayQ2Label.TabIndex = 4;
    this.awayQ2Label.TextAlign = ContentAlignment.MiddleCenter;
    this.homeQ2Label.BorderStyle = BorderStyle.FixedSingle;
    this.homeQ2Label.FlatStyle = FlatStyle.System;
    this.homeQ2Label.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.homeQ2Label.Location = new Point(158, 63);
    this.homeQ2Label.Name = StringTable.GetString(805541452);
    this.homeQ2Label.Size = new Size(20, 16);
    this.homeQ2Label.TabIndex = 5;
    this.homeQ2Label.TextAlign = ContentAlignment.MiddleCenter;
    this.awayQ3Label.BorderStyle = BorderStyle.FixedSingle;
    this.awayQ3Label.FlatStyle = FlatStyle.System;
    this.awayQ3Label.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.awayQ3Label.Location = new Point(182, 31);
    this.awayQ3Label.Name = StringTable.GetString(805540242);
    this.awayQ3Label.Size = new Size(20, 16);
    this.awayQ3Label.TabIndex = 6;
    this.awayQ3Label.TextAlign = ContentAlignment.MiddleCenter;
    this.homeQ3Label.BorderStyle = BorderStyle.FixedSingle;
    this.homeQ3Label.FlatStyle = FlatStyle.System;
    this.homeQ3Label.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.homeQ3Label.Location = new Point(182, 63);
    this.homeQ3Label.Name = StringTable.GetString(805540256);
    this.homeQ3Label.Size = new Size(20, 16);
    this.homeQ3Label.TabIndex = 7;
    this.homeQ3Label.TextAlign = ContentAlignment.MiddleCenter;
    this.awayQ4Label.BorderStyle = BorderStyle.FixedSingle;
    this.awayQ4Label.FlatStyle = FlatStyle.System;
    this.awayQ4Label.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.awayQ4Label.Location = new Point(206, 31);
    this.awayQ4Label.Name = StringTable.GetString(805540342);
    this.awayQ4Label.Size = new Size(20, 16);
    this.awayQ4Label.TabIndex = 8;
    this.awayQ4Label.TextAlign = ContentAlignment.MiddleCenter;
    this.homeQ4Label.BorderStyle = BorderStyle.FixedSingle;
    this.homeQ4Label.FlatStyle = FlatStyle.System;
    this.homeQ4Label.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.homeQ4Label.Location = new Point(206, 63);
    this.homeQ4Label.Name = StringTable.GetString(805540228);
    this.homeQ4Label.Size = new Size(20, 16);
    this.homeQ4Label.TabIndex = 9;
    this.homeQ4Label.TextAlign = ContentAlignment.MiddleCenter;
    this.awayOTLabel.BorderStyle = BorderStyle.FixedSingle;
    this.awayOTLabel.FlatStyle = FlatStyle.System;
    this.awayOTLabel.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.awayOTLabel.Location = new Point(230, 31);
    this.awayOTLabel.Name = StringTable.GetString(805540298);
    this.awayOTLabel.Size = new Size(20, 16);
    this.awayOTLabel.TabIndex = 10;
    this.awayOTLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.homeOTLabel.BorderStyle = BorderStyle.FixedSingle;
    this.homeOTLabel.FlatStyle = FlatStyle.System;
    this.homeOTLabel.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.homeOTLabel.Location = new Point(230, 63);
    this.homeOTLabel.Name = StringTable.GetString(805540312);
    this.homeOTLabel.Size = new Size(20, 16);
    this.homeOTLabel.TabIndex = 11;
    this.homeOTLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.awayTotalLabel.BorderStyle = BorderStyle.FixedSingle;
    this.awayTotalLabel.FlatStyle = FlatStyle.System;
    this.awayTotalLabel.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.awayTotalLabel.Location = new Point(254, 31);
    this.awayTotalLabel.Name = StringTable.GetString(805541496);
    this.awayTotalLabel.Size = new Size(20, 16);
    this.awayTotalLabel.TabIndex = 12;
    this.awayTotalLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.homeTotalLabel.BorderStyle = BorderStyle.FixedSingle;
    this.homeTotalLabel.FlatStyle = FlatStyle.System;
    this.homeTotalLabel.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.homeTotalLabel.Location = new Point(254, 63);
    this.homeTotalLabel.Name = StringTable.GetString(805541384);
    this.homeTotalLabel.Size = new Size(20, 16);
    this.homeTotalLabel.TabIndex = 13;
    this.homeTotalLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.homeLogoPictureBox.Location = new Point(3, 54);
    this.homeLogoPictureBox.Name = StringTable.GetString(805552051);
    this.homeLogoPictureBox.Size = new Size(25, 25);
    this.homeLogoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
    this.homeLogoPictureBox.TabIndex = 24;
    this.homeLogoPictureBox.TabStop = false;
    this.awayLogoPictureBox.Location = new Point(3, 24);
    this.awayLogoPictureBox.Name = StringTable.GetString(805552025);
    this.awayLogoPictureBox.Size = new Size(25, 25);
    this.awayLogoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
    this.awayLogoPictureBox.TabIndex = 23;
    this.awayLogoPictureBox.TabStop = false;
    this.totalHeaderLabel.FlatStyle = FlatStyle.System;
    this.totalHeaderLabel.Font = new Font(StringTable.GetString(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.totalHeaderLabel.Location = new Point(254, 5);
    this.totalHeaderLabel.Name = StringTable.GetString(805503004);
    this.totalHeaderLabel.Size = new Size(20, 16);
    this.totalHeaderLabel.TabIndex = 22;
    this.totalHeaderLabel.Text = StringTable.GetString(805552015);
    this.totalHeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.q3HeaderLabel.FlatStyle = FlatStyle.System;
    this.q3HeaderLabel.Font = new Font(StringTable.GetString(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.q3HeaderLabel.Location = new Point(182, 5);
    this.q3HeaderLabel.Name = StringTable.GetString(805509795);
    this.q3HeaderLabel.Size = new Size(20, 16);
    this.q3HeaderLabel.TabIndex = 19;
    this.q3HeaderLabel.Text = StringTable.GetString(805514549);
    this.q3HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.q2HeaderLabel.FlatStyle = FlatStyle.System;
    this.q2HeaderLabel.Font = new Font(StringTable.GetString(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.q2HeaderLabel.Location = new Point(158, 5);
    this.q2HeaderLabel.Name = StringTable.GetString(805509790);
    this.q2HeaderLabel.Size = new Size(20, 16);
    this.q2HeaderLabel.TabIndex = 18;
    this.q2HeaderLabel.Text = StringTable.GetString(805509533);
    this.q2HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.q1HeaderLabel.FlatStyle = FlatStyle.System;
    this.q1HeaderLabel.Font = new Font(StringTable.GetString(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.q1HeaderLabel.Location = new Point(134, 5);
    this.q1HeaderLabel.Name = StringTable.GetString(805509773);
    this.q1HeaderLabel.Size = new Size(20, 16);
    this.q1HeaderLabel.TabIndex = 17;
    this.q1HeaderLabel.Text = StringTable.GetString(805509544);
    this.q1HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.q4HeaderLabel.FlatStyle = FlatStyle.System;
    this.q4HeaderLabel.Font = new Font(StringTable.GetString(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.q4HeaderLabel.Location = new Point(206, 5);
    this.q4HeaderLabel.Name = StringTable.GetString(805509880);
    this.q4HeaderLabel.Size = new Size(20, 16);
    this.q4HeaderLabel.TabIndex = 20;
    this.q4HeaderLabel.Text = StringTable.GetString(805514541);
    this.q4HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.otHeaderLabel.FlatStyle = FlatStyle.System;
    this.otHeaderLabel.Font = new Font(StringTable.GetString(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.otHeaderLabel.Location = new Point(230, 5);
    this.otHeaderLabel.Name = StringTable.GetString(805508761);
    this.otHeaderLabel.Size = new Size(20, 16);
    this.otHeaderLabel.TabIndex = 21;
    this.otHeaderLabel.Text = StringTable.GetString(805529230);
    this.otHeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
    this.teamsHeaderLabel.FlatStyle = FlatStyle.System;
    this.teamsHeaderLabel.Font = new Font(StringTable.GetString(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.teamsHeaderLabel.Location = new Point(8, 5);
    this.teamsHeaderLabel.Name = StringTable.GetString(805509879);
    this.teamsHeaderLabel.Size = new Size(120, 16);
    this.teamsHeaderLabel.TabIndex = 16;
    this.teamsHeaderLabel.Text = StringTable.GetString(805504724);
    this.teamsHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
    this.mainPanel.BackColor = Color.WhiteSmoke;
    this.mainPanel.BorderStyle = BorderStyle.FixedSingle;
    this.mainPanel.Controls.Add((Control) this.statsLink);
    this.mainPanel.Controls.Add((Control) this.previewLink);
    this.mainPanel.Controls.Add((Control) this.replayLink);
    this.mainPanel.Controls.Add((Control) this.passingLeaderLabel);
    this.mainPanel.Controls.Add((Control) this.rushingLeaderLabel);
    this.mainPanel.Controls.Add((Control) this.receivingLeaderLabel);
    this.mainPanel.Controls.Add((Control) this.scorePanel);
    this.mainPanel.Controls.Add((Control) this.actionLink);
    this.mainPanel.Controls.Add((Control) this.leadersHeaderLabel);
    this.mainPanel.Dock = DockStyle.Fill;
    this.mainPanel.ForeColor = Color.Black;
    this.mainPanel.Location = new Point(0, 0);
    this.mainPanel.Name = StringTable.GetString(805527323);
    this.mainPanel.Size = new Size(288, 200);
    this.mainPanel.TabIndex = 28;
    this.statsLink.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.statsLink.Location = new Point(210, 173);
    this.statsLink.Margin = new Padding(0);
    this.statsLink.Name = StringTable.GetString(805552007);
    this.statsLink.Size = new Size(73, 20);
    this.statsLink.TabIndex = 29;
    this.statsLink.TabStop = true;
    this.statsLink.Text = StringTable.GetString(805552118);
    this.statsLink.TextAlign = ContentAlignment.MiddleRight;
    this.statsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.StatsLink_LinkClicked);
    this.previewLink.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.previewLink.Location = new Point(93, 173);
    this.previewLink.Name = StringTable.GetString(805552103);
    this.previewLink.Size = new Size(67, 20);
    this.previewLink.TabIndex = 28;
    this.previewLink.TabStop = true;
    this.previewLink.Text = StringTable.GetString(805552086);
    this.previewLink.TextAlign = ContentAlignment.MiddleLeft;
    this.previewLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.PreviewLink_LinkClicked);
    this.replayLink.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.replayLink.Location = new Point(163, 173);
    this.replayLink.Margin = new Padding(0);
    this.replayLink.Name = StringTable.GetString(805552068);
    this.replayLink.Size = new Size(47, 20);
    this.replayLink.TabIndex = 27;
    this.replayLink.TabStop = true;
    this.replayLink.Text = StringTable.GetString(805551927);
    this.replayLink.TextAlign = ContentAlignment.MiddleLeft;
    this.replayLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ReplayLink_LinkClicked);
    this.passingLeaderLabel.Font = new Font(StringTable.GetString(805533792), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.passingLeaderLabel.Location = new Point(7, 113);
    this.passingLeaderLabel.Name = StringTable.GetString(805551907);
    this.passingLeaderLabel.Size = new Size(269, 16);
    this.passingLeaderLabel.TabIndex = 23;
    this.passingLeaderLabel.Text = StringTable.GetString(805552057);
    this.receivingLeaderLabel.Font = new Font(StringTable.GetString(805533792), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.receivingLeaderLabel.Location = new Point(7, 145);
    this.receivingLeaderLabel.Name = StringTable.GetString(805551895);
    this.receivingLeaderLabel.Size = new Size(269, 16);
    this.receivingLeaderLabel.TabIndex = 25;
    this.receivingLeaderLabel.Text = StringTable.GetString(805552057);
    this.actionLink.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
    this.actionLink.Location = new Point(3, 173);
    this.actionLink.Name = StringTable.GetString(805551997);
    this.actionLink.Size = new Size(84, 20);
    this.actionLink.TabIndex = 17;
    this.actionLink.TabStop = true;
    this.actionLink.Text = StringTable.GetString(805551108);
    this.actionLink.TextAlign = ContentAlignment.MiddleLeft;
    this.actionLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ActionLink_LinkClicked);
    this.leadersHeaderLabel.Font = new Font(StringTable.GetString(805504744), 7.2f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
    this.leadersHeaderLabel.Location = new Point(7, 97);
    this.leadersHeaderLabel.Name = StringTable.GetString(805551980);
    this.leadersHeaderLabel.Size = new Size(276, 16);
    this.leadersHeaderLabel.TabIndex = 18;
    this.leadersHeaderLabel.Text = StringTable.GetString(805551966);
    this.AutoScaleMode = AutoScaleMode.None;
    this.Controls.Add((Control) this.mainPanel);
    this.DoubleBuffered = true;
    this.Margin = new Padding(2);
    this.Name = StringTable.GetString(805551948);
    this.Size = new Size(288, 200);
    this.Load += new EventHandler(this.GameSummaryControl_Load);
    this.scorePanel.ResumeLayout(false);
    ((ISupportInitialize) this.homeLogoPictureBox).EndInit();
    ((ISupportInitialize) this.awayLogoPictureBox).EndInit();
    this.mainPanel.ResumeLayout(false);
    this.ResumeLayout(false);
  }
}
