/*
 * Displays a seven-game playoff bracket held in the first schedule's playoff list, and builds each
 * later round from the results of the one before. Slots 0-3 are round one, 4-5 round two and 6 the
 * final. Winners of slots 0 and 1 meet in slot 4, and winners of 2 and 3 meet in slot 5.
 * RefreshBracket creates any round whose feeder games are all simulated and shown, binds the slots
 * to panels and updates the champion label. ShowGame and ShowAllScores reveal games through it one
 * at a time. Unlike FullPlayoffBracketPanel there are no seed teams and no reseeding; pairings
 * come only from winners ordered by standings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace PFS {
    /// <summary>
    /// All game state lives in the league schedule rather than in this control, so the screen
    /// reflects those slots only as of the last RefreshBracket call.
    /// </summary>
    public sealed class PlayoffBracketPanel : UserControl {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label championLabel;
        /// <summary>
        /// RefreshBracket maps panels to slots as follows: round1GameN shows slot N-1, round2GameN
        /// shows slot N+3, and finalGamePanel shows slot 6.
        /// </summary>
        private GamePanel round1Game3Panel;
        private GamePanel round2Game2Panel;
        private GamePanel round1Game4Panel;
        private GamePanel finalGamePanel;
        private GamePanel round1Game2Panel;
        private GamePanel round2Game1Panel;
        private GamePanel round1Game1Panel;

        public PlayoffBracketPanel() {
            InitializeComponent();
        }
        /// <summary>
        /// base.Dispose releases the child panels and labels held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Uses the same fixed-pixel 1000x688 layout as the larger bracket, with round one at y 265
        /// and 525. The left column holds slots 0, 1 and 4, the right column slots 2, 3 and 5, and
        /// the final sits in the centre. Load is attached last, so league settings are first read
        /// when the control loads.
        /// </summary>
        private void InitializeComponent() {
            titleLabel = new System.Windows.Forms.Label();
            championLabel = new System.Windows.Forms.Label();
            round1Game3Panel = new GamePanel();
            round2Game2Panel = new GamePanel();
            round1Game4Panel = new GamePanel();
            finalGamePanel = new GamePanel();
            round1Game2Panel = new GamePanel();
            round2Game1Panel = new GamePanel();
            round1Game1Panel = new GamePanel();
            SuspendLayout();
            titleLabel.BackColor = System.Drawing.Color.Transparent;
            titleLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 9f, System.Drawing.FontStyle.Bold);
            titleLabel.ForeColor = System.Drawing.Color.White;
            titleLabel.Location = new System.Drawing.Point(375, 79);
            titleLabel.Name = StringTable.efe(805460610);
            titleLabel.Size = new System.Drawing.Size(250, 23);
            titleLabel.TabIndex = 84;
            titleLabel.Text = StringTable.efe(805460717);
            titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            championLabel.BackColor = System.Drawing.Color.Transparent;
            championLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            championLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 7f, System.Drawing.FontStyle.Bold);
            championLabel.ForeColor = System.Drawing.Color.White;
            championLabel.Location = new System.Drawing.Point(375, 111);
            championLabel.Name = StringTable.efe(805460691);
            championLabel.Size = new System.Drawing.Size(250, 23);
            championLabel.TabIndex = 83;
            championLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            round1Game3Panel.BackColor = System.Drawing.Color.Transparent;
            round1Game3Panel.SetGame(null);
            round1Game3Panel.Location = new System.Drawing.Point(679, 265);
            round1Game3Panel.Margin = new System.Windows.Forms.Padding(0);
            round1Game3Panel.Name = StringTable.efe(805463442);
            round1Game3Panel.Size = new System.Drawing.Size(288, 124);
            round1Game3Panel.TabIndex = 91;
            round2Game2Panel.BackColor = System.Drawing.Color.Transparent;
            round2Game2Panel.SetGame(null);
            round2Game2Panel.Location = new System.Drawing.Point(645, 395);
            round2Game2Panel.Margin = new System.Windows.Forms.Padding(0);
            round2Game2Panel.Name = StringTable.efe(805460580);
            round2Game2Panel.Size = new System.Drawing.Size(288, 124);
            round2Game2Panel.TabIndex = 94;
            round1Game4Panel.BackColor = System.Drawing.Color.Transparent;
            round1Game4Panel.SetGame(null);
            round1Game4Panel.Location = new System.Drawing.Point(679, 525);
            round1Game4Panel.Margin = new System.Windows.Forms.Padding(0);
            round1Game4Panel.Name = StringTable.efe(805463464);
            round1Game4Panel.Size = new System.Drawing.Size(288, 124);
            round1Game4Panel.TabIndex = 92;
            finalGamePanel.BackColor = System.Drawing.Color.Transparent;
            finalGamePanel.SetGame(null);
            finalGamePanel.Location = new System.Drawing.Point(356, 158);
            finalGamePanel.Margin = new System.Windows.Forms.Padding(0);
            finalGamePanel.Name = StringTable.efe(805460602);
            finalGamePanel.Size = new System.Drawing.Size(288, 124);
            finalGamePanel.TabIndex = 95;
            round1Game2Panel.BackColor = System.Drawing.Color.Transparent;
            round1Game2Panel.SetGame(null);
            round1Game2Panel.Location = new System.Drawing.Point(34, 525);
            round1Game2Panel.Margin = new System.Windows.Forms.Padding(0);
            round1Game2Panel.Name = StringTable.efe(805463548);
            round1Game2Panel.Size = new System.Drawing.Size(288, 124);
            round1Game2Panel.TabIndex = 90;
            round2Game1Panel.BackColor = System.Drawing.Color.Transparent;
            round2Game1Panel.SetGame(null);
            round2Game1Panel.Location = new System.Drawing.Point(67, 395);
            round2Game1Panel.Margin = new System.Windows.Forms.Padding(0);
            round2Game1Panel.Name = StringTable.efe(805460558);
            round2Game1Panel.Size = new System.Drawing.Size(288, 124);
            round2Game1Panel.TabIndex = 93;
            round1Game1Panel.BackColor = System.Drawing.Color.Transparent;
            round1Game1Panel.SetGame(null);
            round1Game1Panel.Location = new System.Drawing.Point(34, 265);
            round1Game1Panel.Margin = new System.Windows.Forms.Padding(0);
            round1Game1Panel.Name = StringTable.efe(805463526);
            round1Game1Panel.Size = new System.Drawing.Size(288, 124);
            round1Game1Panel.TabIndex = 89;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoScroll = true;
            BackgroundImage = ImageResources.FormBackgroundImage();
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            Controls.Add(finalGamePanel);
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
            Name = StringTable.efe(805463305);
            Size = new System.Drawing.Size(1000, 688);
            Load += PlayoffBracketPanel_Load;
            ResumeLayout(false);
        }
        /// <summary>
        /// Works as in the larger bracket: the base params are kept and one extended-style bit is
        /// ORed in each time the handle is created.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams {
            get {
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }
        /// <summary>
        /// Runs once, on first load, so league settings changed afterwards do not alter the title
        /// text or the visibility set here.
        /// </summary>
        private void PlayoffBracketPanel_Load(object sender, EventArgs e) {
            // When GetDisableChampionshipGame() is true the final game is never created or shown here, so its panel and
            // the champion labels are hidden.
            if (SessionState.CurrentLeague.GetDisableChampionshipGame()) {
                titleLabel.Visible = championLabel.Visible = finalGamePanel.Visible = false;
            }
            titleLabel.Text = SessionState.CurrentLeague.GetChampionshipGameName();
            RefreshBracket();
        }
        public void RefreshBracket() {
            // Round two is built only when all four round-one games are simulated and shown and
            // both slots 4 and 5 are empty or not Valid. A Valid game in either slot blocks the
            // build.
            if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].ShowScore) {
                if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4] ==
                    null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Valid) {
                    if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Valid) {
                        CreateSecondRoundGames();
                    }
                }
            }
            // The final is built once slots 4 and 5 are both simulated and shown and slot 6 is
            // empty or not Valid. With the championship disabled, CreateFinalGame ends the season
            // instead.
            if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].ShowScore) {
                if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].Valid) {
                    CreateFinalGame();
                }
            }
            // Rebinding every slot on each refresh lets the panels pick up the Game objects that
            // the Create calls above have just placed in slots 4-6.
            round1Game1Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0]);
            round1Game2Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1]);
            round1Game3Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2]);
            round1Game4Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3]);
            round2Game1Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4]);
            round2Game2Panel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5]);
            finalGamePanel.SetGame(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6]);
            round1Game1Panel.RefreshDisplay();
            round1Game2Panel.RefreshDisplay();
            round1Game3Panel.RefreshDisplay();
            round1Game4Panel.RefreshDisplay();
            round2Game1Panel.RefreshDisplay();
            round2Game2Panel.RefreshDisplay();
            finalGamePanel.RefreshDisplay();
            // Ties go to the away team: HomeTeam wins only on a strictly higher score, so a 17-17
            // final names AwayTeam.
            Game finalGame = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6];
            if (finalGame.Simmed && finalGame.ShowScore) {
                championLabel.Text = finalGame.HomeScore > finalGame.AwayScore ? finalGame.HomeTeam.TeamName : finalGame.AwayTeam.TeamName;
            }
            // Skipped while the control is not on a form. Once it is, the form must be a
            // Pro_Football_Simulator or the cast throws InvalidCastException.
            if (FindForm() != null) {
                ((Pro_Football_Simulator)FindForm()).UpdateMenu();
            }
        }
        /// <summary>
        /// Reveals slots 0-6 in order, simulating any game not yet played. The refresh inside each
        /// ShowGame can already build the next round once its last feeder is shown. The explicit
        /// Create calls therefore run only while those slots are still empty or not Valid.
        /// </summary>
        public void ShowAllScores() {
            ShowGame(0);
            ShowGame(1);
            ShowGame(2);
            ShowGame(3);
            if ((SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Valid) && (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Valid)) {
                CreateSecondRoundGames();
            }
            ShowGame(4);
            ShowGame(5);
            if (SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6] == null || !SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6].Valid) {
                CreateFinalGame();
            }
            // Slot 6 holds no freshly built final when GetDisableChampionshipGame() is true, so it is not shown.
            if (!SessionState.CurrentLeague.GetDisableChampionshipGame()) {
                ShowGame(6);
            }
        }
        /// <summary>
        /// Called from ShowAllScores only while slots 4 and 5 are empty or not Valid, so games that
        /// RefreshBracket already built are never rebuilt.
        /// </summary>
        private void CreateSecondRoundGames() {
            // The guard repeats the round-one test, so a call made before round one is fully shown
            // leaves slots 4 and 5 untouched.
            if (!(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3].ShowScore)) {
                return;
            }
            // Injuries are updated once, between round one and round two.
            PlaySimulator.UpdateInjuries();
            Game game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[0];
            Team winner1 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[1];
            Team winner2 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[2];
            Team winner3 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[3];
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
            // Each half's two winners are ordered by standings, and the team placed first is
            // passed as the first team of the new game. Pairings stay within halves: slots 0-1
            // feed slot 4 and slots 2-3 feed slot 5.
            ordered1 = Team.GetOrderedTeamListByStandings(group1).ToArray();
            ordered2 = Team.GetOrderedTeamListByStandings(group2).ToArray();
            SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4] = new Game(ordered1[0], ordered1[1], Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
            SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5] = new Game(ordered2[0], ordered2[1], Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
        }
        /// <summary>
        /// Builds slot 6 from the winners of slots 4 and 5, ordered by standings, once both games
        /// are simulated and shown; otherwise nothing changes.
        /// </summary>
        private void CreateFinalGame() {
            if (!(SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4].ShowScore && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].Simmed && SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5].ShowScore)) {
                return;
            }
            // With GetDisableChampionshipGame() true the season goes to RegularSeasonComplete after round two, and no
            // final game is built.
            if (SessionState.CurrentLeague.GetDisableChampionshipGame()) {
                // This branch returns before any injury update and without writing slot 6.
                SessionState.CurrentLeague.FindFirstSchedule().RecordSeasonEnd();
                SessionState.CurrentLeague.SetState(Enums.LeagueState.ProBowl);
                return;
            }
            // Two injury updates run back to back before the final, against one before round two.
            PlaySimulator.UpdateInjuries();
            PlaySimulator.UpdateInjuries();
            Game game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[4];
            Team winner1 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[5];
            Team winner2 = game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
            List<Team> finalists;
            Team[] ordered;
            finalists = new List<Team>() {
                winner1,
                winner2
            };
            ordered = Team.GetOrderedTeamListByStandings(finalists).ToArray();
            SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[6] = new Game(ordered[0], ordered[1], Enums.GameType.Playoffs, Enums.PlayoffGameType.LeagueChampionship);
        }
        /// <summary>
        /// A game that is already simulated keeps its scores and is only revealed. The refresh
        /// afterwards builds the next round when this was the last unrevealed game of its round.
        /// The slot must hold a Game, since Simmed is read at once.
        /// </summary>
        private void ShowGame(int index) {
            Game game = SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames()[index];
            if (!game.Simmed) {
                PlaySimulator.SimulateGame(game);
            }
            game.ShowScore = true;
            RefreshBracket();
        }
    }
}
