using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PFS.Enums;
using static PFS.Tests.Ui;

namespace PFS.Tests
{
    /// <summary>The Draft menu, File > Import > Draft Class and the draft that Season > Next Season sets up.</summary>
    public class DraftTests
    {
        /// <summary>
        /// The computer makes every pick left, as the draft room's Simulate Draft button does (its loop
        /// without the Application.DoEvents per pick, which costs the test most of its time).
        /// </summary>
        internal static void ComputerPicks(Draft draft)
        {
            while (draft.CurrentRound() <= draft.DraftRounds())
                draft.SelectPlayerForPick(draft.GetCurrentPickTeam(), false);
        }

        /// <summary>
        /// Draft > Draft Room: the room ends a finished draft as it opens; with picks left, its
        /// whole-draft simulation (the Simulate Draft button's work without its question box) makes them.
        /// </summary>
        internal static void RunDraftRoom()
        {
            using (Pro_Football_Simulator main = ShowMain())
            {
                RosterDraftControl room = new RosterDraftControl();
                main.ShowView(room);
                Application.DoEvents();
                if (SessionState.CurrentLeague.GetCurrentDraft().CurrentRound() <= SessionState.CurrentLeague.GetCurrentDraft().DraftRounds())
                    room.EnsurePlayerPool();
            }
        }

        /// <summary>Season > Next Season, offered once the season has ended.</summary>
        internal static void NextSeason(League league)
        {
            using (Pro_Football_Simulator main = new Pro_Football_Simulator())
            {
                league.SetState(LeagueState.EndOfSeason);
                main.UpdateMenu();
                Command(main, "Season/Next Season").PerformClick();
            }
        }

        private static IEnumerable<int> TeamsInRound(Draft draft, int round)
        {
            return draft.DraftPickList().Where(p => p.Round == round).OrderBy(p => p.Pick).Select(p => p.OriginalTeamID);
        }

        // A new league starts in its creation draft (roster + practice squad rounds, a pick for every
        // team in each); the computer makes every pick and the draft room then closes the draft.
        [Fact]
        public void CreationDraftFillsEveryRosterWithComputerPicks()
        {
            League league = TestLeague.Create();
            Draft draft = league.GetCurrentDraft();
            int teams = league.GetTeams().Count;
            int rounds = league.GetRosterSize() + league.GetPracticeSquadSize();
            int pool = draft.DraftPlayers().Count;
            Assert.Equal(LeagueState.CreationDraft, league.GetState());
            Assert.Equal(rounds, draft.DraftRounds());
            Assert.Equal(rounds * teams, draft.DraftPickList().Count);

            ComputerPicks(draft);
            RunDraftRoom();

            Assert.All(league.GetTeams(), t => Assert.Equal(Enumerable.Range(1, rounds), t.Players.Select(p => p.DraftRound).OrderBy(r => r)));
            DraftPick first = draft.DraftPickList().Single(p => p.Round == 1 && p.Pick == 1);
            Assert.Equal(first.CurrentTeamID, league.FindPlayer(first.PlayerID).TeamID);
            Assert.Empty(draft.DraftPlayers());
            Assert.Equal(pool - rounds * teams, league.GetFreeAgents().Count);
            Assert.Equal(LeagueState.TrainingCamps, league.GetState());
        }

        // Draft > Draft Order hands its order to AssignDraftPicks: that is round 1's order, and a
        // serpentine draft reverses it in every even round.
        [Fact]
        public void DraftOrderSetsRoundOneAndSerpentineReversesEvenRounds()
        {
            League league = TestLeague.Create();
            Draft draft = league.GetCurrentDraft();
            List<Team> order = league.GetTeams().OrderByDescending(t => t.TeamID).ToList();
            List<int> ids = order.Select(t => t.TeamID).ToList();

            draft.AssignDraftPicks(order);
            Assert.Equal(ids[0], draft.GetCurrentPickTeam().TeamID);
            Assert.Equal(ids[1], draft.GetNextUnpickedTeam().TeamID);
            Assert.Equal(ids, TeamsInRound(draft, 2));

            league.SetSerpentineDraft(true);
            draft.AssignDraftPicks(order);
            Assert.Equal(ids, TeamsInRound(draft, 1));
            Assert.Equal(Enumerable.Reverse(ids), TeamsInRound(draft, 2));
            Assert.Equal(ids, TeamsInRound(draft, 3));
            Assert.Equal(draft.DraftRounds() * ids.Count, draft.DraftPickList().Count);
        }

        // Season > Next Season sets up the coming draft: one pick per team in each round, last
        // season's worst team first; the draft room then records every selection (Past Drafts).
        [Fact]
        public void NextSeasonDraftGoesByLastSeasonsStandings()
        {
            League league = TestLeague.Create();
            Draft creation = league.GetCurrentDraft();
            int teams = league.GetTeams().Count;
            for (int pick = 0; pick < teams; pick++)
                creation.SelectPlayerForPick(creation.GetCurrentPickTeam(), false);

            NextSeason(league);

            Draft draft = league.GetCurrentDraft();
            Assert.Equal(LeagueState.Draft, league.GetState());
            Assert.Equal(league.GetDraftRounds() * teams, draft.DraftPickList().Count);
            for (int round = 1; round <= league.GetDraftRounds(); round++)
            {
                Assert.Equal(Enumerable.Range(1, teams), draft.DraftPickList().Where(p => p.Round == round).Select(p => p.Pick).OrderBy(p => p));
                Assert.Equal(teams, TeamsInRound(draft, round).Distinct().Count());
            }
            Team worst = league.GetTeams().OrderByDescending(t => t.LastYearOverallStandings).First();
            Assert.Equal(worst.TeamID, draft.GetCurrentPickTeam().TeamID);

            RunDraftRoom();

            Assert.Equal(league.GetDraftRounds() * teams, league.GetDraftSelections().Count(s => s.Season == league.GetCurrentSeason()));
            Assert.Equal(LeagueState.TrainingCamps, league.GetState());
        }

        // New League with historical players: the creation (dispersal) draft's pool is the bundled
        // player file's players of the first season, and next season's draft class its rookies.
        [Fact]
        public void HistoricalLeagueDraftsFromTheBundledPlayerFile()
        {
            TestLeague.UseNewDataFolder();
            NewLeagueDialog.Apply("Historical", LeagueFormat.NFL, LeagueType.Sandbox, 2026, PlayerImportType.Historical, string.Empty, ScheduleKind.Standard, false);
            LeagueTasks.BuildNewLeague(TestLeague.Worker());
            League league = SessionState.CurrentLeague;

            Draft draft = league.GetCurrentDraft();
            Assert.Equal(new[] { "Catcher", "Kicker", "Passer", "Runner" }, draft.DraftPlayers().Where(p => p.FirstName == "Hist").Select(p => p.LastName).OrderBy(n => n));
            Player runner = draft.DraftPlayers().Single(p => p.LastName == "Runner");
            Assert.Equal(new object[] { Position.RB, 70, 22, 4 }, new object[] { runner.Position, runner.Height, runner.Age, runner.Experience });
            Assert.Equal(league.GetTeams().Count * (league.GetRosterSize() + league.GetPracticeSquadSize() + 15), draft.DraftPlayers().Count);
            Assert.Equal(new[] { "Rookie", "Scrambler" }, league.GetUpcomingDraftPlayers().Where(p => p.FirstName == "Hist").Select(p => p.LastName).OrderBy(n => n));
            Assert.Equal(PlayerFlags.RunningQB, league.GetUpcomingDraftPlayers().Single(p => p.LastName == "Scrambler").PlayerFlags);
        }

        // File > Import > Draft Class, layout "Players" with "replace" ticked (DraftImportForm calls
        // ImportPlayerCsv): the file's players replace the pool, which is topped up to its size.
        [Fact]
        public void DraftClassImportReplacesThePoolWithTheFilesPlayers()
        {
            League league = TestLeague.Create();
            Draft draft = league.GetCurrentDraft();
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[]
            {
                "First,Last,No,Pos,Ht,Wt,Age,Exp,College,Team,Str,Agi,Arm,Spd,Hnd,Acc,Rbk,Pbk,Int,End,Tkl,Kdk,Kak,Kd,Ka,Yrs,Sal",
                "Al,Arm,12,QB,6'3\",220,22,0,College 1,,60,55,91,50,40,88,20,20,70,70,10,10,10,10,10",
                "Bo,Foot,3,K,70,190,23,0,College 2,,40,40,30,40,30,30,10,10,50,60,10,95,90,20,20",
            });

            draft.ImportPlayerCsv(file, true, false);

            Assert.Equal(2, SessionState.ImportedItemCount);
            Player qb = draft.DraftPlayers().Single(p => p.LastName == "Arm");
            Assert.Equal(new object[] { "Al", Position.QB, 75, 220, 22, 91, 88, 0 },
                new object[] { qb.FirstName, qb.Position, qb.Height, qb.Weight, qb.Age, qb.Attributes.Arm, qb.Attributes.Accuracy, qb.TeamID });
            Player k = draft.DraftPlayers().Single(p => p.LastName == "Foot");
            Assert.Equal(new[] { 95, 90 }, new[] { k.Attributes.KickDistance, k.Attributes.KickAccuracy });
            int poolSize = league.GetTeams().Count * (draft.DraftRounds() + 5);
            Assert.Equal(poolSize, draft.DraftPlayers().Count);
            Assert.Equal(poolSize - 2, SessionState.TotalItemCount);
            Assert.All(draft.DraftPlayers(), p => Assert.InRange(p.Age, 20, 24));
            File.Delete(file);
        }
    }
}
