/*
 * Builds league report strings by joining text fragments looked up in StringTable with team,
 * draft-pick and player values, and also returns player lists and a player DataTable. The public
 * Format methods share one shape: they open with BuildReportText(true, format) and a fixed
 * fragment, append one row per team or player, then append a closing fragment followed by
 * BuildReportHeader(format). FormatDivisionStandings builds its rows through
 * FormatTeamCareerStats, and BuildTeamSummary produces a single current-season team row. Many
 * calls read through SessionState.CurrentLeague while others use this instance's own members such
 * as GetTeams and GetFreeAgents, so the two sources agree only when this object is the current
 * league.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace PFS
{
    public sealed partial class League
    {
        /// <summary>
        /// Builds one team's current-season row. It opens with a CPURun-dependent fragment that
        /// embeds the web root alias and TeamID, then appends the name, record, WinPct, points,
        /// four win-loss-tie splits and the streak, with fragment 805543517 between fields and
        /// 805545977 at the end.
        /// </summary>
        private static string BuildTeamSummary(Team team) {
            StringBuilder html = new StringBuilder();
            // Only the first fragment depends on CPURun; the alias, TeamID and closing link
            // fragments are identical in both branches.
            if (team.CPURun) {
                html.Append(StringTable.GetString(805564049) + SessionState.CurrentLeague.GetWebRootAlias() + StringTable.GetString(805525846) + team.TeamID + StringTable.GetString(805564153));
            } else {
                html.Append(StringTable.GetString(805564151) + SessionState.CurrentLeague.GetWebRootAlias() + StringTable.GetString(805525846) + team.TeamID + StringTable.GetString(805564153));
            }
            html.Append(team.TeamName);
            html.Append(StringTable.GetString(805564108));
            html.Append(team.Wins);
            html.Append(StringTable.GetString(805543517));
            html.Append(team.Losses);
            html.Append(StringTable.GetString(805543517));
            html.Append(team.Ties);
            html.Append(StringTable.GetString(805543517));
            // WinPct is formatted with the format string held in fragment 805563952, the same one
            // every percentage in this file uses.
            html.Append(team.WinPct.ToString(StringTable.GetString(805563952)));
            html.Append(StringTable.GetString(805543517));
            html.Append(team.PointsFor);
            html.Append(StringTable.GetString(805543517));
            html.Append(team.PointsAgainst);
            html.Append(StringTable.GetString(805543517));
            // Each split is three integers joined by fragment 805512085 through string
            // concatenation, so home 5, 3 and 1 become "5", separator, "3", separator, "1" in that
            // order.
            html.Append(team.HomeWins + StringTable.GetString(805512085) + team.HomeLosses + StringTable.GetString(805512085) + team.HomeTies);
            html.Append(StringTable.GetString(805543517));
            html.Append(team.AwayWins + StringTable.GetString(805512085) + team.AwayLosses + StringTable.GetString(805512085) + team.AwayTies);
            html.Append(StringTable.GetString(805543517));
            html.Append(team.ConferenceWins + StringTable.GetString(805512085) + team.ConferenceLosses + StringTable.GetString(805512085) + team.ConferenceTies);
            html.Append(StringTable.GetString(805543517));
            html.Append(team.DivisionWins + StringTable.GetString(805512085) + team.DivisionLosses + StringTable.GetString(805512085) + team.DivisionTies);
            html.Append(StringTable.GetString(805543517));
            html.Append(team.Streak);
            html.Append(StringTable.GetString(805545977));
            return html.ToString();
        }
        /// <summary>
        /// Lays out draft picks for three seasons, one row per team and one cell per round listing
        /// who holds that team's original picks. A null teamId shows every team, and any other
        /// value limits the rows to the team with that TeamID.
        /// </summary>
        public string FormatDraftBoard(Enums.HtmlFormat format, int? teamId) {
            // The alternate flag is declared outside the season loop, so row striping carries over
            // from one season block to the next instead of restarting; with an odd number of teams
            // the second season begins on the opposite value.
            bool alternate = false;
            StringBuilder html = new StringBuilder();
            html.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            html.Append(StringTable.GetString(805527815));
            // yearOffset runs 0 to 2, so for a current season N the blocks cover N, N+1 and N+2 in
            // that order.
            for (var yearOffset = 0; yearOffset < 3; yearOffset++) {
                var season = SessionState.CurrentLeague.GetCurrentSeason() + yearOffset;
                html.Append(StringTable.GetString(805563948) + season + StringTable.GetString(805563922));
                html.Append(StringTable.GetString(805564015));
                // Picks are collected from every team, not just the filtered ones. Each row then
                // matches picks by OriginalTeamID, so a pick still shows under its original team
                // even when another team now holds it; the cell names the team that holds it.
                List<DraftPick> picks = new List<DraftPick>();
                foreach (Team owner in SessionState.CurrentLeague.GetTeams()) {
                    picks.AddRange(owner.DraftPicks);
                }
                // A teamId that matches no team still produces the three season headings, just
                // with no team rows under them.
                var filteredTeams = SessionState.CurrentLeague.GetTeams().Where(x => teamId == null || x.TeamID == teamId);
                var sortedTeams = filteredTeams.OrderBy(SelectTeamName);
                foreach (Team team in sortedTeams) {
                    var currentTeamId = team.TeamID;
                    alternate = !(alternate);
                    // Four row-opening fragments are chosen by CPURun and the alternate flag, then
                    // passed as the argument to format fragment 805551114.
                    html.AppendFormat(StringTable.GetString(805551114), team.CPURun ? alternate == true ? StringTable.GetString(805527670) : StringTable.GetString(805527553) : alternate == true ? StringTable.GetString(805527591) : StringTable.GetString(805527609));
                    html.AppendFormat(StringTable.GetString(805562752), team.TeamName);
                    // Rounds are fixed at 1 through 7, so picks with any other Round value never
                    // appear on the board.
                    for (int round = 1; round <= 7; round++) {
                        html.Append(StringTable.GetString(805543347));
                        bool hasPrevious = false;
                        // A round with no matching pick produces an empty cell; when several picks
                        // match, hasPrevious inserts fragment 805551255 between them but not
                        // before the first.
                        foreach (DraftPick pick in picks.Where(b => b.Season == season && b.Round == round && b.OriginalTeamID == currentTeamId)) {
                            if (hasPrevious) {
                                html.Append(StringTable.GetString(805551255));
                            }
                            // Each entry shows the Abbreviation of the team found by the pick's
                            // CurrentTeamID, which may differ from the row's team.
                            html.AppendFormat(StringTable.GetString(805551114), SessionState.CurrentLeague.GetTeamById(pick.CurrentTeamID).Abbreviation);
                            hasPrevious = true;
                        }
                        html.Append(StringTable.GetString(805543316));
                    }
                    html.Append(StringTable.GetString(805540423));
                }
            }
            html.Append(StringTable.GetString(805527646));
            // BuildReportHeader is appended after the closing fragment, matching the other Format
            // methods in this file.
            html.Append(BuildReportHeader(format));
            return html.ToString();
        }
        /// <summary>
        /// Lists every division of every conference with its teams' career records, not
        /// current-season ones. Teams within a division are ordered by SelectTeamCareerWins,
        /// highest first, and each row comes from FormatTeamCareerStats.
        /// </summary>
        public string FormatDivisionStandings(Enums.HtmlFormat format) {
            StringBuilder html = new StringBuilder();
            html.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            html.Append(StringTable.GetString(805527815));
            foreach (Conference conference in GetConferences()) {
                foreach (Division division in conference.GetDivisions()) {
                    // When a conference and its division share a name, the heading shows that name
                    // once; otherwise it shows the conference name, fragment 805529828, then the
                    // division name.
                    if (conference.GetName() == division.Name) {
                        html.Append(StringTable.GetString(805562869) + division.Name + StringTable.GetString(805564182));
                    } else {
                        html.Append(StringTable.GetString(805562869) + conference.GetName() + StringTable.GetString(805529828) + division.Name + StringTable.GetString(805564182));
                    }
                    html.Append(StringTable.GetString(805545874));
                    // The header variant depends on the league format. A format in neither list
                    // gets no extra header row. FormatTeamCareerStats adds its wild-card cells
                    // for the formats of the first list, so its rows match this header.
                    switch (SessionState.CurrentLeague.GetLeagueFormat()) {
                        case Enums.LeagueFormat.NFL:
                        case Enums.LeagueFormat.Custom24Team26Game:
                        case Enums.LeagueFormat.Custom24Team16Game:
                        case Enums.LeagueFormat.Custom28Team16Game:
                        case Enums.LeagueFormat.Custom30Team16Game:
                        case Enums.LeagueFormat.Custom36Team18Game:
                        case Enums.LeagueFormat.Custom24Team12Game:
                        case Enums.LeagueFormat.Custom40Team18Game:
                        case Enums.LeagueFormat.Custom72Team14Game:
                        case Enums.LeagueFormat.Custom50Team16Game:
                        case Enums.LeagueFormat.Custom56Team16Game:
                        case Enums.LeagueFormat.Custom32Team16Game:
                        case Enums.LeagueFormat.Custom31Team16Game:
                        case Enums.LeagueFormat.Custom72Team16Game:
                            html.Append(StringTable.GetString(805562824));
                            break;
                        case Enums.LeagueFormat.USFL14:
                        case Enums.LeagueFormat.USFL18:
                        case Enums.LeagueFormat.Custom10Team13Game:
                        case Enums.LeagueFormat.Custom12Team16Game:
                        case Enums.LeagueFormat.AFLNFL:
                        case Enums.LeagueFormat.Custom12Team13Game:
                        case Enums.LeagueFormat.Custom66Team30Game:
                        case Enums.LeagueFormat.Custom26Team14Game:
                        case Enums.LeagueFormat.Custom14Team13Game:
                        case Enums.LeagueFormat.Custom16Team14Game:
                        case Enums.LeagueFormat.Custom14Team14Game:
                        case Enums.LeagueFormat.UFL:
                        case Enums.LeagueFormat.AFLNFL1966:
                        case Enums.LeagueFormat.AFLNFL1967:
                        case Enums.LeagueFormat.AFLNFL1968:
                        case Enums.LeagueFormat.WLAF:
                        case Enums.LeagueFormat.CFL:
                        case Enums.LeagueFormat.Custom16Team18Game:
                        case Enums.LeagueFormat.Custom20Team18Game:
                        case Enums.LeagueFormat.Custom14Team16Game:
                        case Enums.LeagueFormat.Custom18Team14Game:
                        case Enums.LeagueFormat.Custom16Team16Game:
                        case Enums.LeagueFormat.Custom18Team16Game:
                        case Enums.LeagueFormat.Custom10Team18Game:
                        case Enums.LeagueFormat.NFL1950:
                        case Enums.LeagueFormat.NFL1970:
                        case Enums.LeagueFormat.Custom12Team16Game3Divisions:
                        case Enums.LeagueFormat.Custom24Team14Game:
                        case Enums.LeagueFormat.USFL8:
                        case Enums.LeagueFormat.Custom20Team16Game:
                        case Enums.LeagueFormat.Custom6Team14Game:
                        case Enums.LeagueFormat.Custom28Team14Game:
                            html.Append(StringTable.GetString(805562535));
                            break;
                    }
                    html.Append(StringTable.GetString(805540423));
                    // OrderByDescending is a stable sort, so teams with equal keys keep their
                    // order from division.Teams.
                    var sortedTeams = division.Teams.OrderByDescending(SelectTeamCareerWins).ToList();
                    foreach (Team team in sortedTeams) {
                        html.Append(FormatTeamCareerStats(team));
                    }
                    html.Append(StringTable.GetString(805562489));
                }
            }
            html.Append(StringTable.GetString(805527646));
            html.Append(BuildReportHeader(format));
            return html.ToString();
        }
        /// <summary>
        /// Builds one team's career row: logo, linked name, career win-loss-tie and percentage,
        /// playoff appearances, a title count, playoff record, then one record per playoff round.
        /// Unlike the other row builders, the opening fragment depends only on CPURun, with no
        /// alternation.
        /// </summary>
        private static string FormatTeamCareerStats(Team team) {
            PlayerStats careerStats = team.CareerStats;
            PlayerStats playoffStats = team.CareerPlayoffStats;
            StringBuilder html = new StringBuilder();
            // A human-run team gets 805527591 and a CPU team 805527670, the same pair the
            // alternating methods use for their first-striped rows.
            html.Append(team.CPURun ? StringTable.GetString(805527670) : StringTable.GetString(805527591));
            html.AppendFormat(StringTable.GetString(805562451), team.TeamLogo_Small_HTML_Internal);
            html.Append(StringTable.GetString(805563295) + SessionState.CurrentLeague.GetWebRootAlias() + StringTable.GetString(805525846) + team.TeamID + StringTable.GetString(805564153));
            html.Append(team.TeamName);
            html.Append(StringTable.GetString(805564108));
            // Fragment 805563267 receives four arguments, wins, losses, ties and the formatted
            // percentage, in that order.
            html.AppendFormat(StringTable.GetString(805563267), careerStats.Wins, careerStats.Losses, careerStats.Ties, careerStats.WinPct.ToString(StringTable.GetString(805563952)));
            html.Append(StringTable.GetString(805543517));
            html.AppendFormat(StringTable.GetString(805551114), careerStats.MadePlayoffs);
            html.Append(StringTable.GetString(805543517));
            // When GetDisableChampionshipGame returns true, the title cell shows CCWins instead of
            // Championships, so the column counts a different achievement depending on that
            // setting.
            html.AppendFormat(StringTable.GetString(805551114), SessionState.CurrentLeague.GetDisableChampionshipGame() ? careerStats.CCWins : careerStats.Championships);
            html.Append(StringTable.GetString(805543517));
            // The playoff record uses only wins, losses and percentage; ties have no place in
            // fragment 805563371.
            html.AppendFormat(StringTable.GetString(805563371), playoffStats.Wins, playoffStats.Losses, playoffStats.WinPct.ToString(StringTable.GetString(805563952)));
            html.Append(StringTable.GetString(805543517));
            // Formats outside this list append nothing here and go straight to the DC record, so
            // their rows have one fewer round record.
            switch (SessionState.CurrentLeague.GetLeagueFormat()) {
                case Enums.LeagueFormat.NFL:
                case Enums.LeagueFormat.Custom24Team26Game:
                case Enums.LeagueFormat.Custom24Team16Game:
                case Enums.LeagueFormat.Custom28Team16Game:
                case Enums.LeagueFormat.Custom30Team16Game:
                case Enums.LeagueFormat.Custom36Team18Game:
                case Enums.LeagueFormat.Custom24Team12Game:
                case Enums.LeagueFormat.Custom40Team18Game:
                case Enums.LeagueFormat.Custom72Team14Game:
                case Enums.LeagueFormat.Custom50Team16Game:
                case Enums.LeagueFormat.Custom56Team16Game:
                case Enums.LeagueFormat.Custom32Team16Game:
                case Enums.LeagueFormat.Custom31Team16Game:
                case Enums.LeagueFormat.Custom72Team16Game:
                    html.AppendFormat(StringTable.GetString(805563371), careerStats.WCWins, careerStats.WCLosses, careerStats.WCWinPct.ToString(StringTable.GetString(805563952)));
                    html.Append(StringTable.GetString(805543517));
                    break;
            }
            // The DC, CC and SB records are appended for every league format, each through the
            // same three-argument fragment 805563371.
            html.AppendFormat(StringTable.GetString(805563371), careerStats.DCWins, careerStats.DCLosses, careerStats.DCWinPct.ToString(StringTable.GetString(805563952)));
            html.Append(StringTable.GetString(805543517));
            html.AppendFormat(StringTable.GetString(805563371), careerStats.CCWins, careerStats.CCLosses, careerStats.CCWinPct.ToString(StringTable.GetString(805563952)));
            html.Append(StringTable.GetString(805543517));
            html.AppendFormat(StringTable.GetString(805563371), careerStats.SBWins, careerStats.SBLosses, careerStats.SBWinPct.ToString(StringTable.GetString(805563952)));
            // The row ends with 805545977 after the SB record, whereas every earlier field is
            // followed by 805543517.
            html.Append(StringTable.GetString(805545977));
            return html.ToString();
        }
        /// <summary>
        /// Collects players for the list named by listType, compared against fixed StringTable
        /// strings in order. A listType matching none of them yields an empty result. With
        /// eligibleOnly the players are filtered by IsPlayerEligible, and either way they are
        /// sorted by position, then name.
        /// </summary>
        public PlayerList<Player> FindPlayers(string listType, bool eligibleOnly) {
            var result = new PlayerList<Player>();
            List<Player> players = new List<Player>();
            if (listType == StringTable.GetString(805563359)) {
                // The watch list comes from the first team for which IsTeamLoggedIn returns true;
                // if no team qualifies, this list stays empty.
                var userTeam = SessionState.CurrentLeague.GetTeams().FirstOrDefault(IsTeamLoggedIn);
                if (userTeam != null) {
                    // Watch-list entries are resolved through FindPlayerById and then kept only
                    // where IsPlayerPresent returns true.
                    players.AddRange(userTeam.WatchList.Select(FindPlayerById).Where(IsPlayerPresent));
                }
            } else if (listType == StringTable.GetString(805506228)) {
                players.AddRange(GetEveryPlayer());
            } else if (listType == StringTable.GetString(805503156)) {
                // This branch takes each team's AllPlayers, while the later branch uses
                // team.Players filtered by HasStartedGames, so the two lists draw from different
                // collections.
                foreach (Team team in GetTeams()) {
                    players.AddRange(team.AllPlayers);
                }
            } else if (listType == StringTable.GetString(805563343)) {
                players.AddRange(GetEveryPlayer().Where(IsOnTradeBlock));
            } else if (listType == StringTable.GetString(805563191)) {
                players.AddRange(GetRetiredPlayers());
            } else if (listType == StringTable.GetString(805555736)) {
                players.AddRange(GetRetiredPlayers().Where(IsHallOfFameMember));
            } else if (listType == StringTable.GetString(805536730)) {
                players.AddRange(GetFreeAgents());
            } else if (listType == StringTable.GetString(805563172)) {
                foreach (Team team in GetTeams()) {
                    players.AddRange(team.Players.Where(HasStartedGames));
                }
            }
            if (eligibleOnly) {
                // The sorted sequence is materialized with ToList before the loop adds each player
                // to the result in order.
                var eligiblePlayers = players.Where(IsPlayerEligible).OrderBy(SelectPlayerPosition1).ThenBy(SelectPlayerName1).ToList();
                foreach (Player player in eligiblePlayers) {
                    result.Add(player);
                }
            } else {
                // This branch sorts with SelectPlayerPosition2 and SelectPlayerName2 rather than
                // the eligible branch's selectors, so the two orders agree only if those selector
                // pairs do.
                var sortedPlayers = players.OrderBy(SelectPlayerPosition2).ThenBy(SelectPlayerName2).ToList();
                foreach (Player player in sortedPlayers) {
                    result.Add(player);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns free agents whose Position is in positions, ordered by SelectPlayerRating
        /// descending, then position, then name. Any exception during filtering, sorting or adding
        /// is swallowed, and the players added before it are returned, possibly none; a null
        /// positions list therefore gives an empty result.
        /// </summary>
        public PlayerList<Player> GetPlayersByPosition(List<Enums.Position> positions) {
            PlayerList<Player> result = new PlayerList<Player>();
            try {
                // The query is deferred, so filtering and sorting actually run inside the foreach
                // below, within the try block.
                var sortedPlayers = GetFreeAgents()
                    .Where(player => positions.Contains(player.Position))
                    .OrderByDescending(SelectPlayerRating)
                    .ThenBy(SelectPlayerPosition3)
                    .ThenBy(SelectPlayerName3);
                foreach (Player player in sortedPlayers) {
                    result.Add(player);
                }
            } catch {
            }
            return result;
        }
        /// <summary>
        /// Returns a table of 17 columns, one row per player, for every team when teamId is 0 or
        /// only for the team with that TeamID. The first column and the last thirteen are typed
        /// int, while the second through fourth are added with no type, which a DataTable treats as
        /// string.
        /// </summary>
        public DataTable BuildPlayerDataTable(int teamId) {
            DataTable table = new DataTable(StringTable.GetString(805541067));
            table.Columns.Add(StringTable.GetString(805539409), typeof (int));
            table.Columns.Add(StringTable.GetString(805504724));
            table.Columns.Add(StringTable.GetString(805503984));
            table.Columns.Add(StringTable.GetString(805503794));
            table.Columns.Add(StringTable.GetString(805503748), typeof (int));
            table.Columns.Add(StringTable.GetString(805563157), typeof (int));
            table.Columns.Add(StringTable.GetString(805563151), typeof (int));
            table.Columns.Add(StringTable.GetString(805503730), typeof (int));
            table.Columns.Add(StringTable.GetString(805563257), typeof (int));
            table.Columns.Add(StringTable.GetString(805563251), typeof (int));
            table.Columns.Add(StringTable.GetString(805563245), typeof (int));
            table.Columns.Add(StringTable.GetString(805563239), typeof (int));
            table.Columns.Add(StringTable.GetString(805563217), typeof (int));
            table.Columns.Add(StringTable.GetString(805563211), typeof (int));
            table.Columns.Add(StringTable.GetString(805563205), typeof (int));
            table.Columns.Add(StringTable.GetString(805563071), typeof (int));
            table.Columns.Add(StringTable.GetString(805506342), typeof (int));
            foreach (Team team in GetTeams()) {
                // A teamId of 0 adds every team's players, and continue skips the id comparison
                // below; a nonzero id that matches no team returns the columns with no rows.
                if (teamId == 0) {
                    // Players are ordered by GetPlayersSortedList using key 805503941, the same
                    // key as in the single-team branch, so both paths give the same per-team
                    // order.
                    foreach (Player player in Team.GetPlayersSortedList(StringTable.GetString(805503941), team.Players)) {
                        // NewRow gives a row shaped like this table; PlayerAttributeAndTeamDataRow
                        // fills it and returns the row that is added, so its values must fit the
                        // column types above.
                        table.Rows.Add(player.PlayerAttributeAndTeamDataRow(table.NewRow()));
                    }
                    continue;
                }
                if (teamId == team.TeamID) {
                    foreach (Player player in Team.GetPlayersSortedList(StringTable.GetString(805503941), team.Players)) {
                        table.Rows.Add(player.PlayerAttributeAndTeamDataRow(table.NewRow()));
                    }
                }
            }
            return table;
        }
        /// <summary>
        /// Lists each team's roster with contract length and salary, followed by a row of dead-cap
        /// amounts from CutSalaries for seven seasons. Teams are ordered by SelectTeamCity1, and a
        /// teamId of 0 includes every team.
        /// </summary>
        public string FormatTeamRosters(Enums.HtmlFormat format, bool includeLinks, int teamId) {
            var alternate = false;
            StringBuilder html = new StringBuilder();
            html.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            html.Append(StringTable.GetString(805563062));
            html.Append(StringTable.GetString(805547394));
            html.Append(StringTable.GetString(805527815));
            List<Team> teams = SessionState.CurrentLeague.GetTeams().OrderBy(SelectTeamCity1).ToList();
            if (teamId != 0) {
                // Filtering happens after ordering, and an id matching no team leaves only the
                // opening and closing fragments.
                teams = teams.Where(candidate => candidate.TeamID == teamId).ToList();
            }
            foreach (Team team in teams) {
                // Each team heading uses Mascot and TeamSalary formatted by
                // GameDataUtilities.FormatNumber, placed inside fragment 805551114.
                html.Append(StringTable.GetString(805563126) + team.Mascot + StringTable.GetString(805563091) + string.Format(StringTable.GetString(805551114), GameDataUtilities.FormatNumber(team.TeamSalary)) + StringTable.GetString(805564182));
                html.Append(StringTable.GetString(805562927));
                foreach (Player player in Team.GetPlayersSortedList(StringTable.GetString(805562957), team.AllPlayers)) {
                    // The alternate flag flips for every player and again for the closing summary
                    // row, and it is not reset between teams, so striping runs continuously
                    // through the whole report.
                    alternate = !(alternate);
                    html.Append(alternate == true ? StringTable.GetString(805527670) : StringTable.GetString(805545874));
                    html.Append(StringTable.GetString(805543347));
                    html.Append(player.ShortNameWithLink(includeLinks));
                    html.Append(StringTable.GetString(805543517));
                    html.Append(player.Position);
                    html.Append(StringTable.GetString(805543517));
                    html.Append(player.ContractYears);
                    html.Append(StringTable.GetString(805565877));
                    html.AppendFormat(StringTable.GetString(805551114), player.SalaryDisplay);
                    html.Append(StringTable.GetString(805545977));
                }
                alternate = !(alternate);
                html.Append(alternate == true ? StringTable.GetString(805527670) : StringTable.GetString(805545874));
                html.Append(StringTable.GetString(805565841));
                html.Append(StringTable.GetString(805565948));
                // yearOffset runs 0 to 6 and indexes CutSalaries directly, so each team needs at
                // least seven entries; for current season N, offset 3 pairs N+3 with
                // CutSalaries[3], and 805551255 separates the pairs.
                for (int yearOffset = 0; yearOffset <= 6; yearOffset++) {
                    if (yearOffset > 0) {
                        html.Append(StringTable.GetString(805551255));
                    }
                    html.AppendFormat(StringTable.GetString(805510331), SessionState.CurrentLeague.GetCurrentSeason() + yearOffset, GameDataUtilities.FormatNumber(team.CutSalaries[yearOffset]));
                }
                html.Append(StringTable.GetString(805545977));
            }
            html.Append(StringTable.GetString(805527646));
            html.Append(StringTable.GetString(805545319));
            html.Append(BuildReportHeader(format));
            return html.ToString();
        }
        /// <summary>
        /// Builds current-season standings for all teams, ordered by SelectTeamPowerRanking,
        /// highest first. Fifteen fixed fragments form the heading, then each team row repeats
        /// BuildTeamSummary's fields but adds a logo, uses TeamNameWithRecord and ends with the
        /// team's PowerRanking.
        /// </summary>
        public string FormatStandingsTable(Enums.HtmlFormat format, bool includeLinks) {
            var alternate = false;
            StringBuilder html = new StringBuilder();
            html.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            html.Append(StringTable.GetString(805527815));
            var rankedTeams = SessionState.CurrentLeague.GetTeams().OrderByDescending(SelectTeamPowerRanking).ToList();
            html.Append(StringTable.GetString(805565919));
            html.Append(StringTable.GetString(805565732));
            html.Append(StringTable.GetString(805565811));
            html.Append(StringTable.GetString(805565777));
            html.Append(StringTable.GetString(805565627));
            html.Append(StringTable.GetString(805565605));
            html.Append(StringTable.GetString(805565583));
            html.Append(StringTable.GetString(805565675));
            html.Append(StringTable.GetString(805565652));
            html.Append(StringTable.GetString(805565489));
            html.Append(StringTable.GetString(805565468));
            html.Append(StringTable.GetString(805565563));
            html.Append(StringTable.GetString(805565542));
            html.Append(StringTable.GetString(805565506));
            html.Append(StringTable.GetString(805566382));
            foreach (Team team in rankedTeams) {
                alternate = !(alternate);
                // This picks from the same four opening fragments as FormatDraftBoard with the
                // same mapping, only nested the other way round: CPURun and alternate together
                // select one of 805527591, 805527670, 805527609 or 805527553.
                if (alternate == true) {
                    html.Append(team.CPURun == false ? StringTable.GetString(805527591) : StringTable.GetString(805527670));
                } else {
                    html.Append(team.CPURun == false ? StringTable.GetString(805527609) : StringTable.GetString(805527553));
                }
                // The logo cell is added only for the Internal and External formats, each with its
                // own logo property; any other format value gives rows with no logo cell.
                if (format == Enums.HtmlFormat.Internal) {
                    html.AppendFormat(StringTable.GetString(805566338), team.TeamLogo_Small_HTML_Internal);
                }
                if (format == Enums.HtmlFormat.External) {
                    html.AppendFormat(StringTable.GetString(805566338), team.TeamLogo_Small_HTML_External);
                }
                html.Append(StringTable.GetString(805543347));
                html.Append(team.TeamNameWithRecord);
                html.Append(StringTable.GetString(805543517));
                html.Append(team.Wins);
                html.Append(StringTable.GetString(805543517));
                html.Append(team.Losses);
                html.Append(StringTable.GetString(805543517));
                html.Append(team.Ties);
                html.Append(StringTable.GetString(805543517));
                html.Append(team.WinPct.ToString(StringTable.GetString(805563952)));
                html.Append(StringTable.GetString(805543517));
                html.Append(team.PointsFor);
                html.Append(StringTable.GetString(805543517));
                html.Append(team.PointsAgainst);
                html.Append(StringTable.GetString(805543517));
                html.Append(team.HomeWins + StringTable.GetString(805512085) + team.HomeLosses + StringTable.GetString(805512085) + team.HomeTies);
                html.Append(StringTable.GetString(805543517));
                html.Append(team.AwayWins + StringTable.GetString(805512085) + team.AwayLosses + StringTable.GetString(805512085) + team.AwayTies);
                html.Append(StringTable.GetString(805543517));
                html.Append(team.ConferenceWins + StringTable.GetString(805512085) + team.ConferenceLosses + StringTable.GetString(805512085) + team.ConferenceTies);
                html.Append(StringTable.GetString(805543517));
                html.Append(team.DivisionWins + StringTable.GetString(805512085) + team.DivisionLosses + StringTable.GetString(805512085) + team.DivisionTies);
                html.Append(StringTable.GetString(805543517));
                html.Append(team.Streak);
                html.Append(StringTable.GetString(805543517));
                // PowerRanking is shown through fragment 805566416, while the row order comes from
                // SelectTeamPowerRanking, so the displayed value and the sort key are read
                // separately.
                html.AppendFormat(StringTable.GetString(805566416), team.PowerRanking);
                html.Append(StringTable.GetString(805545977));
            }
            html.Append(StringTable.GetString(805527646));
            html.Append(BuildReportHeader(format));
            return html.ToString();
        }
    }
}
