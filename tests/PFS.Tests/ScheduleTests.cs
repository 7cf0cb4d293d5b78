using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static PFS.Enums;

namespace PFS.Tests
{
    public class ScheduleTests
    {
        // New League builds the first season's schedule with the format's own builder, on the
        // format's page of Leagues/CSVList.xml: every team plays the format's number of games,
        // never twice in a week, in the format's weeks. One format per kind of builder: the
        // rotating division pairings (NFL), a fixed template by division and standing (USFL8),
        // pairings placed week by week (Custom14Team14Game) and a full-length season with no
        // spare week (NFL1950).
        [Fact]
        public void NewLeagueGivesEveryTeamTheFormatsGamesOncePerWeek()
        {
            var formats = new[]
            {
                new { Format = LeagueFormat.NFL, Teams = 32, Games = 16 },
                new { Format = LeagueFormat.USFL8, Teams = 8, Games = 18 },
                new { Format = LeagueFormat.Custom14Team14Game, Teams = 14, Games = 14 },
                new { Format = LeagueFormat.NFL1950, Teams = 12, Games = 12 },
            };
            foreach (var f in formats)
            {
                League league = TestLeague.Create(f.Format);
                List<Team> teams = league.GetTeams();
                List<Game> games = league.FindFirstSchedule().GetGames().Where(g => g.GameType == GameType.RegularSeason).ToList();
                Assert.Equal(f.Teams, teams.Count);
                foreach (Team team in teams)
                {
                    List<Game> own = games.Where(g => g.HomeTeamID == team.TeamID || g.AwayTeamID == team.TeamID).ToList();
                    Assert.True(own.Count == f.Games, f.Format + ": team " + team.TeamID + " plays " + own.Count);
                    Assert.All(own, g => Assert.InRange(g.WeekNumber, 1, league.GetRegularSeasonWeeks()));
                    Assert.True(own.Select(g => g.WeekNumber).Distinct().Count() == own.Count, f.Format + ": team " + team.TeamID + " plays twice in a week");
                }
                Assert.All(games, g => Assert.NotEqual(g.HomeTeamID, g.AwayTeamID));
            }
        }

        // Standings rank by win percentage; teams level on it go by their games against each
        // other, then wins in the division, then wins in the conference (the rules
        // TeamStandingsComparer states, applied by GetOrderedTeamListByStandings).
        [Fact]
        public void StandingsBreakTiesByHeadToHeadThenDivisionThenConferenceWins()
        {
            League league = TestLeague.Create();
            Division east = league.GetConferences()[0].GetDivisions()[0];
            Team a = east.Teams[0], b = east.Teams[1], c = east.Teams[2], d = east.Teams[3];
            // Before any game the division and conference percentages are 0, as the overall one is.
            Assert.Equal(new[] { 0.0, 0.0 }, new[] { a.WinPctAgainstDivision, a.WinPctAgainstConference });
            Win(a, b);
            Win(d, a);
            Win(b, c);
            Win(b, c);
            Win(d, b);
            // A and B are both .500; A beat B, while B has more division wins.
            List<Team> order = Team.GetOrderedTeamListByStandings(new List<Team> { a, b, c, d });
            Assert.Equal(new[] { d, a, b, c }, order);
            Assert.True(new TeamStandingsComparer().Compare(a, b) > 0);

            // X and Y are both .500 and don't meet: X with a division win, Y with two wins over
            // conference teams outside its division (and none in it).
            List<Team> others = league.GetConferences()[0].GetDivisions().Skip(1).SelectMany(dv => dv.Teams).ToList();
            Team x = others[0];
            Team y = others.First(t => t.Division != x.Division && !Played(x).Any(g => Involves(g, t)));
            Team z = others.First(t => t.Division != x.Division && t.Division != y.Division);
            Win(x, others.First(t => t != x && t.Division == x.Division));
            Lose(x, Opponents(x).First(t => t.Conference != x.Conference));
            Opponents(y).Where(t => t.Conference == y.Conference && t.Division != y.Division && t != z).Take(2).ToList().ForEach(t => Win(y, t));
            Opponents(y).Where(t => t.Conference != y.Conference).Take(2).ToList().ForEach(t => Lose(y, t));
            Assert.Equal(new[] { x, y }, Team.GetOrderedTeamListByStandings(new List<Team> { y, x }));

            // Z, level with Y on record and division wins but with no conference win, comes after
            // Y even with more points.
            Opponents(z).Where(t => t.Conference != z.Conference && t.Division != z.Division).Take(2).ToList().ForEach(t => Win(z, t));
            Opponents(z).Where(t => t.Conference == z.Conference && t.Division != z.Division && t != x && t != y).Take(2).ToList().ForEach(t => Lose(z, t));
            z.SeasonStats.PointsFor = 100;
            Assert.Equal(0, z.WinsAgainstDivision);
            Assert.Equal(new[] { y, z }, Team.GetOrderedTeamListByStandings(new List<Team> { z, y }));
        }

        // The record and streak count the regular season only: after the preseason weeks and
        // the first regular week, played from the main form, each team's record is that one game.
        [Fact]
        public void PreseasonGamesStayOutOfTheRecords()
        {
            League league = SimulationTests.DraftedLeague();
            using (Pro_Football_Simulator main = Ui.ShowMain())
                for (int week = 0; week < league.GetPreseasonGames() + 1; week++)
                    Modal.Run(() => Ui.Click(main, "Season/Simulate Week"));
            Assert.Equal(2, league.ProcessWeek());
            Assert.Contains(league.FindFirstSchedule().GetGames(), g => g.GameType == GameType.Preseason && g.Simmed);
            foreach (Team team in league.GetTeams())
            {
                Game game = Played(team).Single(g => g.Simmed);
                int own = game.HomeTeamID == team.TeamID ? game.HomeScore : game.AwayScore, other = game.HomeScore + game.AwayScore - own;
                Assert.Equal(new[] { own > other ? 1 : 0, own < other ? 1 : 0, own == other ? 1 : 0 }, new[] { team.Wins, team.Losses, team.Ties });
                Assert.DoesNotMatch(@"\d", team.Streak);
            }
        }

        // At the end of the regular season each conference seeds its division leaders first, by
        // record, then the two best other teams as wild cards, and the wild-card games are set.
        [Fact]
        public void PlayoffSeedsAreTheDivisionLeadersThenTheBestOtherTeams()
        {
            League league = TestLeague.Create();
            // Every game is played; the lower team id wins.
            foreach (Game game in league.FindFirstSchedule().GetGames().Where(g => g.GameType == GameType.RegularSeason))
                Result(game, game.HomeTeamID < game.AwayTeamID ? 21 : 7, game.HomeTeamID < game.AwayTeamID ? 7 : 21);
            league.SeedPlayoffs(true);

            Schedule s = league.FindFirstSchedule();
            CheckConference(league.GetConferences()[0], new[] { s.GetNfcDivision1Id(), s.GetNfcDivision2Id(), s.GetNfcDivision3Id(), s.GetNfcDivision4Id() }, new[] { s.GetNfcWildcard1Id(), s.GetNfcWildcard2Id() });
            CheckConference(league.GetConferences()[1], new[] { s.GetAfcDivision1Id(), s.GetAfcDivision2Id(), s.GetAfcDivision3Id(), s.GetAfcDivision4Id() }, new[] { s.GetAfcWildcard1Id(), s.GetAfcWildcard2Id() });
            Assert.Equal(1, s.GetNfcDivision1Id());
            Assert.Equal(s.GetNfcDivision3Id(), s.GetPlayoffGames()[0].HomeTeamID);
            Assert.Equal(s.GetNfcWildcard2Id(), s.GetPlayoffGames()[0].AwayTeamID);
            Assert.Equal(s.GetNfcDivision4Id(), s.GetPlayoffGames()[1].HomeTeamID);
            Assert.Equal(s.GetNfcWildcard1Id(), s.GetPlayoffGames()[1].AwayTeamID);
        }

        // The team page's Export writes the team to the league's export folder (the folder a
        // download fills); Import puts it back in the league in place of the team. An export
        // from another league, or no export at all, leaves the team as it is.
        [Fact]
        public void ImportTakesBackThisLeaguesExportOnly()
        {
            League league = TestLeague.Create();
            Team team = league.GetTeams()[0];
            string file = Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.efe(805541085), team.TeamID + ".pfsexport");

            Export(team);
            Assert.True(File.Exists(file));
            Team.Import(team.TeamID);
            Team imported = league.GetTeamById(team.TeamID);
            Assert.NotSame(team, imported);
            Assert.Equal("Success", imported.LastImportStatus);
            Assert.Equal(team.Mascot, imported.Mascot);
            Assert.Equal(team.Players.Select(p => p.PlayerID), imported.Players.Select(p => p.PlayerID));
            Assert.False(File.Exists(file));

            Export(imported);
            league.SetExportKey(Guid.NewGuid());
            Team.Import(imported.TeamID);
            Assert.Same(imported, league.GetTeamById(imported.TeamID));
            Assert.Equal("Failure - Unknown Error", imported.LastImportStatus);

            Team.Import(imported.TeamID);
            Assert.Equal("Failure - No Roster File", imported.LastImportStatus);
        }

        static void CheckConference(Conference conference, int[] divisionSeeds, int[] wildCards)
        {
            List<Team> teams = conference.GetDivisions().SelectMany(d => d.Teams).ToList();
            List<Team> leaders = divisionSeeds.Select(id => teams.Single(t => t.TeamID == id)).ToList();
            // One leader per division, each at least as good as everyone in its division, in order of record.
            Assert.Equal(conference.GetDivisions().Count, leaders.Select(t => t.Division).Distinct().Count());
            Assert.All(leaders, l => Assert.All(teams.Where(t => t.Division == l.Division), t => Assert.True(l.WinPct >= t.WinPct)));
            Assert.Equal(leaders.Select(t => t.WinPct).OrderByDescending(p => p), leaders.Select(t => t.WinPct));
            // The wild cards are the best of the rest.
            List<Team> rest = teams.Where(t => !divisionSeeds.Contains(t.TeamID)).ToList();
            List<Team> wild = wildCards.Select(id => rest.Single(t => t.TeamID == id)).ToList();
            Assert.All(rest.Where(t => !wildCards.Contains(t.TeamID)), t => Assert.True(wild.Min(w => w.WinPct) >= t.WinPct));
        }

        static List<Game> Played(Team team)
        {
            return SessionState.CurrentLeague.FindFirstSchedule().GetGames().Where(g => g.GameType == GameType.RegularSeason && Involves(g, team)).ToList();
        }

        static bool Involves(Game game, Team team)
        {
            return game.HomeTeamID == team.TeamID || game.AwayTeamID == team.TeamID;
        }

        static List<Team> Opponents(Team team)
        {
            return Played(team).Select(g => SessionState.CurrentLeague.GetTeamById(g.HomeTeamID == team.TeamID ? g.AwayTeamID : g.HomeTeamID)).Distinct().ToList();
        }

        /// <summary>Plays the next unplayed game between the two teams, the first team winning.</summary>
        static void Win(Team winner, Team loser)
        {
            Game game = Played(winner).First(g => !g.Simmed && Involves(g, loser));
            Result(game, game.HomeTeamID == winner.TeamID ? 24 : 10, game.HomeTeamID == winner.TeamID ? 10 : 24);
        }

        static void Lose(Team loser, Team winner)
        {
            Win(winner, loser);
        }

        /// <summary>Records a result the way the simulator leaves a played game: its quarter scores and the played flag.</summary>
        static void Result(Game game, int home, int away)
        {
            game.HomeScore1Q = home;
            game.AwayScore1Q = away;
            game.Simmed = true;
        }

        /// <summary>Team.Export, as the team page calls it; the upload after it has no server here, so its message is closed.</summary>
        static void Export(Team team)
        {
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    box.Close();
            };
            closer.Start();
            try
            {
                Team.Export(team);
            }
            finally
            {
                closer.Dispose();
            }
        }
    }
}
