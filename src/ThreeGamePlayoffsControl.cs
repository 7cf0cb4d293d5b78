/*
 * Displays a three-slot playoff bracket from the current league's first schedule: slots 0 and 1
 * are the opening games, and slot 2 is the championship built from their winners. RefreshGames
 * creates the championship once both opening games are simulated and shown, then rebinds the
 * panels and names the champion. RevealGame simulates, shows and refreshes one slot, and
 * RevealAllGames applies it in slot order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

// ReSharper disable once CheckNamespace
public sealed class ThreeGamePlayoffsControl : UserControl
{
    private IContainer components;
    private Label roundLabel;
    private Label championLabel;
    private GamePanel gamePanel0;
    private GamePanel gamePanel1;
    private GamePanel gamePanel2;

    public ThreeGamePlayoffsControl()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Places the round and champion labels above the slot 2 panel in the centre, with slot 0 at
    /// the bottom left and slot 1 at the bottom right. All positions are fixed and automatic
    /// scaling is off.
    /// </summary>
    private void InitializeComponent()
    {
        this.roundLabel = new Label();
        this.championLabel = new Label();
        this.gamePanel2 = new GamePanel();
        this.gamePanel1 = new GamePanel();
        this.gamePanel0 = new GamePanel();
        base.SuspendLayout();

        this.roundLabel.BackColor = Color.Transparent;
        this.roundLabel.Font = new Font(StringTable.Get(805504744), 9f, FontStyle.Bold);
        this.roundLabel.ForeColor = Color.White;
        this.roundLabel.Location = new Point(320, 75);
        this.roundLabel.Name = StringTable.Get(805460610);
        this.roundLabel.Size = new Size(250, 23);
        this.roundLabel.TabIndex = 84;
        this.roundLabel.Text = StringTable.Get(805460717);
        this.roundLabel.TextAlign = ContentAlignment.MiddleCenter;

        this.championLabel.BackColor = Color.Transparent;
        this.championLabel.BorderStyle = BorderStyle.FixedSingle;
        this.championLabel.Font = new Font(StringTable.Get(805504744), 7f, FontStyle.Bold);
        this.championLabel.ForeColor = Color.White;
        this.championLabel.Location = new Point(320, 107);
        this.championLabel.Name = StringTable.Get(805460691);
        this.championLabel.Size = new Size(250, 23);
        this.championLabel.TabIndex = 83;
        this.championLabel.TextAlign = ContentAlignment.MiddleCenter;

        this.gamePanel2.BackColor = Color.Transparent;
        this.gamePanel2.SetGame(null);
        this.gamePanel2.Location = new Point(0x12d, 0xc0);
        this.gamePanel2.Margin = new Padding(0);
        this.gamePanel2.Name = StringTable.Get(805463442);
        this.gamePanel2.Size = new Size(0x120, 0x7c);
        this.gamePanel2.TabIndex = 87;

        this.gamePanel1.BackColor = Color.Transparent;
        this.gamePanel1.SetGame(null);
        this.gamePanel1.Location = new Point(0x247, 0x17f);
        this.gamePanel1.Margin = new Padding(0);
        this.gamePanel1.Name = StringTable.Get(805463548);
        this.gamePanel1.Size = new Size(0x120, 0x7c);
        this.gamePanel1.TabIndex = 86;

        this.gamePanel0.BackColor = Color.Transparent;
        this.gamePanel0.SetGame(null);
        this.gamePanel0.Location = new Point(0x13, 0x17f);
        this.gamePanel0.Margin = new Padding(0);
        this.gamePanel0.Name = StringTable.Get(805463526);
        this.gamePanel0.Size = new Size(0x120, 0x7c);
        this.gamePanel0.TabIndex = 85;

        this.AutoScaleMode = AutoScaleMode.None;
        this.AutoScroll = true;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.Controls.Add(this.gamePanel2);
        this.Controls.Add(this.gamePanel1);
        this.Controls.Add(this.gamePanel0);
        this.Controls.Add(this.roundLabel);
        this.Controls.Add(this.championLabel);
        this.DoubleBuffered = true;
        this.Margin = new Padding(0);
        this.Name = StringTable.Get(805463343);
        this.Size = new Size(0x37a, 0x2b0);
        this.Load += this.PlayoffsControl_Load;

        this.ResumeLayout(false);
    }

    /// <summary>
    /// The base extended style is kept and one extra bit is added; it only affects a newly created
    /// handle.
    /// </summary>
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams baseParams = base.CreateParams;
            baseParams.ExStyle |= 0x2000000;
            return baseParams;
        }
    }

    /// <summary>
    /// When the championship is disabled, the labels and the slot 2 panel are hidden before the
    /// first refresh. The round label always takes the league's championship name.
    /// </summary>
    private void PlayoffsControl_Load(object sender, EventArgs e)
    {
        if (SessionState.CurrentLeague.GetDisableChampionshipGame())
        {
            this.roundLabel.Visible = this.championLabel.Visible = this.gamePanel2.Visible = false;
        }
        this.roundLabel.Text = SessionState.CurrentLeague.GetChampionshipGameName();
        this.RefreshGames();
    }

    /// <summary>
    /// The championship is generated only when both opening games are finished and visible and slot
    /// 2 is still null or invalid, so a built game is never replaced. Panels are rebound each time
    /// because the generator stores a new Game in slot 2.
    /// </summary>
    public void RefreshGames()
    {
        if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].ShowScore)
        {
            if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].Valid)
            {
                GenerateChampionshipGame();
            }
        }
        this.gamePanel0.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0]);
        this.gamePanel1.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1]);
        this.gamePanel2.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2]);
        this.gamePanel0.RefreshDisplay();
        this.gamePanel1.RefreshDisplay();
        this.gamePanel2.RefreshDisplay();
        // Ties go to the away team, so a 17-17 result names the away team as champion.
        if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].ShowScore)
        {
            this.championLabel.Text = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].HomeScore > SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].AwayScore ? SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].HomeTeam.TeamName : SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].AwayTeam.TeamName;
        }
        if (this.FindForm() != null)
        {
            ((Pro_Football_Simulator)this.FindForm()).UpdateMenu();
        }
    }

    /// <summary>
    /// Revealing slot 1 already refreshes and may create the championship, so the check here
    /// generates only if slot 2 is still empty or invalid. With the championship disabled,
    /// generation ends the season and slot 2 is not revealed.
    /// </summary>
    public void RevealAllGames()
    {
        this.RevealGame(0);
        this.RevealGame(1);
        if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].Valid)
        {
            GenerateChampionshipGame();
        }
        if (!SessionState.CurrentLeague.GetDisableChampionshipGame())
        {
            this.RevealGame(2);
        }
    }

    /// <summary>
    /// Returns unless both opening games are simulated and shown. It then either ends the season,
    /// when the championship is disabled, or places the two winners in standings order in slot 2.
    /// </summary>
    private static void GenerateChampionshipGame()
    {
        if (!SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].Simmed || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].Simmed ||
            !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].ShowScore || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].ShowScore)
        {
            return;
        }
        if (SessionState.CurrentLeague.GetDisableChampionshipGame())
        {
            SessionState.CurrentLeague.FindFirstSchedule().RecordSeasonEnd();
            SessionState.CurrentLeague.SetState(Enums.LeagueState.ProBowl);
        }
        else
        {
            PlaySimulator.UpdateInjuries();
            PlaySimulator.UpdateInjuries();
            Team game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].HomeScore > SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].AwayScore ? SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].HomeTeam : SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].AwayTeam;
            Team awayTeam = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].HomeScore > SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].AwayScore ? SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].HomeTeam : SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].AwayTeam;
            Team[] teamArray = Team.GetOrderedTeamListByStandings(new List<Team> { game, awayTeam }).ToArray();
            SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2] = new Game(teamArray[0], teamArray[1], Enums.GameType.Playoffs, Enums.PlayoffGameType.LeagueChampionship);
        }
    }

    /// <summary>
    /// An already simulated game is never replayed. Marking its score shown is what lets
    /// RefreshGames count it as finished.
    /// </summary>
    private void RevealGame(int index)
    {
        Game game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[index];
        if (!game.Simmed)
        {
            PlaySimulator.SimulateGame(game);
        }
        game.ShowScore = true;
        this.RefreshGames();
    }
}
