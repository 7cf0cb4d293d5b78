/*
 * Displays and advances a nine-slot playoff bracket stored in the current league's first schedule.
 * Slots 0 and 1 open the bracket, slots 2 to 5 are the wild-card round, slots 6 and 7 the division
 * round and slot 8 the championship, and each panel shows the slot with its own number.
 * RefreshGames builds a round once every game of the round before is both simulated and shown. It
 * then rebinds every panel, names the champion and updates the host form's menu. RevealGame
 * simulates a slot if needed, marks its score shown and refreshes, so RevealAllGames can walk the
 * slots in order and each round exists before it is revealed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

// ReSharper disable once CheckNamespace
public sealed class NineGamePlayoffsControl : UserControl
{
    /// <summary>
    /// InitializeComponent never assigns this, so Dispose only disposes it if other code sets it.
    /// </summary>
    private IContainer components;
    private Label roundLabel;
    private Label championLabel;
    /// <summary>
    /// The left column holds slots 0, 2, 3 and 6 and the right column holds slots 1, 4, 5 and 7.
    /// Slot 8 sits in the centre under the round and champion labels.
    /// </summary>
    private GamePanel gamePanel0;
    private Label leftConferenceLabel;
    private Label rightConferenceLabel;
    private GamePanel gamePanel1;
    private GamePanel gamePanel2;
    private GamePanel gamePanel3;
    private GamePanel gamePanel4;
    private GamePanel gamePanel5;
    private GamePanel gamePanel6;
    private GamePanel gamePanel7;
    private GamePanel gamePanel8;
 
    public NineGamePlayoffsControl()
    {
        this.InitializeComponent();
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
    /// Every child is placed at a fixed pixel position with automatic scaling off, so the bracket
    /// shape depends only on these coordinates. Panels start with no game, and real games are bound
    /// only when Load runs RefreshGames. ResumeLayout(false) re-enables layout without forcing an
    /// immediate pass.
    /// </summary>
    private void InitializeComponent()
    {
        this.roundLabel = new Label();
        this.championLabel = new Label();
        this.leftConferenceLabel = new Label();
        this.rightConferenceLabel = new Label();
        this.gamePanel8 = new GamePanel();
        this.gamePanel7 = new GamePanel();
        this.gamePanel6 = new GamePanel();
        this.gamePanel5 = new GamePanel();
        this.gamePanel4 = new GamePanel();
        this.gamePanel3 = new GamePanel();
        this.gamePanel2 = new GamePanel();
        this.gamePanel1 = new GamePanel();
        this.gamePanel0 = new GamePanel();
        base.SuspendLayout();

        this.roundLabel.BackColor = Color.Transparent;
        this.roundLabel.Font = new Font(StringTable.Get(805504744), 9f, FontStyle.Bold);
        this.roundLabel.ForeColor = Color.White;
        this.roundLabel.Location = new Point(375, 79);
        this.roundLabel.Name = StringTable.Get(805460610);
        this.roundLabel.Size = new Size(250, 23);
        this.roundLabel.TabIndex = 84;
        this.roundLabel.Text = StringTable.Get(805460717);
        this.roundLabel.TextAlign = ContentAlignment.MiddleCenter;

        this.championLabel.BackColor = Color.Transparent;
        this.championLabel.BorderStyle = BorderStyle.FixedSingle;
        this.championLabel.Font = new Font(StringTable.Get(805504744), 7f, FontStyle.Bold);
        this.championLabel.ForeColor = Color.White;
        this.championLabel.Location = new Point(375, 111);
        this.championLabel.Name = StringTable.Get(805460691);
        this.championLabel.Size = new Size(250, 23);
        this.championLabel.TabIndex = 83;
        this.championLabel.TextAlign = ContentAlignment.MiddleCenter;

        this.leftConferenceLabel.BackColor = Color.Transparent;
        this.leftConferenceLabel.Font = new Font(StringTable.Get(805504744), 9f, FontStyle.Bold);
        this.leftConferenceLabel.ForeColor = Color.White;
        this.leftConferenceLabel.Location = new Point(0x37, 9);
        this.leftConferenceLabel.Name = StringTable.Get(805503004);
        this.leftConferenceLabel.Size = new Size(190, 23);
        this.leftConferenceLabel.TabIndex = 96;
        this.leftConferenceLabel.Text = StringTable.Get(805460537);
        this.leftConferenceLabel.TextAlign = ContentAlignment.MiddleCenter;

        this.rightConferenceLabel.BackColor = Color.Transparent;
        this.rightConferenceLabel.Font = new Font(StringTable.Get(805504744), 9f, FontStyle.Bold);
        this.rightConferenceLabel.ForeColor = Color.White;
        this.rightConferenceLabel.Location = new Point(0x2f6, 9);
        this.rightConferenceLabel.Name = StringTable.Get(805509795);
        this.rightConferenceLabel.Size = new Size(190, 23);
        this.rightConferenceLabel.TabIndex = 97;
        this.rightConferenceLabel.Text = StringTable.Get(805460537);
        this.rightConferenceLabel.TextAlign = ContentAlignment.MiddleCenter;

        this.gamePanel8.BackColor = Color.Transparent;
        this.gamePanel8.SetGame(null);
        this.gamePanel8.Location = new Point(0x164, 0x92);
        this.gamePanel8.Margin = new Padding(0);
        this.gamePanel8.Name = StringTable.Get(805460534);
        this.gamePanel8.Size = new Size(0x120, 0x7c);
        this.gamePanel8.TabIndex = 105;

        this.gamePanel7.BackColor = Color.Transparent;
        this.gamePanel7.SetGame(null);
        this.gamePanel7.Location = new Point(0x275, 0x184);
        this.gamePanel7.Margin = new Padding(0);
        this.gamePanel7.Name = StringTable.Get(805460496);
        this.gamePanel7.Size = new Size(0x120, 0x7c);
        this.gamePanel7.TabIndex = 104;

        this.gamePanel6.BackColor = Color.Transparent;
        this.gamePanel6.SetGame(null);
        this.gamePanel6.Location = new Point(0x54, 0x184);
        this.gamePanel6.Margin = new Padding(0);
        this.gamePanel6.Name = StringTable.Get(805460602);
        this.gamePanel6.Size = new Size(0x120, 0x7c);
        this.gamePanel6.TabIndex = 103;

        this.gamePanel5.BackColor = Color.Transparent;
        this.gamePanel5.SetGame(null);
        this.gamePanel5.Location = new Point(0x2a2, 0x200);
        this.gamePanel5.Margin = new Padding(0);
        this.gamePanel5.Name = StringTable.Get(805460580);
        this.gamePanel5.Size = new Size(0x120, 0x7c);
        this.gamePanel5.TabIndex = 102;

        this.gamePanel4.BackColor = Color.Transparent;
        this.gamePanel4.SetGame(null);
        this.gamePanel4.Location = new Point(0x2a2, 0x108);
        this.gamePanel4.Margin = new Padding(0);
        this.gamePanel4.Name = StringTable.Get(805460558);
        this.gamePanel4.Size = new Size(0x120, 0x7c);
        this.gamePanel4.TabIndex = 101;

        this.gamePanel3.BackColor = Color.Transparent;
        this.gamePanel3.SetGame(null);
        this.gamePanel3.Location = new Point(0x26, 0x200);
        this.gamePanel3.Margin = new Padding(0);
        this.gamePanel3.Name = StringTable.Get(805463464);
        this.gamePanel3.Size = new Size(0x120, 0x7c);
        this.gamePanel3.TabIndex = 100;

        this.gamePanel2.BackColor = Color.Transparent;
        this.gamePanel2.SetGame(null);
        this.gamePanel2.Location = new Point(0x26, 0x108);
        this.gamePanel2.Margin = new Padding(0);
        this.gamePanel2.Name = StringTable.Get(805463442);
        this.gamePanel2.Size = new Size(0x120, 0x7c);
        this.gamePanel2.TabIndex = 99;

        this.gamePanel1.BackColor = Color.Transparent;
        this.gamePanel1.SetGame(null);
        this.gamePanel1.Location = new Point(0x2bf, 0x20);
        this.gamePanel1.Margin = new Padding(0);
        this.gamePanel1.Name = StringTable.Get(805463548);
        this.gamePanel1.Size = new Size(0x120, 0x7c);
        this.gamePanel1.TabIndex = 98;

        this.gamePanel0.BackColor = Color.Transparent;
        this.gamePanel0.SetGame(null);
        this.gamePanel0.Location = new Point(0x11, 0x20);
        this.gamePanel0.Margin = new Padding(0);
        this.gamePanel0.Name = StringTable.Get(805463526);
        this.gamePanel0.Size = new Size(0x120, 0x7c);
        this.gamePanel0.TabIndex = 89;

        this.AutoScaleMode = AutoScaleMode.None;
        this.AutoScroll = true;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.Controls.Add(this.gamePanel8);
        this.Controls.Add(this.gamePanel7);
        this.Controls.Add(this.gamePanel6);
        this.Controls.Add(this.gamePanel5);
        this.Controls.Add(this.gamePanel4);
        this.Controls.Add(this.gamePanel3);
        this.Controls.Add(this.gamePanel2);
        this.Controls.Add(this.gamePanel1);
        this.Controls.Add(this.rightConferenceLabel);
        this.Controls.Add(this.leftConferenceLabel);
        this.Controls.Add(this.gamePanel0);
        this.Controls.Add(this.roundLabel);
        this.Controls.Add(this.championLabel);
        this.DoubleBuffered = true;
        this.Margin = new Padding(0);
        this.Name = StringTable.Get(805463488) ;
        this.Size = new Size(1000, 0x2b0);
        this.Load += this.PlayoffsControl_Load;

        this.ResumeLayout(false);
    }

    /// <summary>
    /// The extra extended-style bit is ORed in, so every bit the base control requests is kept.
    /// Windows reads these parameters only when the handle is created.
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
    /// With the championship game disabled, the centre column (round label, champion label and slot
    /// 8 panel) is hidden before the first refresh. The round label text is set from the league
    /// either way.
    /// </summary>
    private void PlayoffsControl_Load(object sender, EventArgs e)
    {
        if (SessionState.CurrentLeague.GetDisableChampionshipGame())
        {
            this.roundLabel.Visible = this.championLabel.Visible = this.gamePanel8.Visible = false;
        }
        this.roundLabel.Text = SessionState.CurrentLeague.GetChampionshipGameName();
        this.RefreshGames();
    }

    /// <summary>
    /// Each round is generated only when all games of the previous round are Simmed and ShowScore,
    /// and only while its slots are null or not Valid, so repeated calls never rebuild an existing
    /// round. Later checks in the same call see games created by earlier ones.
    /// </summary>
    public void RefreshGames()
    {
        // The wild-card games are created only when all four slots 2 to 5 are still empty or
        // invalid, so a partly filled round is left as it stands.
        if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].ShowScore)
        {
            if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].Valid)
            {
                if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].Valid)
                {
                    if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Valid)
                    {
                        if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Valid)
                        {
                            GenerateWildCardGameDivisional();
                        }
                    }
                }
            }
        }

        // All four wild-card games must be finished and visible, and both division slots empty or
        // invalid, before the division games are built.
        if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].ShowScore && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].Valid) && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].Valid))
        {
            GenerateDivisionalGames();
        }

        if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].ShowScore && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].Valid))
        {
            GenerateChampionshipGame();
        }

        // Panels are rebound on every call because the generators put new Game objects into the
        // array. A panel bound earlier would otherwise keep showing the old entry.
        this.gamePanel0.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0]);
        this.gamePanel1.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1]);
        this.gamePanel2.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2]);
        this.gamePanel3.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3]);
        this.gamePanel4.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4]);
        this.gamePanel5.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5]);
        this.gamePanel6.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6]);
        this.gamePanel7.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7]);
        this.gamePanel8.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8]);
        this.gamePanel0.RefreshDisplay();
        this.gamePanel1.RefreshDisplay();
        this.gamePanel2.RefreshDisplay();
        this.gamePanel3.RefreshDisplay();
        this.gamePanel4.RefreshDisplay();
        this.gamePanel5.RefreshDisplay();
        this.gamePanel6.RefreshDisplay();
        this.gamePanel7.RefreshDisplay();
        this.gamePanel8.RefreshDisplay();
        // The home team wins only with a strictly higher score, so a 24-24 result names the away
        // team. The label keeps its previous text until slot 8 is both simulated and shown.
        if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].ShowScore)
        {
            this.championLabel.Text = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].HomeScore > SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].AwayScore ? SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].HomeTeam.TeamName : SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].AwayTeam.TeamName;
        }
        // FindForm returns null until the control is hosted. Once it is hosted, the cast means
        // this control must sit on the main simulator form, or an invalid cast is thrown.
        if (this.FindForm() != null)
        {
            ((Pro_Football_Simulator)this.FindForm()).UpdateMenu();
        }
    }

    /// <summary>
    /// Each RevealGame call already runs RefreshGames, which may build the next round. The explicit
    /// empty-or-invalid checks generate a round only if that has not happened, and the generators
    /// return early if the previous round is unfinished. Slot 8 is revealed only when the
    /// championship is enabled, because otherwise GenerateChampionshipGame ends the season instead
    /// of filling it.
    /// </summary>
    public void RevealAllGames()
    {
        this.RevealGame(0);
        this.RevealGame(1);
        if ((SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].Valid) && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].Valid) && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Valid) && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Valid))
        {
            GenerateWildCardGameDivisional();
        }
        this.RevealGame(2);
        this.RevealGame(3);
        this.RevealGame(4);
        this.RevealGame(5);
        if ((SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].Valid) && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].Valid))
        {
            GenerateDivisionalGames();
        }
        this.RevealGame(6);
        this.RevealGame(7);
        if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].Valid)
        {
            GenerateChampionshipGame();
        }
        if (!SessionState.CurrentLeague.GetDisableChampionshipGame())
        {
            this.RevealGame(8);
        }
    }

    /// <summary>
    /// Pairs the winners of slots 0 and 1 with the three division teams on each side to fill slots
    /// 2 to 5. Winners are taken with ties going to the away team. Injuries are updated before any
    /// team is read.
    /// </summary>
    private static void GenerateWildCardGameDivisional()
    {
        if (!SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].Simmed || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].ShowScore || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].Simmed || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].ShowScore)
        {
            return;
        }
        PlaySimulator.UpdateInjuries();
        Game[] gameArray = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames();
        Team game = gameArray[0].HomeScore > gameArray[0].AwayScore ? gameArray[0].HomeTeam : gameArray[0].AwayTeam;
        Team awayTeam2 = gameArray[1].HomeScore > gameArray[1].AwayScore ? gameArray[1].HomeTeam : gameArray[1].AwayTeam;
        Team team3 = SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision1Team();
        Team team4 = SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision2Team();
        Team team5 = SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision3Team();
        Team team6 = SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision1Team();
        Team team7 = SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision2Team();
        Team team8 = SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision3Team();
        // With reseeding, the slot 0 winner and the three Nfc division teams are ordered by
        // standings and paired first against fourth and second against third. For example, the
        // order A, B, C, D gives A v D in slot 2 and B v C in slot 3. The slot 1 winner and the
        // Afc teams fill slots 4 and 5 the same way.
        if (SessionState.CurrentLeague.GetReseedPlayoffs())
        {
            Team[] teamArray = Team.GetOrderedTeamListByStandings(new List<Team> { game, team3, team4, team5 }).ToArray();
            Team[] teamArray2 = Team.GetOrderedTeamListByStandings(new List<Team> { awayTeam2, team6, team7, team8 }).ToArray();
            gameArray[2] = new Game(teamArray[0], teamArray[3], Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
            gameArray[3] = new Game(teamArray[1], teamArray[2], Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
            gameArray[4] = new Game(teamArray2[0], teamArray2[3], Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
            gameArray[5] = new Game(teamArray2[1], teamArray2[2], Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
        }
        else
        {
            // Without reseeding the pairings are fixed: the division 1 team meets the opening-game
            // winner, and division 2 meets division 3, on each side.
            gameArray[2] = new Game(team3, game, Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
            gameArray[3] = new Game(team4, team5, Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
            gameArray[4] = new Game(team6, awayTeam2, Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
            gameArray[5] = new Game(team7, team8, Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
        }
    }

    /// <summary>
    /// Returns without change unless all four wild-card games are simulated and shown. The winners
    /// of slots 2 and 3 meet in slot 6 and the winners of slots 4 and 5 meet in slot 7. Each pair
    /// is passed to Game in standings order.
    /// </summary>
    private static void GenerateDivisionalGames()
    {
        if (!SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].Simmed || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].ShowScore || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].Simmed || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].ShowScore || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Simmed || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].ShowScore || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Simmed || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].ShowScore)
        {
            return;
        }
        PlaySimulator.UpdateInjuries();
        Game[] gameArray = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames();
        Team game = gameArray[2].HomeScore > gameArray[2].AwayScore ? gameArray[2].HomeTeam : gameArray[2].AwayTeam;
        Team team2 = gameArray[3].HomeScore > gameArray[3].AwayScore ? gameArray[3].HomeTeam : gameArray[3].AwayTeam;
        Team team3 = gameArray[4].HomeScore > gameArray[4].AwayScore ? gameArray[4].HomeTeam : gameArray[4].AwayTeam;
        Team team4 = gameArray[5].HomeScore > gameArray[5].AwayScore ? gameArray[5].HomeTeam : gameArray[5].AwayTeam;
        Team[] teamArray = Team.GetOrderedTeamListByStandings(new List<Team> { game, team2 }).ToArray();
        Team[] teamArray2 = Team.GetOrderedTeamListByStandings(new List<Team> { team3, team4 }).ToArray();
        gameArray[6] = new Game(teamArray[0], teamArray[1], Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
        gameArray[7] = new Game(teamArray2[0], teamArray2[1], Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
    }

    /// <summary>
    /// Returns unless both division games are simulated and shown. When the league disables the
    /// championship game, the season end is recorded and the league moves to the ProBowl state,
    /// leaving slot 8 untouched. Otherwise the two division winners, in standings order, fill slot
    /// 8.
    /// </summary>
    private static void GenerateChampionshipGame()
    {
        if (!SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].Simmed || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].ShowScore || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].Simmed || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].ShowScore)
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
            Game[] gameArray = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames();
            Team game = gameArray[6].HomeScore > gameArray[6].AwayScore ? gameArray[6].HomeTeam : gameArray[6].AwayTeam;
            Team awayTeam = gameArray[7].HomeScore > gameArray[7].AwayScore ? gameArray[7].HomeTeam : gameArray[7].AwayTeam;
            Team[] teamArray = Team.GetOrderedTeamListByStandings(new List<Team> { game, awayTeam }).ToArray();
            gameArray[8] = new Game(teamArray[0], teamArray[1], Enums.GameType.Playoffs, Enums.PlayoffGameType.LeagueChampionship);
        }
    }

    /// <summary>
    /// A slot is simulated only if it has not been already, so revealing it twice never replays the
    /// game. Setting ShowScore is what lets RefreshGames treat the game as finished. The slot must
    /// hold a game, since the entry is used without a null check.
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
