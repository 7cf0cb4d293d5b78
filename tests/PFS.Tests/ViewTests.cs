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
    /// <summary>
    /// The View menu, the game center and playback, File > Export, and the Season menu's playoffs, Pro Bowl, awards
    /// and next season, run from the main form on a league made through the program and simulated.
    /// </summary>
    public class ViewTests
    {
        // ---- View menu ----

        // View > Scores: the last played week's games, one tile each; a tile of the current week plays its game
        // (simulate link), then reveals its score with the leaders, then opens its game center (box score).
        [Fact]
        public void ScoresShowTheWeeksGamesAndPlayOneFromItsTile()
        {
            League league = Seasons.MidSeason();
            int week = league.ProcessWeek();
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                GameWeekView scores = Ui.Show<GameWeekView>(main, "View/Scores");
                Assert.Equal(Ids(league.FindFirstSchedule().GetGames().Where(g => g.WeekNumber == week - 1)), Ids(Tiles(scores).Select(TileGame)));

                List<GameSummaryControl> lastWeeksTiles = Tiles(scores);
                TreeView weeks = Ui.Field<TreeView>(scores, "weekTree");
                weeks.SelectedNode = weeks.Nodes.Cast<TreeNode>().Single(n => n.Text == "Week " + week);
                Assert.Equal(Ids(league.FindFirstSchedule().GetGames().Where(g => g.WeekNumber == week)), Ids(Tiles(scores).Select(TileGame)));
                // The tiles of the week shown before are released.
                Assert.All(lastWeeksTiles, t => Assert.True(t.IsDisposed));
                Game game = TileGame(Tiles(scores).First());
                Assert.False(game.Simmed);
                Assert.Equal(StringTable.GetString(805551204), Click(Tiles(scores).First()));

                Assert.True(game.Simmed);
                GameSummaryControl tile = Tiles(scores).Single(t => TileGame(t) == game);
                Assert.Equal(StringTable.GetString(805551221), Click(tile));
                Assert.True(game.ShowScore);
                Assert.Equal(game.HomeScore.ToString(), Ui.Field<Label>(tile, "homeTotalLabel").Text);
                Assert.Equal(game.AwayScore.ToString(), Ui.Field<Label>(tile, "awayTotalLabel").Text);
                Assert.NotEqual(StringTable.GetString(805552057), Ui.Field<Label>(tile, "passingLeaderLabel").Text);

                List<string> opened = Modal.Run(() => Assert.Equal(StringTable.GetString(805551108), Click(tile)));
                Assert.Equal(new[] { "GameCenterDialog" }, opened);
            }
        }

        // View > Schedule: every game of the season, one row each; a played game's link opens its game center.
        [Fact]
        public void ScheduleListsEveryGameAndItsLinkOpensTheGameCenter()
        {
            League league = Seasons.RegularSeasonPlayed();
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                ScheduleView schedule = Ui.Show<ScheduleView>(main, "View/Schedule");
                DataGridView grid = Ui.Field<DataGridView>(schedule, "dataGrid");
                List<Game> games = league.FindFirstSchedule().GetGames();
                Assert.Equal(Ids(games), grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[0].Value).OrderBy(i => i));

                Game game = games.Last(g => g.WeekNumber > 0);
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells[0].Value == game.GameID).Index;
                // Its row shows its week, both teams and its score.
                Assert.All(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible), c => Assert.NotEmpty((string)grid.Rows[row].Cells[c.Index].FormattedValue));
                Assert.StartsWith(game.HomeTeam.TeamName, (string)grid.Rows[row].Cells[3].Value);
                Assert.StartsWith(game.AwayTeam.TeamName, (string)grid.Rows[row].Cells[4].Value);
                string page = null;
                List<string> opened = Modal.Run(() => Ui.Call(schedule, "DataGrid_CellContentClick", grid, new DataGridViewCellEventArgs(5, row)), f => page = Ui.Page(f));
                Assert.Equal(new[] { "GameCenterDialog" }, opened);
                Assert.Equal(game.BoxScoreHTML(HtmlFormat.Internal, true), page);
            }
        }

        // View > Standings, League Summary, League Stats, League Stats Table, Playoff Picture, Team Rosters: each shows
        // its league page in the content area.
        [Theory]
        [InlineData("View/Standings")]
        [InlineData("View/League Summary")]
        [InlineData("View/League Stats")]
        [InlineData("View/League Stats Table")]
        [InlineData("View/Playoff Picture")]
        [InlineData("View/Team Rosters")]
        public void HtmlViewShowsItsLeaguePage(string command)
        {
            League league = Seasons.MidSeason();
            Dictionary<string, Func<string>> pages = new Dictionary<string, Func<string>>
            {
                { "View/Standings", () => league.FormatStandingsTable(HtmlFormat.Internal, true) },
                { "View/League Summary", () => league.BuildTeamSalaryReport(HtmlFormat.Internal) },
                { "View/League Stats", () => league.BuildLeadersReport(HtmlFormat.Internal, true) },
                { "View/League Stats Table", () => league.BuildLeadersReport(HtmlFormat.Internal, false) },
                { "View/Playoff Picture", () => league.BuildPlayoffPicture(HtmlFormat.Internal) },
                { "View/Team Rosters", () => league.FormatTeamRosters(default(HtmlFormat), true, 0) },
            };
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                Ui.Click(main, command);
                string page = Ui.Page(main);
                Assert.Equal(pages[command](), page);
                if (command == "View/Standings" || command == "View/Playoff Picture")
                    Assert.All(league.GetTeams(), t => Assert.Contains(t.Mascot, page));
                if (command == "View/Team Rosters")
                    Assert.All(league.GetTeams().SelectMany(t => t.AllPlayers), p => Assert.Contains(p.LastName, page));
            }
        }

        // The division career standings: one row per team, each opened once, and in a wild-card format
        // (32 teams, 16 games) each row has the wild-card cells that its header names.
        [Fact]
        public void DivisionCareerStandingsRowsMatchTheirHeader()
        {
            League league = TestLeague.Create(LeagueFormat.Custom32Team16Game);
            string page = league.FormatDivisionStandings(HtmlFormat.Internal);
            string[] rows = page.Split(new[] { StringTable.efe(805527670) }, StringSplitOptions.None).Skip(1).ToArray();
            Assert.Equal(league.GetTeams().Count, rows.Length);
            Assert.Contains(StringTable.efe(805562824), page);
            Assert.All(rows, r => Assert.Equal(5, r.Split(new[] { StringTable.efe(805563371) }, StringSplitOptions.None).Length - 1));
        }

        // View > League Report...: the league report in a dialog.
        [Fact]
        public void LeagueReportOpensInADialog()
        {
            League league = Seasons.MidSeason();
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                string page = null;
                List<string> opened = Modal.Run(() => Ui.Click(main, "View/League Report..."), f => page = Ui.Page(f));
                Assert.Equal(new[] { "HtmlViewForm" }, opened);
                Assert.Equal(league.BuildReport(HtmlFormat.Internal), page);
                Assert.All(league.GetTeams(), t => Assert.Contains(t.Mascot, page));
            }
        }

        // View > News...: every team to choose from after the "all teams" entry; the news of the chosen team.
        [Fact]
        public void TeamReportListsTheTeamsAndShowsTheChosenTeamsNews()
        {
            League league = Seasons.MidSeason();
            Team team = league.GetTeams().OrderBy(t => t.TeamName).Last();
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                List<string> teams = null;
                string all = null, chosen = null;
                Modal.Run(() => Ui.Click(main, "View/News..."), f =>
                {
                    ComboBox combo = Ui.Field<ComboBox>(f, "teamComboBox");
                    teams = combo.Items.Cast<object>().Select(i => i.ToString()).ToList();
                    all = Ui.Page(f);
                    combo.SelectedItem = team.TeamName;
                    chosen = Ui.Page(f);
                });
                Assert.Equal(new[] { StringTable.efe(805449385) }.Concat(league.GetTeams().Select(t => t.TeamName).OrderBy(n => n)), teams);
                Assert.Equal(league.BuildNewsHtml(HtmlFormat.Internal, 0), all);
                Assert.Equal(league.BuildNewsHtml(HtmlFormat.Internal, team.TeamID), chosen);
            }
        }

        // View > Records > Game, Season, Playoff, Career: each type's record page.
        [Fact]
        public void RecordsShowEachTypesRecordPage()
        {
            League league = Seasons.MidSeason();
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                foreach (RecordType type in new[] { RecordType.Game, RecordType.Season, RecordType.Playoff, RecordType.Career })
                {
                    Ui.Click(main, "View/Records/" + type);
                    Assert.Equal(league.GetRecords().ToHTML(HtmlFormat.Internal, type, true, 0), Ui.Page(main));
                }
                Ui.Click(main, "View/Records/Game");
                Assert.Contains(league.GetEveryPlayer(), p => Ui.Page(main).Contains(p.LastName));
            }
        }

        // View > Injuries: every injured player on a roster, with his status; his name opens his page.
        [Fact]
        public void InjuriesListTheInjuredAndOpenThePlayersPage()
        {
            League league = Seasons.MidSeason();
            List<Player> injured = league.GetTeams().SelectMany(t => t.AllPlayers).Where(p => p.InjurySeverity > 0).ToList();
            Assert.NotEmpty(injured);
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                PlayerStatsView view = Ui.Show<PlayerStatsView>(main, "View/Injuries");
                DataGridView grid = Ui.Field<DataGridView>(view, "dgvInjuries");
                List<DataGridViewRow> rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(Ids(injured), rows.Select(r => ((Player)r.DataBoundItem).PlayerID).OrderBy(i => i));
                Assert.All(rows, r => Assert.Equal(((Player)r.DataBoundItem).InjuryStatus, r.Cells[6].FormattedValue));

                Player first = (Player)rows[0].DataBoundItem, shown = null;
                Modal.Run(() => Ui.Call(view, "dgvInjuries_CellContentClick", grid, new DataGridViewCellEventArgs(1, 0)), f => shown = Ui.Field<Player>(f, "player"));
                Assert.Same(first, shown);
            }
        }

        // View > Highlights...: the big plays of last week's games, not older ones; with none, a message.
        [Fact]
        public void HighlightsPlayLastWeeksBigPlays()
        {
            League league = Seasons.MidSeason();
            int week = league.ProcessWeek();
            league.GetGameHighlights().Clear();
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                List<string> shown = Modal.Run(() => Ui.Click(main, "View/Highlights..."));
                Assert.Equal(2, shown.Count);
                Assert.Equal("PlaybackForm", shown[0]);

                PlayData lastWeek = league.FindFirstSchedule().GetGames().First(g => g.WeekNumber == week - 1).GamePlayData[5];
                PlayData earlier = league.FindFirstSchedule().GetGames().First(g => g.WeekNumber == week - 2).GamePlayData[5];
                league.GetGameHighlights().AddRange(new[] { earlier, lastWeek });
                List<PlayData> plays = null;
                Assert.Equal(new[] { "PlaybackForm" }, Modal.Run(() => Ui.Click(main, "View/Highlights..."), f => plays = Ui.Field<List<PlayData>>(f, "plays")));
                Assert.Equal(new[] { lastWeek }, plays);
            }
        }

        // View > History > each type: the completed seasons that have that history, newest first, and the chosen
        // season's page.
        [Fact]
        public void HistoryListsCompletedSeasonsAndShowsTheirPages()
        {
            League league = Seasons.RegularSeasonPlayed();
            Seasons.PlayPlayoffs(league);
            Modal.Run(() => { league.FindFirstSchedule().SelectProBowlPlayers(); league.FindFirstSchedule().ApplyProBowlRosters(false); });
            int season = league.GetCurrentSeason();
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                foreach (HistoryType type in Enum.GetValues(typeof(HistoryType)))
                {
                    ScheduleHistoryPanel history = Ui.Show<ScheduleHistoryPanel>(main, "View/History/" + type);
                    ComboBox years = Ui.Field<ComboBox>(history, "yearComboBox");
                    LeagueHistory saved = league.GetHistory().FirstOrDefault(h => h.HistoryType() == type && h.Season() == season);
                    if (saved == null)
                    {
                        Assert.Empty(years.Items);
                        continue;
                    }
                    Assert.Equal(new object[] { season.ToString() }, years.Items.Cast<object>());
                    Assert.Equal(saved.Html().Replace("[theme]", GameDataUtilities.GetLeagueDataFolder()), Ui.Page(history));
                }
            }
            Assert.Contains(league.GetHistory(), h => h.HistoryType() == HistoryType.Awards);
            Assert.Contains(league.GetHistory(), h => h.HistoryType() == HistoryType.ProBowl);
        }

        // A page's links (the program's browser): a player's opens his page, a game's its game center, and a team's
        // its team page in the main form's content area, also from a dialog's page (the League Report's).
        [Fact]
        public void PageLinksOpenThePlayerTheGameAndTheTeam()
        {
            League league = Seasons.RegularSeasonPlayed();
            Player player = league.GetTeams()[0].Players[0];
            Game game = league.FindFirstSchedule().GetGames().Last(g => g.Simmed);
            Team team = league.GetTeams()[1];
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                Ui.Click(main, "View/Standings");
                NavigationBrowser browser = Ui.All<NavigationBrowser>(main).Single();
                string href = System.Text.RegularExpressions.Regex.Match(player.ShortNameWithLink(true), "href=\"([^\"]*)\"").Groups[1].Value;
                Player shown = null;
                Assert.Equal(new[] { "PlayerDetailForm" }, Modal.Run(() => Assert.True(Navigate(browser, href)), f => shown = Ui.Field<Player>(f, "player")));
                Assert.Same(player, shown);

                string page = null;
                Assert.Equal(new[] { "GameCenterDialog" }, Modal.Run(() => Assert.True(Navigate(browser, league.GetWebRootAlias() + "/boxscore.aspx?gameid=" + game.GameID)), f => page = Ui.Page(f)));
                Assert.Equal(game.BoxScoreHTML(HtmlFormat.Internal, true), page);

                using (HtmlViewForm report = new HtmlViewForm())
                {
                    report.Show(main);
                    Application.DoEvents();
                    Assert.Empty(Modal.Run(() => Assert.True(Navigate(Ui.All<NavigationBrowser>(report).Single(), league.GetWebRootAlias() + StringTable.GetString(805525846) + team.TeamID))));
                }
                Assert.Same(team, Ui.All<TeamOverviewControl>(main).Single().GetTeam());
            }
        }

        /// <summary>Follows a link as the browser would (a relative one under about:); returns whether the program took it over.</summary>
        private static bool Navigate(NavigationBrowser browser, string href)
        {
            WebBrowserNavigatingEventArgs e = new WebBrowserNavigatingEventArgs(new Uri(href.Contains(":") ? href : "about:" + href), string.Empty);
            Ui.Call(browser, "NavigationBrowser_Navigating", browser, e);
            return e.Cancel;
        }

        // ---- The game center and playback ----

        // A game's center (from its box score link): the box score page; its buttons open the play-by-play
        // (StatsDialog2), the replay (PlaybackForm) and the game analysis.
        [Fact]
        public void GameCenterShowsTheBoxScoreAndOpensPlaysReplayAndAnalysis()
        {
            League league = Seasons.RegularSeasonPlayed();
            Game game = league.FindFirstSchedule().GetGames().Last(g => g.WeekNumber > 0);
            using (Pro_Football_Simulator main = Ui.ShowMain())
            using (GameCenterDialog center = new GameCenterDialog(game.AwayTeam.Mascot + StringTable.GetString(805506873) + game.HomeTeam.Mascot, game.BoxScoreHTML(HtmlFormat.Internal, true), game))
            {
                center.Show(main);
                Application.DoEvents();
                Assert.Contains(game.HomeTeam.Mascot, Ui.Page(center));
                Assert.Contains(game.AwayTeam.Mascot, Ui.Page(center));
                // A kicker's row lines up with the Kickers header: extra points, then field goals, made-attempted.
                PlayerStats kicks = game.HomeTeam.Players.Concat(game.AwayTeam.Players).Select(p => p.Games.FirstOrDefault(s => s.ID == game.GameID)).First(s => s != null && s.XPAttempted + s.FGAttempted > 0);
                Assert.Contains("<td align=\"center\">" + kicks.XPMade + "-" + kicks.XPAttempted + "</td><td align=\"center\">" + kicks.FGMade + "-" + kicks.FGAttempted + "</td>", Ui.Page(center));

                string page = null;
                Assert.Equal(new[] { "StatsDialog2" }, Modal.Run(() => Ui.Call(center, "ButtonBoxScore_Click", center, EventArgs.Empty), f => page = Ui.Page(f)));
                Assert.Equal(game.PlayByPlayHTML(HtmlFormat.Internal), page);
                List<PlayData> plays = null;
                Assert.Equal(new[] { "PlaybackForm" }, Modal.Run(() => Ui.Call(center, "ButtonPlays_Click", center, EventArgs.Empty), f => plays = Ui.Field<List<PlayData>>(f, "plays")));
                Assert.Equal(game.GamePlayData, plays);
                Assert.Equal(new[] { "GameAnalysisForm" }, Modal.Run(() => Ui.Call(center, "ButtonAnalysis_Click", center, EventArgs.Empty), f => page = Ui.Page(f)));
                Assert.Equal(game.GameAnalysisHTML(HtmlFormat.External), page);
            }
        }

        // Playback of a simulated game (a playoff game: the simulator keeps the players' positions of those): each
        // play shows its quarter, clock, score and play-by-play line, and runs its frames.
        [Fact]
        public void PlaybackShowsEachPlayAndRunsItsFrames()
        {
            League league = Seasons.RegularSeasonPlayed();
            Seasons.PlayPlayoffs(league);
            Game game = league.FindFirstSchedule().GetPlayoffGames()[2];
            int index = game.GamePlayData.FindIndex(p => p.OffensiveTeam != null && p.OffensiveTeam.Count > 0);
            Assert.True(index >= 0, "no play with player positions");
            using (Pro_Football_Simulator main = Ui.ShowMain())
            using (PlaybackForm playback = new PlaybackForm("replay", game))
            {
                playback.Show(main);
                Application.DoEvents();
                TrackBar speed = Ui.Field<TrackBar>(playback, "speedTrackBar");
                speed.Value = speed.Minimum;
                Ui.Call(playback, "SpeedTrackBar_Scroll", speed, EventArgs.Empty);

                for (int i = index; i < index + 2; i++)
                {
                    PlayData play = game.GamePlayData[i];
                    string[] data = play.PlayByPlayData.Split('|');
                    Ui.SetField(playback, "currentPlayIndex", i);
                    Ui.Call(playback, "PlayAnimation", true);
                    Assert.StartsWith("Quarter: " + data[0] + "    Time Remaining: " + Game.Time(int.Parse(data[1])), Ui.Field<Label>(playback, "gameTimeLabel").Text);
                    Assert.Equal(data[5], Ui.Field<Label>(playback, "homeScoreLabel").Text);
                    Assert.Equal(data[6], Ui.Field<Label>(playback, "awayScoreLabel").Text);
                    Assert.Contains(play.PlayByPlay, Ui.Page(playback));
                    if (play.OffensiveTeam != null && play.OffensiveTeam.Count > 0)
                        Assert.Equal(play.OffensiveTeam.Max(p => p.Frame) + 1, Ui.Field<int>(playback, "currentFrame"));
                }
                playback.Close();
            }
        }

        // ---- File > Export ----

        // File > Export > HTML Pages (task 805558562): the league's pages, a box score for every played game and a
        // page for every team, in the league's export folder.
        [Fact]
        public void HtmlExportWritesTheLeaguesPages()
        {
            League league = Seasons.RegularSeasonPlayed();
            string export = Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805521706));
            if (Directory.Exists(export))
                Directory.Delete(export, true);
            using (Pro_Football_Simulator main = Ui.ShowMain())
                Assert.Empty(Modal.Run(() => Ui.Click(main, "File/Export/HTML Pages")));

            Assert.Equal(league.BuildReport(HtmlFormat.External), File.ReadAllText(Path.Combine(export, StringTable.Get(805492911))));
            Assert.All(league.FindFirstSchedule().GetGames().Where(g => g.Simmed), g => Assert.True(File.Exists(Path.Combine(export, StringTable.Get(805541063), g.GameID + StringTable.Get(805525866)))));
            Assert.All(league.GetTeams(), t => Assert.True(File.Exists(Path.Combine(export, StringTable.Get(805541067), t.TeamID + StringTable.Get(805525866)))));
        }

        // File > Export > CSV Tables (task 805470309): the thirteen tables, each a header line and one line per
        // record (the players table: every player). Its database part needs an Access template and OleDb's Jet
        // provider, neither of which exists here, so no database file is made.
        [Fact]
        public void CsvExportWritesTheTables()
        {
            League league = Seasons.RegularSeasonPlayed();
            string export = Path.Combine(GameDataUtilities.GetLeagueDataFolder(), StringTable.Get(805494483));
            using (Pro_Football_Simulator main = Ui.ShowMain())
                Assert.Empty(Modal.Run(() => Ui.Click(main, "File/Export/CSV Tables")));

            Assert.Equal(13, Directory.GetFiles(export).Length);
            string[] players = File.ReadAllLines(Path.Combine(export, SessionState.LeagueName + StringTable.Get(805495326)));
            Assert.Equal(league.GetEveryPlayer().Count() + 1, players.Length);
            Assert.Contains(StringTable.Get(805527853), players[0]);
            Assert.False(File.Exists(Path.Combine(export, SessionState.LeagueName + StringTable.Get(805495523))));
        }

        // ---- Season menu ----

        // Season > Playoffs: the bracket chosen by the number of playoff games (3 here), seeded from the standings;
        // each round's winners meet in the next, the title game brings the season awards dialog, and its winner is
        // named champion; the Pro Bowl comes next.
        [Fact]
        public void PlayoffsBracketAdvancesToAChampion()
        {
            League league = Seasons.RegularSeasonPlayed();
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                ThreeGamePlayoffsControl bracket = Ui.Show<ThreeGamePlayoffsControl>(main, "Season/Playoffs");
                Game[] games = league.FindFirstSchedule().GetPlayoffGames();
                Assert.True(games[0].Valid && games[1].Valid, "the first round is not seeded");
                Assert.False(games[2].Valid);

                foreach (int i in new[] { 0, 1 })
                {
                    Assert.Empty(Play(bracket, games[i]));
                    Assert.True(games[i].Simmed && games[i].ShowScore);
                }
                Game final = league.FindFirstSchedule().GetPlayoffGames()[2];
                Assert.Equal(new[] { Winner(games[0]).TeamID, Winner(games[1]).TeamID }.OrderBy(i => i), new[] { final.HomeTeamID, final.AwayTeamID }.OrderBy(i => i));
                Assert.Equal(LeagueState.Playoffs, league.GetState());

                Assert.Equal(new[] { "PlayerLeadersForm" }, Play(bracket, final));
                Assert.Equal(LeagueState.ProBowl, league.GetState());
                Assert.Equal(Winner(final).TeamName, Ui.Field<Label>(bracket, "championLabel").Text);
                Assert.True(Ui.Command(main, "Season/Pro Bowl...").Enabled);
            }
        }

        // The 7-game bracket (PlayoffBracketPanel, chosen for an 8-team league): first-round winners meet pairwise
        // in round two, its winners in the final.
        [Fact]
        public void SevenGameBracketBuildsEachRoundFromTheWinners()
        {
            League league = TestLeague.Create(LeagueFormat.USFL8);
            DraftTests.RunDraftRoom();
            league.SetState(LeagueState.Playoffs);
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                PlayoffBracketPanel bracket = Ui.Show<PlayoffBracketPanel>(main, "Season/Playoffs");
                Game[] games = league.FindFirstSchedule().GetPlayoffGames();
                Assert.Equal(4, games.Count(g => g.Valid));
                Modal.Run(bracket.ShowAllScores);

                games = league.FindFirstSchedule().GetPlayoffGames();
                Assert.All(games, g => Assert.True(g.Simmed && g.ShowScore));
                Assert.Equal(Ids(new[] { Winner(games[0]), Winner(games[1]) }), Ids(new[] { games[4].HomeTeam, games[4].AwayTeam }));
                Assert.Equal(Ids(new[] { Winner(games[2]), Winner(games[3]) }), Ids(new[] { games[5].HomeTeam, games[5].AwayTeam }));
                Assert.Equal(Ids(new[] { Winner(games[4]), Winner(games[5]) }), Ids(new[] { games[6].HomeTeam, games[6].AwayTeam }));
                Assert.Equal(Winner(games[6]).TeamName, Ui.Field<Label>(bracket, "championLabel").Text);
                Assert.Equal(LeagueState.ProBowl, league.GetState());
            }
        }

        // Season > Pro Bowl...: the rosters are picked (again after Reset) and shown, then the game is played and
        // shown; the league moves on to the season awards.
        [Fact]
        public void ProBowlPicksTheRostersPlaysTheGameAndMovesOn()
        {
            League league = Seasons.RegularSeasonPlayed();
            Seasons.PlayPlayoffs(league);
            int rosterForms = 0;
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                List<string> shown = Modal.Run(() => Ui.Click(main, "Season/Pro Bowl..."), f =>
                {
                    if (f is RosterForm)
                        Ui.Call(f, ++rosterForms == 1 ? "ResetButton_Click" : rosterForms == 2 ? "SaveButton_Click" : "CancelButton_Click", f, EventArgs.Empty);
                });
                Assert.Equal(new[] { "RosterForm", "RosterForm", "GameSummaryForm" }, shown);
                Assert.Equal(LeagueState.EndOfYearAwards, league.GetState());
                Game proBowl = league.FindFirstSchedule().GetGames().Single(g => g.GameType == GameType.ProBowl);
                Assert.True(proBowl.Simmed);
                Assert.Equal(league.FindFirstSchedule().GetNfcProBowl().OrderBy(i => i), Ids(league.GetNfcProBowlTeam().Players));
                Assert.Equal(league.FindFirstSchedule().GetAfcProBowl().OrderBy(i => i), Ids(league.GetAfcProBowlTeam().Players));
                Assert.NotEmpty(league.GetNfcProBowlTeam().Players);
                Assert.Single(league.GetHistory(), h => h.HistoryType() == HistoryType.ProBowl);
                Assert.True(Ui.Command(main, "Season/Season Records").Enabled);
                Assert.False(Ui.Command(main, "Season/Pro Bowl...").Enabled);
            }
        }

        // Season > Season Records: the season's statistics go to the records (once) and the season ends; Season >
        // Next Season then starts the next season with its draft.
        [Fact]
        public void SeasonAwardsKeepTheRecordsAndNextSeasonStartsTheNext()
        {
            League league = Seasons.RegularSeasonPlayed();
            Seasons.PlayPlayoffs(league);
            Modal.Run(() => { league.FindFirstSchedule().SelectProBowlPlayers(); league.FindFirstSchedule().ApplyProBowlRosters(false); });
            int season = league.GetCurrentSeason();
            using (Pro_Football_Simulator main = Ui.ShowMain())
            {
                Assert.DoesNotContain(league.GetRecords().SeasonRecords, r => r.PlayerID != 0);
                Assert.Empty(Modal.Run(() => Ui.Click(main, "Season/Season Records")));
                Assert.Contains(league.GetRecords().SeasonRecords, r => r.PlayerID != 0);
                Assert.Single(league.GetHistory(), h => h.HistoryType() == HistoryType.Awards);
                Assert.Equal(LeagueState.EndOfSeason, league.GetState());
                Assert.False(Ui.Command(main, "Season/Season Records").Enabled);

                Modal.Run(() => Ui.Click(main, "Season/Next Season"));
                Assert.Equal(season + 1, league.GetCurrentSeason());
                Assert.Equal(LeagueState.Draft, league.GetState());
                Assert.NotEmpty(league.FindFirstSchedule().GetGames());
                Assert.All(league.FindFirstSchedule().GetGames(), g => Assert.False(g.Simmed));
            }
        }

        // The awards dialog at the end of the playoffs: each list ranks the season's performers, the top one is
        // preselected, and the player chosen in it is the one credited.
        [Fact]
        public void AwardsGoToThePlayerChosenInTheDialog()
        {
            League league = Seasons.RegularSeasonPlayed();
            List<Player> ranked = league.GetTeamAndDraftPlayers().Where(p => p.SeasonStats.PerformanceValue > 0).OrderByDescending(p => p.SeasonStats.PerformanceValue).ToList();
            List<Player> listed = null;
            Modal.Run(() => league.FindFirstSchedule().RecordSeasonEnd(), f =>
            {
                ComboBox mvp = Ui.Field<ComboBox>(f, "ddlPassingLeaders");
                listed = mvp.Items.Cast<Player>().ToList();
                Assert.Same(ranked[0], mvp.SelectedItem);
                mvp.SelectedIndex = 1;
            });
            Assert.Equal(ranked, listed);
            Assert.Equal(ranked[1].PlayerID, league.FindFirstSchedule().GetMvp());
            Assert.Equal(1, ranked[1].SeasonStats.MVP);
            Assert.Equal(0, ranked[0].SeasonStats.MVP);
        }

        // ---- helpers ----

        private static IEnumerable<int> Ids(IEnumerable<Game> games)
        {
            return games.Select(g => g.GameID).OrderBy(i => i).ToList();
        }

        private static IEnumerable<int> Ids(IEnumerable<Player> players)
        {
            return players.Select(p => p.PlayerID).OrderBy(i => i).ToList();
        }

        private static IEnumerable<int> Ids(IEnumerable<Team> teams)
        {
            return teams.Select(t => t.TeamID).OrderBy(i => i).ToList();
        }

        private static Team Winner(Game game)
        {
            return game.HomeScore > game.AwayScore ? game.HomeTeam : game.AwayTeam;
        }

        private static List<GameSummaryControl> Tiles(GameWeekView scores)
        {
            return Ui.Field<FlowLayoutPanel>(scores, "gamesPanel").Controls.OfType<GameSummaryControl>().ToList();
        }

        private static Game TileGame(GameSummaryControl tile)
        {
            return Ui.Field<Game>(tile, "game");
        }

        /// <summary>Clicks a game tile's action link; returns the link's text before the click.</summary>
        private static string Click(GameSummaryControl tile)
        {
            LinkLabel link = Ui.Field<LinkLabel>(tile, "actionLink");
            Assert.True(link.Visible);
            string text = link.Text;
            Ui.Call(tile, "ActionLink_LinkClicked", link, new LinkLabelLinkClickedEventArgs(null));
            return text;
        }

        /// <summary>Plays one bracket game through its panel's action link (simulate, then reveal); returns the dialogs that showed.</summary>
        private static List<string> Play(Control bracket, Game game)
        {
            List<string> shown = new List<string>();
            foreach (int step in new[] { 0, 1 })
            {
                GamePanel panel = Ui.All<GamePanel>(bracket).Single(p => p.GetGame() == game);
                LinkLabel link = Ui.Field<LinkLabel>(panel, "actionLink");
                Assert.True(link.Visible);
                shown.AddRange(Modal.Run(() => Ui.Call(panel, "ActionLink_LinkClicked", link, new LinkLabelLinkClickedEventArgs(null))));
            }
            return shown;
        }
    }

    /// <summary>
    /// The league the view tests run on: the smallest format (6 teams, 14 games, a 3-game playoff), made through the
    /// New League path, drafted in the draft room and simulated week by week, saved once at two points and loaded
    /// afresh by each test (File > Open's task), so tests don't see each other's changes.
    /// </summary>
    internal static class Seasons
    {
        private const string Name = "Views";
        private static string folder;

        /// <summary>Every week played but the last one.</summary>
        public static League MidSeason()
        {
            return Load("mid");
        }

        /// <summary>The whole regular season played: the league is in its playoffs.</summary>
        public static League RegularSeasonPlayed()
        {
            return Load("end");
        }

        /// <summary>Plays the league's playoffs to the end, as its bracket's reveal-all does (the awards dialog closed as it shows).</summary>
        public static void PlayPlayoffs(League league)
        {
            league.ActivateLeague();
            Modal.Run(() => new ThreeGamePlayoffsControl().RevealAllGames());
        }

        private static string Archive()
        {
            return Path.Combine(GameDataUtilities.GetLeagueDataFolder(), Name + StringTable.Get(805566930));
        }

        private static void Build()
        {
            League league = TestLeague.Create(LeagueFormat.Custom6Team14Game, Name);
            folder = PFS.Properties.Settings.Default.DataStoragePath;
            DraftTests.RunDraftRoom();
            // Nothing leads on from the draft's TrainingCamps; the season's commands start in the preseason.
            league.SetState(LeagueState.PreSeason);
            while (league.ProcessWeek() < league.GetRegularSeasonWeeks())
                Modal.Run(() => LeagueTasks.SimulatePendingGames(TestLeague.Worker()));
            Modal.Run(() => LeagueTasks.SaveLeagueFile(TestLeague.Worker()));
            File.Copy(Archive(), Path.Combine(folder, "mid"), true);
            Modal.Run(() => LeagueTasks.SimulatePendingGames(TestLeague.Worker()));
            Modal.Run(() => LeagueTasks.SaveLeagueFile(TestLeague.Worker()));
            File.Copy(Archive(), Path.Combine(folder, "end"), true);
        }

        private static League Load(string which)
        {
            if (folder == null)
                Build();
            PFS.Properties.Settings.Default.DataStoragePath = folder;
            SessionState.CurrentLeague = null;
            SessionState.LeagueName = Name;
            File.Copy(Path.Combine(folder, which), Archive(), true);
            Modal.Run(() => LeagueTasks.LoadLeague(TestLeague.Worker()));
            return SessionState.CurrentLeague;
        }
    }
}
