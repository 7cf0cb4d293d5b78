using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PFS.Enums;
using static PFS.Tests.Ui;

namespace PFS.Tests
{
    /// <summary>Season > Simulate Week, Simulate Season and Exhibition Game, run from the main form on a league made through the program.</summary>
    public class SimulationTests
    {
        /// <summary>A new league (the smallest format, for speed) whose creation draft the computer made and the draft room closed.</summary>
        internal static League DraftedLeague()
        {
            League league = TestLeague.Create(LeagueFormat.Custom6Team14Game);
            DraftTests.ComputerPicks(league.GetCurrentDraft());
            DraftTests.RunDraftRoom();
            return league;
        }

        /// <summary>
        /// Clicks a main form command while a timer closes the message boxes and game summaries it shows
        /// (their captions are returned, marked when shown off the UI thread) and runs <paramref name="steps"/> once on the first dialog of type T, then closes it.
        /// </summary>
        static List<string> Click<T>(Pro_Football_Simulator main, string menu, string command, System.Action<T> steps = null) where T : Form
        {
            List<string> closed = new List<string>();
            bool stepped = false;
            using (Timer closer = new Timer { Interval = 50 })
            using (Timer driver = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && (f is GameSummaryForm || f.GetType().FullName.StartsWith("System.Windows.Forms.MessageBox"))).ToList())
                    {
                        closed.Add(f.GetType().Name + ": " + f.Text + (f.InvokeRequired ? " (off the UI thread)" : ""));
                        f.DialogResult = DialogResult.Cancel;
                    }
                };
                driver.Tick += (s, e) =>
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                    if (dialog == null || stepped)
                        return;
                    stepped = true;
                    driver.Stop();
                    // Posted, so the steps run inside the dialog's own modal loop.
                    dialog.BeginInvoke(new System.Action(() =>
                    {
                        steps(dialog);
                        dialog.DialogResult = DialogResult.Cancel;
                    }));
                };
                closer.Start();
                if (steps != null)
                    driver.Start();
                ToolStripMenuItem item = Command(main, menu + "/" + command);
                Assert.True(item.Enabled, command + " is not offered in " + SessionState.CurrentLeague.GetState());
                item.PerformClick();
                Application.DoEvents();
            }
            return closed;
        }

        /// <summary>Both teams have the game's stats filed under its id, with plays run, and its box score and play-by-play pages build.</summary>
        static void AssertPlayedWithStats(Game game)
        {
            Assert.True(game.Simmed);
            foreach (Team team in new[] { game.HomeTeam, game.AwayTeam })
            {
                List<PlayerStats> stats = team.Players.Select(p => p.Games.FirstOrDefault(s => s.ID == game.GameID)).Where(s => s != null).ToList();
                Assert.NotEmpty(stats);
                Assert.True(stats.Sum(s => s.PassingAttempts + s.RushingAttempts) > 0, team.Mascot + " ran no plays");
                Assert.True(stats.Sum(s => s.Tackles) > 0, team.Mascot + " made no tackles");
            }
            Assert.Contains(game.HomeTeam.Mascot, game.BoxScoreHTML(HtmlFormat.Internal, true));
            Assert.Contains("gamebox", game.PlayByPlayHTML(HtmlFormat.External));
        }

        [Fact]
        public void SimulateWeekGivesEveryGameOfTheWeekAFinalScoreAndPlayerStats()
        {
            League league = DraftedLeague();
            using (Pro_Football_Simulator main = ShowMain())
            {
                int week = league.ProcessWeek();
                List<string> boxes = Click<Form>(main, "Season", "Simulate Week");

                Assert.Empty(boxes);
                List<Game> games = league.FindFirstSchedule().GetGames().Where(g => g.WeekNumber == week).ToList();
                Assert.NotEmpty(games);
                foreach (Game game in games)
                    AssertPlayedWithStats(game);
                Assert.True(league.FindFirstSchedule().GetGames().Where(g => g.WeekNumber != week).All(g => !g.Simmed));
                Assert.NotEqual(week, league.ProcessWeek());
            }
        }

        [Fact]
        public void SimulateSeasonPlaysEveryRegularSeasonGameIntoTheStandings()
        {
            League league = DraftedLeague();
            using (Pro_Football_Simulator main = ShowMain())
            {
                Assert.Empty(Click<Form>(main, "Season", "Simulate Season"));

                List<Game> season = league.FindFirstSchedule().GetGames().Where(g => g.GameType == GameType.RegularSeason).ToList();
                Assert.All(season, g => Assert.True(g.Simmed));
                Assert.Equal(LeagueState.Playoffs, league.GetState());
                foreach (Team team in league.GetTeams())
                {
                    List<Game> played = season.Where(g => g.HomeTeamID == team.TeamID || g.AwayTeamID == team.TeamID).ToList();
                    Assert.Equal(played.Count, team.SeasonStats.Games);
                    Assert.Equal(played.Count(g => g.HomeTeamID == team.TeamID ? g.HomeScore > g.AwayScore : g.AwayScore > g.HomeScore), team.SeasonStats.Wins);
                    Assert.Equal(played.Count, team.SeasonStats.Wins + team.SeasonStats.Losses + team.SeasonStats.Ties);
                    Assert.Equal(played.Sum(g => g.HomeTeamID == team.TeamID ? g.HomeScore : g.AwayScore), team.SeasonStats.PointsFor);
                }
                AssertPlayedWithStats(season.Last());
            }
        }

        [Fact]
        public void ExhibitionGameIsPlayedAndShownButLeavesTheStandingsAlone()
        {
            League league = DraftedLeague();
            using (Pro_Football_Simulator main = ShowMain())
            {
                int before = league.FindFirstSchedule().GetGames().Count;
                List<string> shown = Click<ExhibitionGameForm>(main, "Season", "Exhibition Game...", form => ((Button)form.Controls.Find("cmdGo", true).Single()).PerformClick());

                Game game = league.FindFirstSchedule().GetGames().Skip(before).Single();
                Assert.Equal(GameType.Exhibition, game.GameType);
                Assert.Single(shown, s => s.StartsWith(nameof(GameSummaryForm)));
                AssertPlayedWithStats(game);
                // It is filed two weeks past the current one and counts in no team's record.
                Assert.Equal(league.ProcessWeek() + 2, game.WeekNumber);
                Assert.All(league.GetTeams(), t => Assert.Equal(0, t.SeasonStats.Games + t.SeasonStats.Wins + t.SeasonStats.Losses + t.SeasonStats.Ties));
            }
        }

        // Unlicensed, the third season's games are blocked: Simulate Week shows the block's message once
        // per game on the UI thread (a user can't dismiss one shown by the simulation's worker under
        // Mono), no game is played and the main window is usable again.
        [Fact]
        public void ThirdSeasonIsBlockedWithoutALicence()
        {
            League league = DraftedLeague();
            DraftTests.NextSeason(league);
            DraftTests.NextSeason(league);
            league.SetState(LeagueState.RegularSeason);
            using (Pro_Football_Simulator main = ShowMain())
            {
                int week = league.ProcessWeek();
                List<string> boxes = Click<Form>(main, "Season", "Simulate Week");

                List<Game> games = league.FindFirstSchedule().GetGames().Where(g => g.WeekNumber == week).ToList();
                Assert.NotEmpty(games);
                Assert.Equal(games.Count, boxes.Count);
                Assert.All(boxes, b => Assert.DoesNotContain("off the UI thread", b));
                Assert.All(league.FindFirstSchedule().GetGames(), g => Assert.False(g.Simmed));
                Assert.True(main.Enabled);
                Assert.True(Command(main, "Season/Simulate Week").Enabled);
            }
        }
    }

    /// <summary>
    /// A drafted league with its first weeks played, until six games are in (a preseason week may hold two games
    /// instead of three), shared by the rule tests below (they only read it).
    /// </summary>
    public class PlayedWeeks
    {
        public readonly League League;
        public readonly List<Game> Games;

        public PlayedWeeks()
        {
            League = SimulationTests.DraftedLeague();
            while (League.FindFirstSchedule().GetGames().Count(g => g.Simmed) < 6)
                LeagueTasks.SimulatePendingGames(TestLeague.Worker());
            Games = League.FindFirstSchedule().GetGames().Where(g => g.Simmed).ToList();
        }
    }

    /// <summary>The rules a simulated game rests on: scoring, the clock, overtime per format and the play records playback reads.</summary>
    public class SimulationRuleTests : IClassFixture<PlayedWeeks>
    {
        readonly PlayedWeeks played;

        public SimulationRuleTests(PlayedWeeks played)
        {
            this.played = played;
            SessionState.CurrentLeague = played.League;
        }

        // Every point is a scoring play of 2 (safety, two-point try), 3 (field goal), 6, 7 or 8
        // (touchdown and its try) for one side, and the last line of the scoring summary is the final score.
        [Fact]
        public void ScoringSummaryAccountsForEveryPoint()
        {
            Assert.True(played.Games.Count >= 6, played.Games.Count + " games, week " + played.League.ProcessWeek() + ", " + played.League.GetState());
            foreach (Game game in played.Games)
            {
                int home = 0, away = 0;
                foreach (ScoringSummaryItem item in game.ScoringSummaryItems)
                {
                    int homeGain = item.HomeTeamScore - home, awayGain = item.AwayTeamScore - away;
                    Assert.True((homeGain == 0) != (awayGain == 0), item.Summary);
                    Assert.Contains(homeGain + awayGain, new[] { 2, 3, 6, 7, 8 });
                    home = item.HomeTeamScore;
                    away = item.AwayTeamScore;
                }
                Assert.Equal(game.HomeScore, home);
                Assert.Equal(game.AwayScore, away);
                Assert.Equal(game.HomeScore, game.HomeScore1Q + game.HomeScore2Q + game.HomeScore3Q + game.HomeScore4Q + game.HomeScoreOT);
            }
            Assert.Contains(played.Games, g => g.HomeScore + g.AwayScore > 0);
        }

        // Four quarters of 900 seconds: every second run off the clock is charged to the side with the ball.
        [Fact]
        public void RegulationIsSixtyMinutesOfPossession()
        {
            foreach (Game game in played.Games.Where(g => !g.Overtime))
                Assert.Equal(3600, game.HomeTimeOfPossession + game.AwayTimeOfPossession);
            foreach (Game game in played.Games.Where(g => g.Overtime))
                Assert.InRange(game.HomeTimeOfPossession + game.AwayTimeOfPossession, 3601, 3600 + 900 * 10);
        }

        // The record PlaybackForm reads: quarter|clock|side (0 or 3)|spot|"down & to go"|home|away|Home/Away|scrimmage|first-down line;
        // run and pass plays carry every player's position from their first frame (a game just played, as the
        // exhibition game is shown: the end of a week clears the positions of games without a highlight).
        [Fact]
        public void PlayRecordsHaveTheFieldsPlaybackReads()
        {
            League league = played.League;
            Game game = new Game(league.GetTeams()[2], league.GetTeams()[3], GameType.Exhibition, league.ProcessWeek() + 2);
            PlaySimulator.SimulateGame(game);
            List<PlayData> records = game.GamePlayData.Where(p => !string.IsNullOrEmpty(p.PlayByPlayData)).ToList();
            Assert.True(records.Count > 100);
            foreach (PlayData play in records)
            {
                string[] fields = play.PlayByPlayData.Split('|');
                Assert.Equal(10, fields.Length);
                Assert.InRange(int.Parse(fields[0]), 1, 5);
                Assert.InRange(int.Parse(fields[1]), 0, 900);
                Assert.Contains(fields[2], new[] { "0", "3" });
                Assert.Matches(@"^[1-4] & (\d+|<3|goal|10\+)$", fields[4]);
                Assert.InRange(int.Parse(fields[5]), 0, game.HomeScore);
                Assert.InRange(int.Parse(fields[6]), 0, game.AwayScore);
                Assert.Contains(fields[7], new[] { "Home", "Away", "" });
                Assert.InRange(int.Parse(fields[8]), 0, 300);
                Assert.InRange(int.Parse(fields[9]), 0, 300);
                Assert.InRange(play.Down, 1, 4);
            }
            List<PlayData> snaps = game.GamePlayData.Where(p => p.OffensiveTeam != null && p.OffensiveTeam.Count > 0).ToList();
            Assert.True(snaps.Count > 20);
            foreach (PlayData snap in snaps)
            {
                Assert.Equal(11, snap.OffensiveTeam.Count(c => c.Frame == 1));
                Assert.Equal(11, snap.DefensiveTeam.Count(c => c.Frame == 1));
                Assert.Single(snap.OffensiveTeam.Concat(snap.DefensiveTeam).Where(c => c.Frame == 1 && c.HasBall).Select(c => c.PlayerID).Distinct());
                Assert.NotNull(PlaySimulator.FindPlayByName(snap.OffensivePlayName, snap.OffensiveFormation));
            }
        }

        static void SetPeriod(int quarter, bool firstPossession, bool windowOpen)
        {
            typeof(PlaySimulator).GetField("quarter", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, quarter);
            typeof(PlaySimulator).GetField("overtimeFirstPossession", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, firstPossession);
            typeof(PlaySimulator).GetField("OvertimeWindowOpen", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, windowOpen);
        }

        static bool Continues(GameType type, OvertimeFormat format, int homeLead, int quarter = 5, bool firstPossession = false, bool windowOpen = false)
        {
            League league = SessionState.CurrentLeague;
            league.SetOvertimeFormat(format);
            league.SetPlayoffOvertimeFormat(format);
            Team home = league.GetTeams()[0], away = league.GetTeams()[1];
            Game game = new Game(home, away, type, 1) { HomeScore4Q = 10 + Math.Max(homeLead, 0), AwayScore4Q = 10 + Math.Max(-homeLead, 0) };
            game.OffensiveTeam = home;
            SetPeriod(quarter, firstPossession, windowOpen);
            return PlaySimulator.ShouldContinueGame(game);
        }

        // A game goes on through regulation and while tied; in overtime the format decides when a lead ends it.
        [Fact]
        public void OvertimeEndsAsTheLeaguesFormatSays()
        {
            OvertimeFormat regular = SessionState.CurrentLeague.GetOvertimeFormat(), playoff = SessionState.CurrentLeague.GetPlayoffOvertimeFormat();
            try
            {
                Assert.True(Continues(GameType.RegularSeason, OvertimeFormat.SuddenDeath, 3, quarter: 4));
                Assert.True(Continues(GameType.RegularSeason, OvertimeFormat.SuddenDeath, 0));
                Assert.False(Continues(GameType.RegularSeason, OvertimeFormat.SuddenDeath, 3));
                Assert.False(Continues(GameType.Playoffs, OvertimeFormat.SuddenDeath, 3));
                Assert.False(Continues(GameType.RegularSeason, OvertimeFormat.OneExtraQuarter, 3));
                Assert.True(Continues(GameType.Playoffs, OvertimeFormat.OneExtraQuarter, 3));
                Assert.True(Continues(GameType.RegularSeason, OvertimeFormat.UnlimitedExtraQuarters, 7));
                // Modified sudden death: a touchdown lead ends it; a field goal on the first possession gets an answer.
                Assert.False(Continues(GameType.RegularSeason, OvertimeFormat.ModifiedSuddenDeath, 7, firstPossession: true));
                Assert.True(Continues(GameType.RegularSeason, OvertimeFormat.ModifiedSuddenDeath, 3, firstPossession: true));
                Assert.False(Continues(GameType.RegularSeason, OvertimeFormat.ModifiedSuddenDeath, 3));
            }
            finally
            {
                SessionState.CurrentLeague.SetOvertimeFormat(regular);
                SessionState.CurrentLeague.SetPlayoffOvertimeFormat(playoff);
                SetPeriod(1, true, false);
            }
        }
    }
}
