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
    /// <summary>The League jobs of the File menu: new league (task 805468858), save (805506715), open (805468852).</summary>
    public class LeagueTests
    {
        /// <summary>The folder that holds one folder per league (the one the Open command lists).</summary>
        static string LibraryFolder()
        {
            return Path.Combine(GameDataUtilities.GetDataFolder(), StringTable.efe(805525384));
        }

        [Fact]
        public void NewLeagueHasItsTeamsScheduleAndCreationDraft()
        {
            League league = TestLeague.Create();

            Assert.Same(league, SessionState.CurrentLeague);
            Assert.Equal(2, league.GetConferences().Count);
            Assert.All(league.GetConferences(), c => Assert.Equal(4, c.GetDivisions().Count));
            Assert.Equal(32, league.GetTeams().Count);
            Assert.Equal(32, league.GetTeams().Select(t => t.TeamID).Distinct().Count());
            Schedule schedule = Assert.Single(league.GetSchedules());
            Assert.Equal(256, schedule.GetGames().Count(g => g.GameType == GameType.RegularSeason));
            Assert.Equal(LeagueState.CreationDraft, league.GetState());
            // The creation draft fills every roster and practice squad: one pick per team and round.
            Assert.Equal(32 * (53 + 12), league.GetCurrentDraft().DraftPickList().Count);
            Assert.NotEmpty(league.GetCurrentDraft().DraftPlayers());
            // The task ends by saving the league into its own folder, which the Open command lists.
            Assert.Equal(new[] { "Test" }, Directory.GetDirectories(LibraryFolder()).Select(Path.GetFileName));
            Assert.True(File.Exists(Path.Combine(LibraryFolder(), "Test", "Test" + StringTable.efe(805566930))));
        }

        [Fact]
        public void SavedLeagueOpensWithItsTeamsScheduleAndSettings()
        {
            League league = TestLeague.Create(name: "Round Trip");
            string[] teams = league.GetTeams().Select(t => t.TeamID + " " + t.TeamName).ToArray();
            int games = league.FindFirstSchedule().GetGames().Count;
            string[] pool = league.GetCurrentDraft().DraftPlayers().Select(p => p.PlayerName + " " + p.Position + " " + p.Age + " " + p.InternalPlayerValue).ToArray();
            league.SetNewspaperName("The Daily");
            league.SetChampionshipGameName("Final");
            league.SetOvertimeFormat(OvertimeFormat.OneExtraQuarter);
            league.SetSerpentineDraft(true);
            league.SetDisableInjuries(true);
            league.SetFtpPassiveMode(false);
            league.SetHofSacks(77);
            LeagueTasks.SaveLeagueFile(TestLeague.Worker());

            // As File > Open does: the chosen folder's name, no current league, then the task.
            SessionState.LeagueName = Directory.GetDirectories(LibraryFolder()).Select(Path.GetFileName).Single();
            SessionState.CurrentLeague = null;
            LeagueTasks.LoadLeague(TestLeague.Worker());

            League opened = SessionState.CurrentLeague;
            Assert.NotSame(league, opened);
            Assert.Equal("Round Trip", opened.GetLeagueName());
            Assert.Equal(teams, opened.GetTeams().Select(t => t.TeamID + " " + t.TeamName));
            Assert.Equal(games, opened.FindFirstSchedule().GetGames().Count);
            Assert.Equal(LeagueState.CreationDraft, opened.GetState());
            Assert.Equal(league.GetCurrentDraft().DraftPickList().Count, opened.GetCurrentDraft().DraftPickList().Count);
            Assert.Equal(pool, opened.GetCurrentDraft().DraftPlayers().Select(p => p.PlayerName + " " + p.Position + " " + p.Age + " " + p.InternalPlayerValue));
            Assert.Equal("The Daily", opened.GetNewspaperName());
            Assert.Equal("Final", opened.GetChampionshipGameName());
            Assert.Equal(OvertimeFormat.OneExtraQuarter, opened.GetOvertimeFormat());
            Assert.True(opened.GetSerpentineDraft());
            Assert.True(opened.GetDisableInjuries());
            Assert.False(opened.GetFtpPassiveMode());
            Assert.Equal(77, opened.GetHofSacks());
        }

        // An older league archive holds the whole league written by BinaryFormatter; Open reads it
        // through the league-types-only binder, teams, players and schedule alike.
        [Fact]
        public void OlderBinaryLeagueFileOpensWithItsTeamsAndPlayers()
        {
            League league = TestLeague.Create(name: "Older");
            DraftTests.ComputerPicks(league.GetCurrentDraft());
            string[] teams = league.GetTeams().Select(t => t.TeamName + " " + t.Players.Count).ToArray();
            int games = league.FindFirstSchedule().GetGames().Count;
            string folder = Path.Combine(LibraryFolder(), "Older");
            string file = "Older" + StringTable.efe(805483113);
            using (FileStream stream = File.Create(Path.Combine(folder, file)))
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, league);
            new TextCodec(TestLeague.Worker()).ProcessArchive(folder, file, Path.Combine(folder, "Older" + StringTable.efe(805566930)));
            File.Delete(Path.Combine(folder, file));
            SessionState.LeagueName = "Older";
            SessionState.CurrentLeague = null;

            Assert.Empty(Modal.Run(() => LeagueTasks.LoadLeague(TestLeague.Worker())));

            Assert.Equal(teams, SessionState.CurrentLeague.GetTeams().Select(t => t.TeamName + " " + t.Players.Count));
            Assert.Equal(games, SessionState.CurrentLeague.FindFirstSchedule().GetGames().Count);
        }

        // Save writes under the league's own name even when the session's name is another one;
        // the next save keeps the last file as a backup beside it.
        [Fact]
        public void SaveGoesToTheLeaguesOwnFolderAndKeepsTheLastFile()
        {
            TestLeague.Create(name: "Own");
            SessionState.LeagueName = "Other";
            LeagueTasks.SaveLeagueFile(TestLeague.Worker());

            string folder = Path.Combine(LibraryFolder(), "Own");
            Assert.Equal(new[] { "Own" }, Directory.GetDirectories(LibraryFolder()).Select(Path.GetFileName));
            Assert.True(File.Exists(Path.Combine(folder, "Own" + StringTable.efe(805566930))));
            Assert.True(File.Exists(Path.Combine(folder, "Own" + StringTable.efe(805493858))));
            Assert.False(File.Exists(Path.Combine(folder, "Own" + StringTable.efe(805493855))));
        }

        // Opening a league that has no file tells the user and leaves no league open.
        [Fact]
        public void OpeningAMissingLeagueShowsAMessageAndOpensNothing()
        {
            TestLeague.UseNewDataFolder();
            Directory.CreateDirectory(Path.Combine(LibraryFolder(), "Empty"));
            SessionState.LeagueName = "Empty";

            List<string> messages = Modal.Run(() => LeagueTasks.LoadLeague(TestLeague.Worker()));

            Assert.Null(SessionState.CurrentLeague);
            Assert.StartsWith(StringTable.efe(805494742), Assert.Single(messages));
        }
    }
}
