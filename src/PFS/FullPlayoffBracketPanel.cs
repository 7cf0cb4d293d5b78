/*
 * Displays an eleven-game playoff bracket held in the first schedule's playoff list, and builds
 * each later round from the results of the round before. Slots 0-3 are round one, 4-7 round two,
 * 8-9 round three and 10 the final. Winners of slots 0-1 feed slots 4-5 and winners of 2-3 feed
 * 6-7; slots 4-5 then feed slot 8 and 6-7 feed slot 9. RefreshBracket is the central step: it
 * creates any round whose feeder games are all simulated and shown, binds every slot to its panel
 * and updates the champion label. ShowGame and ShowAllScores reveal games one at a time, and each
 * reveal passes back through RefreshBracket, so showing the last game of a round is what builds
 * the next one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace PFS {
    /// <summary>
    /// Every read and write goes through
    /// SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames(), and the control keeps no
    /// game state of its own. The screen therefore reflects those slots only as of the last
    /// RefreshBracket call.
    /// </summary>
    public sealed class FullPlayoffBracketPanel : UserControl {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label championLabel;
        /// <summary>
        /// RefreshBracket maps panels to slots as follows: round1GameN shows slot N-1, round2GameN
        /// shows slot N+3, round3GameN shows slot N+7, and finalGamePanel shows slot 10.
        /// </summary>
        private GamePanel round1Game1Panel;
        private GamePanel round1Game2Panel;
        private GamePanel round1Game3Panel;
        private GamePanel round1Game4Panel;
        private GamePanel round2Game1Panel;
        private GamePanel round2Game2Panel;
        private GamePanel round2Game3Panel;
        private GamePanel round2Game4Panel;
        private GamePanel round3Game1Panel;
        private GamePanel round3Game2Panel;
        private GamePanel finalGamePanel;

        public FullPlayoffBracketPanel() {
            InitializeComponent();
        }
        /// <summary>
        /// WinForms reads this whenever the window handle is created. The base params are kept and
        /// one extended-style bit is ORed in, so any extended styles the base class sets stay in
        /// place.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams {
            get {
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }
        /// <summary>
        /// Runs once, when the control first loads, because it is wired at the end of
        /// InitializeComponent. League settings that change after that leave the title text and
        /// label visibility as they were.
        /// </summary>
        private void FullPlayoffBracketPanel_Load(object sender, EventArgs e) {
            // With GetDisableChampionshipGame() true there is no final in this bracket, so the title, the champion label
            // and the final panel are hidden.
            if (SessionState.CurrentLeague.GetDisableChampionshipGame()) {
                titleLabel.Visible = championLabel.Visible = finalGamePanel.Visible = false;
            }
            titleLabel.Text = SessionState.CurrentLeague.GetChampionshipGameName();
            // Refreshing here builds any round whose feeder games were already simulated and shown
            // before this control loaded.
            RefreshBracket();
        }
        public void RefreshBracket() {
            // Round two is built only when all four round-one games are simulated with scores
            // shown, and only when every one of slots 4-7 is empty or not Valid. A single Valid
            // game in any of those slots stops the build. CreateSecondRoundGames repeats the
            // round-one test itself.
            if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].ShowScore) {
                if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Valid) {
                    if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Valid) {
                        if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].Valid) {
                            if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].Valid) {
                                CreateSecondRoundGames();
                            }
                        }
                    }
                }
            }
            // Same pattern one level up: when slots 4-7 are all simulated and shown, and neither
            // slot 8 nor slot 9 holds a Valid game, CreateThirdRoundGames runs.
            if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].ShowScore) {
                if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].Valid) {
                    if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[9] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[9].Valid) {
                        CreateThirdRoundGames();
                    }
                }
            }
            // When slots 8 and 9 are both simulated and shown and slot 10 is empty or not Valid,
            // CreateFinalGame runs. With the championship game disabled, that call ends the season
            // instead of filling slot 10.
            if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[9].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[9].ShowScore) {
                if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[10] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[10].Valid) {
                    CreateFinalGame();
                }
            }
            // Panels are rebound on every refresh because the Create methods put new Game objects
            // into the slots. A panel that kept its earlier reference would not show the newly
            // built game.
            round1Game1Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0]);
            round1Game2Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1]);
            round1Game3Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2]);
            round1Game4Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3]);
            round2Game1Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4]);
            round2Game2Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5]);
            round2Game3Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6]);
            round2Game4Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7]);
            round3Game1Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8]);
            round3Game2Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[9]);
            finalGamePanel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[10]);
            round1Game1Panel.RefreshDisplay();
            round1Game2Panel.RefreshDisplay();
            round1Game3Panel.RefreshDisplay();
            round1Game4Panel.RefreshDisplay();
            round2Game1Panel.RefreshDisplay();
            round2Game2Panel.RefreshDisplay();
            round2Game3Panel.RefreshDisplay();
            round2Game4Panel.RefreshDisplay();
            round3Game1Panel.RefreshDisplay();
            round3Game2Panel.RefreshDisplay();
            finalGamePanel.RefreshDisplay();
            // The home team is champion only when HomeScore is strictly greater, so a tied final
            // such as 20-20 names the away team. Until the final is simulated and shown, the label
            // keeps whatever text it had.
            Game finalGame = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[10];
            if (finalGame.Simmed && finalGame.ShowScore) {
                championLabel.Text = finalGame.HomeScore > finalGame.AwayScore ? finalGame.HomeTeam.TeamName : finalGame.AwayTeam.TeamName;
            }
            // FindForm returns null while the control is not placed on a form, and UpdateMenu is
            // skipped then. Once the control is placed, the form must be a Pro_Football_Simulator
            // or the cast throws InvalidCastException.
            if (FindForm() != null) {
                ((Pro_Football_Simulator)FindForm()).UpdateMenu();
            }
        }
        /// <summary>
        /// Reveals all games round by round. The Create calls guarantee the next round exists
        /// before its slots are shown, and are skipped if a refresh has already built it.
        /// </summary>
        public void ShowAllScores() {
            // Games are revealed in slot order, so every game of a round is simulated and shown
            // before any game of the next round is touched. The Create methods return without
            // changes unless that holds for the round feeding them.
            ShowGame(0);
            ShowGame(1);
            ShowGame(2);
            ShowGame(3);
            if ((SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Valid) && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Valid) && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].Valid) && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].Valid)) {
                CreateSecondRoundGames();
            }
            ShowGame(4);
            ShowGame(5);
            ShowGame(6);
            ShowGame(7);
            if ((SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].Valid) && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[9] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[9].Valid)) {
                CreateThirdRoundGames();
            }
            ShowGame(8);
            ShowGame(9);
            if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[10] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[10].Valid) {
                CreateFinalGame();
            }
            // Slot 10 is left unshown when the championship is disabled, because CreateFinalGame
            // then ends the season without building a final.
            if (!SessionState.CurrentLeague.GetDisableChampionshipGame()) {
                ShowGame(10);
            }
        }
        /// <summary>
        /// The four first-round winners meet the four teams from GetNfcDivision1Team, GetNfcDivision2Team, GetAfcDivision1Team and GetAfcDivision2Team. Reached
        /// through RefreshBracket or ShowAllScores, each only while slots 4-7 hold no Valid game.
        /// </summary>
        private void CreateSecondRoundGames() {
            // Because this guard repeats the round-one test, a call made before round one is fully
            // simulated and shown returns early and leaves slots 4-7 untouched.
            if (!(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].ShowScore)) {
                return;
            }
            // Injuries are updated once, after round one is final and before the round-two games
            // are created.
            PlaySimulator.UpdateInjuries();
            Game game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0];
            // A winner is the home team only on a strictly higher score, and ties go to the away
            // team. The same rule decides every round and the champion label.
            Team winner1 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1];
            Team winner2 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2];
            Team winner3 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3];
            Team winner4 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            // These four teams enter the bracket here. seedTeam1 and seedTeam2 share a half with
            // winners 1 and 2 and end up in slots 4-5; seedTeam3 and seedTeam4 share a half with
            // winners 3 and 4 and end up in slots 6-7.
            Team seedTeam1 = SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision1Team();
            Team seedTeam2 = SessionState.CurrentLeague.FindFirstSchedule().GetNfcDivision2Team();
            Team seedTeam3 = SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision1Team();
            Team seedTeam4 = SessionState.CurrentLeague.FindFirstSchedule().GetAfcDivision2Team();
            // With GetReseedPlayoffs() true each half of the bracket is reseeded by standings and paired best
            // against worst. For example, teams ranked A, B, C, D play A-D and B-C.
            if (SessionState.CurrentLeague.GetReseedPlayoffs()) {
                List<Team> group1, group2;
                Team[] ordered1, ordered2;
                group1 = new List<Team>() {
                    winner1,
                    winner2,
                    seedTeam1,
                    seedTeam2
                };
                group2 = new List<Team>() {
                    winner3,
                    winner4,
                    seedTeam3,
                    seedTeam4
                };
                // Indexes 0 to 3 are read from each result, so GetOrderedTeamListByStandings must
                // return all four teams of the half.
                ordered1 = Team.GetOrderedTeamListByStandings(group1).ToArray();
                ordered2 = Team.GetOrderedTeamListByStandings(group2).ToArray();
                SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4] = new Game(ordered1[0], ordered1[3], Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5] = new Game(ordered1[1], ordered1[2], Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6] = new Game(ordered2[0], ordered2[3], Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7] = new Game(ordered2[1], ordered2[2], Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
            }
            else {
                // This is a fixed crossover. In each half, the second seed team meets the first
                // winner and the first seed team meets the second winner, with the seed team
                // passed as the first team of the new game.
                SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4] = new Game(seedTeam2, winner1, Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5] = new Game(seedTeam1, winner2, Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6] = new Game(seedTeam4, winner3, Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7] = new Game(seedTeam3, winner4, Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
            }
        }
        /// <summary>
        /// Builds slots 8 and 9 from the round-two winners once slots 4-7 are all simulated and
        /// shown; otherwise it returns without changes. Winners of slots 4 and 5 meet in slot 8 and
        /// winners of 6 and 7 in slot 9, so pairings never cross bracket halves. The team
        /// GetOrderedTeamListByStandings puts first is passed first.
        /// </summary>
        private void CreateThirdRoundGames() {
            if (!(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].ShowScore &&
                  SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7].ShowScore)) {
                return;
            }
            PlaySimulator.UpdateInjuries();
            Game game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4];
            Team winner1 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5];
            Team winner2 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6];
            Team winner3 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[7];
            Team winner4 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            List<Team> group1, group2;
            Team[] ordered1, ordered2;
            group1 = new List<Team>() {
                winner1,
                winner2
            };
            group2 = new List<Team>() {
                winner3,
                winner4
            };
            ordered1 = Team.GetOrderedTeamListByStandings(group1).ToArray();
            ordered2 = Team.GetOrderedTeamListByStandings(group2).ToArray();
            SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8] = new Game(ordered1[0], ordered1[1], Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
            SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[9] = new Game(ordered2[0], ordered2[1], Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
        }
        /// <summary>
        /// Builds slot 10 from the winners of slots 8 and 9, ordered by standings, once both games
        /// are simulated and shown; otherwise it returns without changes.
        /// </summary>
        private void CreateFinalGame() {
            if (!(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[9].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[9].ShowScore)) {
                return;
            }
            // With GetDisableChampionshipGame() true the season goes to RegularSeasonComplete once round three is done,
            // and no final is built.
            if (SessionState.CurrentLeague.GetDisableChampionshipGame()) {
                // This branch returns before any injury update and without writing slot 10.
                SessionState.CurrentLeague.FindFirstSchedule().RecordSeasonEnd();
                SessionState.CurrentLeague.SetState(Enums.LeagueState.ProBowl);
                return;
            }
            // Injuries are updated twice in a row before the final is built, whereas rounds two
            // and three each update once.
            PlaySimulator.UpdateInjuries();
            PlaySimulator.UpdateInjuries();
            Game game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[8];
            Team winner1 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[9];
            Team winner2 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            List<Team> finalists;
            Team[] ordered;
            finalists = new List<Team>() {
                winner1,
                winner2
            };
            ordered = Team.GetOrderedTeamListByStandings(finalists).ToArray();
            SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[10] = new Game(ordered[0], ordered[1], Enums.GameType.Playoffs, Enums.PlayoffGameType.LeagueChampionship);
        }
        /// <summary>
        /// A game that is already simulated keeps its scores and is only revealed. The refresh
        /// afterwards is what builds the next round when this was the last unrevealed game of its
        /// round. The slot must hold a Game, since Simmed is read at once.
        /// </summary>
        private void ShowGame(int index) {
            Game game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[index];
            if (!game.Simmed) {
                PlaySimulator.SimulateGame(game);
            }
            game.ShowScore = true;
            RefreshBracket();
        }
        /// <summary>
        /// base.Dispose releases the child panels and labels that were added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Lays out a fixed 1000x688 bracket with no auto-scaling, so positions are raw pixels, and
        /// AutoScroll adds scrollbars when the host is smaller. The left column holds slots 0, 1,
        /// 4, 5 and 8 and the right column slots 2, 3, 6, 7 and 9, stepping inward from the
        /// corners. The final sits in the centre below the title and champion labels. Load is
        /// attached last, and ResumeLayout(false) resumes layout without forcing an immediate pass.
        /// </summary>
        private void InitializeComponent() {
            titleLabel = new System.Windows.Forms.Label();
            championLabel = new System.Windows.Forms.Label();
            finalGamePanel = new GamePanel();
            round3Game2Panel = new GamePanel();
            round3Game1Panel = new GamePanel();
            round2Game4Panel = new GamePanel();
            round2Game3Panel = new GamePanel();
            round2Game2Panel = new GamePanel();
            round2Game1Panel = new GamePanel();
            round1Game4Panel = new GamePanel();
            round1Game3Panel = new GamePanel();
            round1Game2Panel = new GamePanel();
            round1Game1Panel = new GamePanel();
            SuspendLayout();
            titleLabel.BackColor = System.Drawing.Color.Transparent;
            titleLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 9f, System.Drawing.FontStyle.Bold);
            titleLabel.ForeColor = System.Drawing.Color.White;
            titleLabel.Location = new System.Drawing.Point(375, 75);
            titleLabel.Name = StringTable.efe(805460610);
            titleLabel.Size = new System.Drawing.Size(250, 23);
            titleLabel.TabIndex = 84;
            titleLabel.Text = StringTable.efe(805460717);
            titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            championLabel.BackColor = System.Drawing.Color.Transparent;
            championLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            championLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 7f, System.Drawing.FontStyle.Bold);
            championLabel.ForeColor = System.Drawing.Color.White;
            championLabel.Location = new System.Drawing.Point(375, 107);
            championLabel.Name = StringTable.efe(805460691);
            championLabel.Size = new System.Drawing.Size(250, 23);
            championLabel.TabIndex = 83;
            championLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            finalGamePanel.BackColor = System.Drawing.Color.Transparent;
            finalGamePanel.SetGame(null);
            finalGamePanel.Location = new System.Drawing.Point(356, 154);
            finalGamePanel.Margin = new System.Windows.Forms.Padding(0);
            finalGamePanel.Name = StringTable.efe(805463411);
            finalGamePanel.Size = new System.Drawing.Size(288, 124);
            finalGamePanel.TabIndex = 95;
            round3Game2Panel.BackColor = System.Drawing.Color.Transparent;
            round3Game2Panel.SetGame(null);
            round3Game2Panel.Location = new System.Drawing.Point(645, 284);
            round3Game2Panel.Margin = new System.Windows.Forms.Padding(0);
            round3Game2Panel.Name = StringTable.efe(805463388);
            round3Game2Panel.Size = new System.Drawing.Size(288, 124);
            round3Game2Panel.TabIndex = 94;
            round3Game1Panel.BackColor = System.Drawing.Color.Transparent;
            round3Game1Panel.SetGame(null);
            round3Game1Panel.Location = new System.Drawing.Point(67, 284);
            round3Game1Panel.Margin = new System.Windows.Forms.Padding(0);
            round3Game1Panel.Name = StringTable.efe(805460534);
            round3Game1Panel.Size = new System.Drawing.Size(288, 124);
            round3Game1Panel.TabIndex = 93;
            round2Game4Panel.BackColor = System.Drawing.Color.Transparent;
            round2Game4Panel.SetGame(null);
            round2Game4Panel.Location = new System.Drawing.Point(679, 414);
            round2Game4Panel.Margin = new System.Windows.Forms.Padding(0);
            round2Game4Panel.Name = StringTable.efe(805460496);
            round2Game4Panel.Size = new System.Drawing.Size(288, 124);
            round2Game4Panel.TabIndex = 92;
            round2Game3Panel.BackColor = System.Drawing.Color.Transparent;
            round2Game3Panel.SetGame(null);
            round2Game3Panel.Location = new System.Drawing.Point(679, 154);
            round2Game3Panel.Margin = new System.Windows.Forms.Padding(0);
            round2Game3Panel.Name = StringTable.efe(805460602);
            round2Game3Panel.Size = new System.Drawing.Size(288, 124);
            round2Game3Panel.TabIndex = 91;
            round2Game2Panel.BackColor = System.Drawing.Color.Transparent;
            round2Game2Panel.SetGame(null);
            round2Game2Panel.Location = new System.Drawing.Point(34, 414);
            round2Game2Panel.Margin = new System.Windows.Forms.Padding(0);
            round2Game2Panel.Name = StringTable.efe(805460580);
            round2Game2Panel.Size = new System.Drawing.Size(288, 124);
            round2Game2Panel.TabIndex = 90;
            round2Game1Panel.BackColor = System.Drawing.Color.Transparent;
            round2Game1Panel.SetGame(null);
            round2Game1Panel.Location = new System.Drawing.Point(34, 154);
            round2Game1Panel.Margin = new System.Windows.Forms.Padding(0);
            round2Game1Panel.Name = StringTable.efe(805460558);
            round2Game1Panel.Size = new System.Drawing.Size(288, 124);
            round2Game1Panel.TabIndex = 89;
            round1Game4Panel.BackColor = System.Drawing.Color.Transparent;
            round1Game4Panel.SetGame(null);
            round1Game4Panel.Location = new System.Drawing.Point(709, 544);
            round1Game4Panel.Margin = new System.Windows.Forms.Padding(0);
            round1Game4Panel.Name = StringTable.efe(805463464);
            round1Game4Panel.Size = new System.Drawing.Size(288, 124);
            round1Game4Panel.TabIndex = 88;
            round1Game3Panel.BackColor = System.Drawing.Color.Transparent;
            round1Game3Panel.SetGame(null);
            round1Game3Panel.Location = new System.Drawing.Point(709, 24);
            round1Game3Panel.Margin = new System.Windows.Forms.Padding(0);
            round1Game3Panel.Name = StringTable.efe(805463442);
            round1Game3Panel.Size = new System.Drawing.Size(288, 124);
            round1Game3Panel.TabIndex = 87;
            round1Game2Panel.BackColor = System.Drawing.Color.Transparent;
            round1Game2Panel.SetGame(null);
            round1Game2Panel.Location = new System.Drawing.Point(3, 544);
            round1Game2Panel.Margin = new System.Windows.Forms.Padding(0);
            round1Game2Panel.Name = StringTable.efe(805463548);
            round1Game2Panel.Size = new System.Drawing.Size(288, 124);
            round1Game2Panel.TabIndex = 86;
            round1Game1Panel.BackColor = System.Drawing.Color.Transparent;
            round1Game1Panel.SetGame(null);
            round1Game1Panel.Location = new System.Drawing.Point(3, 24);
            round1Game1Panel.Margin = new System.Windows.Forms.Padding(0);
            round1Game1Panel.Name = StringTable.efe(805463526);
            round1Game1Panel.Size = new System.Drawing.Size(288, 124);
            round1Game1Panel.TabIndex = 85;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoScroll = true;
            BackgroundImage = ImageResources.FormBackgroundImage();
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            Controls.Add(finalGamePanel);
            Controls.Add(round3Game2Panel);
            Controls.Add(round3Game1Panel);
            Controls.Add(round2Game4Panel);
            Controls.Add(round2Game3Panel);
            Controls.Add(round2Game2Panel);
            Controls.Add(round2Game1Panel);
            Controls.Add(round1Game4Panel);
            Controls.Add(round1Game3Panel);
            Controls.Add(round1Game2Panel);
            Controls.Add(round1Game1Panel);
            Controls.Add(titleLabel);
            Controls.Add(championLabel);
            DoubleBuffered = true;
            Margin = new System.Windows.Forms.Padding(0);
            Name = StringTable.efe(805463225);
            Size = new System.Drawing.Size(1000, 688);
            Load += FullPlayoffBracketPanel_Load;
            ResumeLayout(false);
        }
    }
}
