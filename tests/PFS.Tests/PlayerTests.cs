using System.Collections.Generic;
using System.Linq;
using Xunit;
using static PFS.Enums;

namespace PFS.Tests
{
    /// <summary>Players over the seasons: ageing at Next Season, contracts and the cap, records.</summary>
    public class PlayerTests
    {
        // Season > Next Season: every player on a roster is a year older and more experienced, has
        // a year of rating progression recorded, and gets his stat line for the new season.
        [Fact]
        public void NextSeasonAgesEveryRosteredPlayer()
        {
            League league = TestLeague.Create();
            Draft draft = league.GetCurrentDraft();
            for (int pick = 0; pick < league.GetTeams().Count; pick++)
                draft.SelectPlayerForPick(draft.GetCurrentPickTeam(), false);
            List<Player> players = league.GetTeams().SelectMany(t => t.Players).ToList();
            Dictionary<int, int[]> before = players.ToDictionary(p => p.PlayerID, p => new[] { p.Age, p.Experience, p.AttributeProgression.Count });
            int season = league.GetCurrentSeason();

            DraftTests.NextSeason(league);

            Assert.Equal(season + 1, league.GetCurrentSeason());
            List<Player> stayed = league.GetTeams().SelectMany(t => t.Players).Where(p => before.ContainsKey(p.PlayerID)).ToList();
            Assert.NotEmpty(stayed);
            Assert.All(stayed, p => Assert.Equal(new[] { before[p.PlayerID][0] + 1, before[p.PlayerID][1] + 1, before[p.PlayerID][2] + 1 }, new[] { p.Age, p.Experience, p.AttributeProgression.Count }));
            Assert.All(stayed, p => Assert.Equal(p.TeamID, p.StatsCollection.Single(s => s.Season == season + 1).Team));
        }

        // With the salary engine on, every drafted player signs a rookie contract within the draft
        // salary range (early rounds for 4 to 6 years); before a game a computer team over a strict
        // cap cuts players until it is under it again; Next Season takes a year off every contract.
        [Fact]
        public void DraftSignsRookieContractsAndStrictCapCutsTeamsOverIt()
        {
            League league = TestLeague.Create(salaryEngine: true);
            DraftTests.ComputerPicks(league.GetCurrentDraft());
            DraftTests.RunDraftRoom();

            List<Player> drafted = league.GetTeams().SelectMany(t => t.Players).ToList();
            Assert.All(drafted, p => Assert.InRange(p.Salary, league.GetMinSalaryDraft(), league.GetMaxSalaryDraft()));
            Assert.All(drafted.Where(p => p.DraftRound <= 3), p => Assert.InRange(p.ContractYears, 4, 6));
            Assert.All(drafted, p => Assert.InRange(p.ContractYears, 1, 6));
            Assert.Equal(LeagueState.FreeAgencyDay1, league.GetState());

            Team team = league.GetTeams()[0];
            Assert.True(team.CPURun);
            team.ResetDepthCharts();
            Player backup = team.Players.Where(p => !p.IsStarter).OrderBy(p => p.PlayerValue).First();
            backup.Salary = league.GetSalaryCap();
            Assert.True(team.SalaryRemaining < 0);
            league.SetEnableStrictCap(true);

            league.TrimRosterToLimit(team, false);

            Assert.True(team.SalaryRemaining >= 0);
            Assert.DoesNotContain(backup, team.Players);
            Assert.Contains(backup, league.GetFreeAgents());

            Dictionary<int, int> years = drafted.Where(p => p.ContractYears > 1).ToDictionary(p => p.PlayerID, p => p.ContractYears);
            DraftTests.NextSeason(league);
            List<Player> signed = league.GetTeams().SelectMany(t => t.Players).Where(p => years.ContainsKey(p.PlayerID)).ToList();
            Assert.NotEmpty(signed);
            Assert.All(signed, p => Assert.Equal(years[p.PlayerID] - 1, p.ContractYears));
            Assert.Equal(LeagueState.PreDraftFreeAgencyDay1, league.GetState());
        }

        // A player's page offers re-sign in a contract's last year and shows each personality trait by
        // its name; Edit, with the salary engine on, refuses a salary below the league's minimum and
        // keeps the editor open; Cancel then leaves the player as he was, his position too.
        [Fact]
        public void EditorRefusesASalaryOutOfRangeAndCancelKeepsThePlayer()
        {
            League league = TestLeague.Create(salaryEngine: true);
            DraftTests.ComputerPicks(league.GetCurrentDraft());
            DraftTests.RunDraftRoom();
            Player player = league.GetTeams()[0].Players.First(p => p.Position == Position.QB);
            player.ContractYears = 1;
            league.GetTeams()[0].CPURun = false;
            List<string> refused = null;
            using (PlayerDetailForm page = new PlayerDetailForm(player.PlayerID, new List<int> { player.PlayerID, league.GetFreeAgents()[0].PlayerID }))
            {
                Modal.Run(page.Show);
                // Re-sign is offered in a contract's last year, and not on the next page's free agent.
                System.Windows.Forms.Button resign = Ui.Field<System.Windows.Forms.Button>(page, "resignButton");
                Assert.True(resign.Visible);
                Ui.Call(page, "NextButton_Click", page, System.EventArgs.Empty);
                Assert.False(resign.Visible);
                Ui.Call(page, "PreviousButton_Click", page, System.EventArgs.Empty);
                // The personality tab names each value and bar on its row.
                foreach (string trait in new[] { "leadership", "workEthic", "competitiveness", "sportsmanship", "socialDisposition", "money", "security", "loyalty", "winning", "playingTime", "closeToHome", "marketSize", "morale" })
                    Assert.Equal(Ui.Field<System.Windows.Forms.Control>(page, trait + "Value").Top, Ui.Field<System.Windows.Forms.Control>(page, trait + (trait == "morale" ? "BonusLabel" : "Label")).Top);
                Modal.Run(() => Ui.Call(page, "EditButton_Click", page, System.EventArgs.Empty), editor =>
                {
                    Ui.Field<System.Windows.Forms.ComboBox>(editor, "positionComboBox").SelectedItem = "WR";
                    Ui.Field<System.Windows.Forms.TextBox>(editor, "salaryTextBox").Text = "0";
                    refused = Modal.Run(Ui.Field<System.Windows.Forms.Button>(editor, "okButton").PerformClick);
                    Ui.Field<System.Windows.Forms.Button>(editor, "cancelButton").PerformClick();
                });
            }
            Assert.Single(refused);
            Assert.Equal(Position.QB, player.Position);
        }

        // Season > Season Awards records the season: a better season takes the league's season and
        // career records (and the player's history tells of it), a lesser one leaves them, and both
        // enter the season and career top-10 boards in order.
        [Fact]
        public void SeasonRecordIsSetKeptThenBrokenAndTopTenListsIt()
        {
            League league = TestLeague.Create();
            Draft draft = league.GetCurrentDraft();
            Player first = draft.DraftPlayers().First(p => p.Position == Position.RB);
            draft.MakeDraftPick(draft.GetCurrentPickTeam(), first);
            Player second = draft.DraftPlayers().First(p => p.Position == Position.RB);
            draft.MakeDraftPick(draft.GetCurrentPickTeam(), second);
            first.SeasonStats.Games = second.SeasonStats.Games = 16;
            first.SeasonStats.RushingYards = 2000;
            second.SeasonStats.RushingYards = 1500;
            Schedule schedule = league.FindFirstSchedule();

            schedule.RecordSeasonStatistics();

            RecordDetail record = league.GetRecords().SeasonRecords.Single(r => r.Record == Enums.Records.RushingYards);
            Assert.Equal(new object[] { first.PlayerID, 2000.0, first.TeamID }, new object[] { record.PlayerID, record.RecordValue, record.TeamID });
            Assert.Equal(first.PlayerID, league.GetTeamById(first.TeamID).Records.SeasonRecords.Single(r => r.Record == Enums.Records.RushingYards).PlayerID);
            List<RecordDetail> board = league.GetTop10Records().GetSeasonRecords().Where(r => r.Record == Enums.Records.RushingYards).ToList();
            Assert.Equal(10, board.Count);
            Assert.Equal(new[] { first.PlayerID, second.PlayerID, 0 }, board.Take(3).Select(r => r.PlayerID));

            int announced = second.Messages.Count(m => m.Type == MessageType.PlayerHistory);
            second.SeasonStats.RushingYards = 2500;
            schedule.RecordSeasonStatistics();

            Assert.Equal(new object[] { second.PlayerID, 2500.0 }, new object[] { record.PlayerID, record.RecordValue });
            Assert.True(second.Messages.Count(m => m.Type == MessageType.PlayerHistory) > announced);
            board = league.GetTop10Records().GetSeasonRecords().Where(r => r.Record == Enums.Records.RushingYards).ToList();
            Assert.Equal(new[] { 2500.0, 2000.0 }, board.Take(2).Select(r => r.RecordValue));
            Assert.Equal(second.PlayerID, league.GetRecords().CareerRecords.Single(r => r.Record == Enums.Records.RushingYards).PlayerID);
            Assert.Equal(new[] { second.PlayerID, first.PlayerID }, league.GetTop10Records().GetCareerRecords().Where(r => r.Record == Enums.Records.RushingYards).Take(2).Select(r => r.PlayerID));
            Assert.Contains(second.ShortName, league.GetRecords().ToHTML(HtmlFormat.Internal, RecordType.Season, true, 0));
        }
    }
}
