/*
 * Builds HTML contract and player-list reports, plus a free-agent DataTable, for a league. The
 * three HTML builders read teams, players and the season from SessionState.CurrentLeague. They
 * sort the teams by a city selector and optionally narrow them to one TeamID. Every row goes into
 * one StringBuilder whose odd flag alternates the row classes across all teams. The contract
 * builders print seven season columns per player from ContractYears and the re-sign fields, then a
 * Cap Hit row from CutSalaries and a Space row that adds committed salaries to those same
 * CutSalaries entries. BuildFullReport and BuildTopPlayersReport wrap their rows in
 * BuildReportText and BuildReportHeader output, while BuildSummaryReport emits only the rows and a
 * closing table tag.
 */
using System.Data;
using System.Text;
using System.Linq;
using System.Collections.Generic;

namespace PFS {
    public sealed partial class League {
        /// <summary>
        /// Renders every team's (or one team's) contract sheet as HTML: a header row of seven
        /// seasons, one row per player, then Cap Hit and Space rows. A teamId of 0 means all teams,
        /// ordered by city. Any other value keeps only teams whose TeamID matches, so an unknown id
        /// leaves just the wrapper text.
        /// </summary>
        public string BuildFullReport(Enums.HtmlFormat format, bool withLinks, int teamId, bool includeHeader) {
            // Shared by every row of every team and never reset, so the stripes continue across
            // team boundaries; the Cap Hit and Space rows flip it too.
            bool odd = false;
            StringBuilder sb = new StringBuilder();
            // The leading text comes from the session's current league, not from this instance;
            // includeHeader and format are passed straight through.
            sb.Append(SessionState.CurrentLeague.BuildReportText(includeHeader, format));
            sb.Append("<thead>\n");
            sb.Append("<tr>\n");
            sb.Append("\n");
            List<Team> allTeams = SessionState.CurrentLeague.GetTeams();
            // Teams are sorted by the SelectTeamCity2 key before any filter, so the filtered list
            // keeps that order.
            List<Team> teams = allTeams.OrderBy(SelectTeamCity2).ToList();
            if (teamId != 0) {
                // Keeps every team whose TeamID equals teamId, so duplicate ids would all print
                // and no match prints no team rows.
                teams = teams.Where(candidate => candidate.TeamID == teamId).ToList();
            }
            foreach (Team team in teams) {
                sb.Append("<tr><th colspan=\"12\" id=\"header\">" + team.Mascot + "</th></tr>");
                sb.Append("&nbsp;&nbsp;&nbsp;");
                // Seven season headings starting at GetCurrentSeason(), which is called once per
                // cell; if it returns S the cells read S through S+6, matching the seven salary
                // columns below.
                for (int i = 0; i < 7; i++) {
                    sb.Append("<th>" + (SessionState.CurrentLeague.GetCurrentSeason() + i) + "</th>");
                }
                sb.Append("</tr>\n");
                // Player order comes from Team.GetPlayersSortedList with the SheetAll key over the
                // whole roster.
                foreach (Player player in Team.GetPlayersSortedList("SheetAll", team.AllPlayers)) {
                    odd = !odd;
                    sb.Append((odd ? "<tr class=\"odd\">\n" : "<tr class=\"non-odd\">\n"));
                    sb.Append("<th>");
                    sb.Append(player.ShortNameWithLink(withLinks));
                    sb.Append("</th><th>");
                    sb.Append(player.Position);
                    sb.Append("</th><th>");
                    sb.Append(player.Age);
                    sb.Append("</th>");
                    // Column j is season j-1 after the current one. The current salary fills every
                    // column up to ContractYears. Past that, a re-signed player's
                    // ResignSalaryDisplay fills column j while ResignContractYears is at least
                    // j-1, counted from column 2 rather than from the contract's end. Example:
                    // ContractYears 1, Resigned, ResignContractYears 2 gives the salary in column
                    // 1, the re-sign salary in columns 2 and 3, and blanks in 4 to 7.
                    // ContractYears 3 with ResignContractYears 2 gives the salary in columns 1 to
                    // 3 and blanks after.
                    for (int j = 1; j <= 7; j++) {
                        if (player.ContractYears >= j) {
                            sb.AppendFormat("<th>{0}</th>", player.SalaryDisplay);
                        } else if (j == 2 && player.Resigned && player.ResignContractYears >= 1) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else if (j == 3 && player.Resigned && player.ResignContractYears >= 2) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else if (j == 4 && player.Resigned && player.ResignContractYears >= 3) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else if (j == 5 && player.Resigned && player.ResignContractYears >= 4) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else if (j == 6 && player.Resigned && player.ResignContractYears >= 5) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else if (j == 7 && player.Resigned && player.ResignContractYears >= 6) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else {
                            // An empty cell keeps each row at seven season columns so the table
                            // stays aligned.
                            sb.AppendFormat("<th></th>", new object[0]);
                        }
                    }
                    sb.Append("</tr>\n");
                }
                odd = !odd;
                sb.Append((odd ? "<tr class=\"odd\">\n" : "<tr class=\"non-odd\">\n"));
                sb.Append("<th colspan=\"3\">Cap Hit</th>");
                // Reads CutSalaries[0] through [6], so each team must carry at least seven entries
                // or the index throws.
                for (int k = 0; k <= 6; k++) {
                    sb.AppendFormat("<th>${0}</th>", GameDataUtilities.FormatNumber(team.CutSalaries[k]));
                }
                sb.Append("</tr>\n");
                odd = !odd;
                sb.Append((odd ? "<tr class=\"odd\">\n" : "<tr class=\"non-odd\">\n"));
                sb.Append("<th colspan=\"3\">Space</th>\n");
                // Each year sums the current salaries still running plus the re-sign salaries that
                // fall in that column, then adds the same CutSalaries entry the Cap Hit row
                // showed. Year 1 has no re-sign term, matching the player rows, where column 1
                // never shows a re-sign salary.
                for (int year = 1; year <= 7; year++) {
                    double committed = 0.0;
                    // Sum runs the query at once, so the lambda sees this iteration's year; a
                    // player with ContractYears 3 counts in years 1 to 3.
                    committed += team.AllPlayers.Where(candidate => candidate.ContractYears >= year).Sum(SelectPlayerSalary1);
                    if (year == 2) {
                        // The predicate and selector are paired by number: year 2 uses the Year1
                        // pair, up to year 7 with the Year6 pair.
                        committed += team.AllPlayers.Where(IsResignYear1Eligible).Sum(SelectResignSalary1);
                    }
                    if (year == 3) {
                        committed += team.AllPlayers.Where(IsResignYear2Eligible).Sum(SelectResignSalary2);
                    }
                    if (year == 4) {
                        committed += team.AllPlayers.Where(IsResignYear3Eligible).Sum(SelectResignSalary3);
                    }
                    if (year == 5) {
                        committed += team.AllPlayers.Where(IsResignYear4Eligible).Sum(SelectResignSalary4);
                    }
                    if (year == 6) {
                        committed += team.AllPlayers.Where(IsResignYear5Eligible).Sum(SelectResignSalary5);
                    }
                    if (year == 7) {
                        committed += team.AllPlayers.Where(IsResignYear6Eligible).Sum(SelectResignSalary6);
                    }
                    // FormatNumber output gets a literal dollar sign in front; committed is a
                    // double, so fractional salaries carry into the total.
                    sb.AppendFormat("<th>${0}</th>", GameDataUtilities.FormatNumber(committed + team.CutSalaries[year - 1]));
                }
                sb.Append("</tr>\n");
            }
            // The closing tags, then the trailing BuildReportHeader text for the same format from
            // this instance.
            sb.Append("</table>\n");
            sb.Append("</div>\n");
            sb.Append(BuildReportHeader(format));
            return sb.ToString();
        }

        /// <summary>
        /// Produces the same team and contract rows as BuildFullReport, but starts with a bare
        /// newline, adds no leading or trailing report text and ends right after the closing table
        /// tag. A teamId of 0 means all teams; any other value keeps the teams with a matching
        /// TeamID.
        /// </summary>
        public string BuildSummaryReport(bool withLinks, int teamId, bool reserved) {
            bool odd = false;
            var sb = new StringBuilder("\n");
            List<Team> allTeams = SessionState.CurrentLeague.GetTeams();
            // Sorted by SelectTeamCity3, a separate selector from the one BuildFullReport uses.
            List<Team> teams = allTeams.OrderBy(SelectTeamCity3).ToList();
            if (teamId != 0) {
                teams = teams.Where(candidate => candidate.TeamID == teamId).ToList();
            }
            foreach (Team team in teams) {
                sb.Append("<tr><th colspan=\"12\" id=\"header\">" + team.Mascot + "</th></tr>");
                sb.Append("&nbsp;&nbsp;&nbsp;");
                for (int i = 0; i < 7; i++) {
                    sb.Append("<th>" + (SessionState.CurrentLeague.GetCurrentSeason() + i) + "</th>");
                }
                sb.Append("</tr>\n");
                foreach (Player player in Team.GetPlayersSortedList("SheetAll", team.AllPlayers)) {
                    odd = !odd;
                    sb.Append((odd ? "<tr class=\"odd\">\n" : "<tr class=\"non-odd\">\n"));
                    sb.Append("<th>");
                    sb.Append(player.ShortNameWithLink(withLinks));
                    sb.Append("</th><th>");
                    sb.Append(player.Position);
                    sb.Append("</th><th>");
                    sb.Append(player.Age);
                    sb.Append("</th>");
                    // Same column rule as BuildFullReport: the salary up to ContractYears, then
                    // the re-sign salary in column c while ResignContractYears is at least c-1,
                    // else a blank cell.
                    for (int column = 1; column <= 7; column++) {
                        if (player.ContractYears >= column) {
                            sb.AppendFormat("<th>{0}</th>", player.SalaryDisplay);
                        } else if (column == 2 && player.Resigned && player.ResignContractYears >= 1) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else if (column == 3 && player.Resigned && player.ResignContractYears >= 2) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else if (column == 4 && player.Resigned && player.ResignContractYears >= 3) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else if (column == 5 && player.Resigned && player.ResignContractYears >= 4) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else if (column == 6 && player.Resigned && player.ResignContractYears >= 5) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else if (column == 7 && player.Resigned && player.ResignContractYears >= 6) {
                            sb.AppendFormat("<th>{0}</th>", player.ResignSalaryDisplay);
                        } else {
                            sb.AppendFormat("<th></th>", new object[0]);
                        }
                    }
                    sb.Append("</tr>\n");
                }
                odd = !odd;
                sb.Append((odd ? "<tr class=\"odd\">\n" : "<tr class=\"non-odd\">\n"));
                sb.Append("<th colspan=\"3\">Cap Hit</th>");
                // Indexes 0 to 6 of CutSalaries, with the same seven-entry requirement as in
                // BuildFullReport.
                for (int x = 0; x <= 6; x++) {
                    sb.AppendFormat("<th>${0}</th>", GameDataUtilities.FormatNumber(team.CutSalaries[x]));
                }
                sb.Append("</tr>\n");
                odd = !odd;
                sb.Append((odd ? "<tr class=\"odd\">\n" : "<tr class=\"non-odd\">\n"));
                sb.Append("<th colspan=\"3\">Space</th>\n");
                // The Space total per year combines running salaries through SelectPlayerSalary2,
                // the Alt re-sign pair for that year and CutSalaries[year - 1].
                for (int year = 1; year <= 7; year++) {
                    double committed = 0.0;
                    committed += team.AllPlayers.Where(candidate => candidate.ContractYears >= year).Sum(SelectPlayerSalary2);
                    if (year == 2) {
                        committed += team.AllPlayers.Where(IsResignYear1EligibleAlt).Sum(SelectResignSalary1Alt);
                    }
                    if (year == 3) {
                        committed += team.AllPlayers.Where(IsResignYear2EligibleAlt).Sum(SelectResignSalary2Alt);
                    }
                    if (year == 4) {
                        committed += team.AllPlayers.Where(IsResignYear3EligibleAlt).Sum(SelectResignSalary3Alt);
                    }
                    if (year == 5) {
                        committed += team.AllPlayers.Where(IsResignYear4EligibleAlt).Sum(SelectResignSalary4Alt);
                    }
                    if (year == 6) {
                        committed += team.AllPlayers.Where(IsResignYear5EligibleAlt).Sum(SelectResignSalary5Alt);
                    }
                    if (year == 7) {
                        committed += team.AllPlayers.Where(IsResignYear6EligibleAlt).Sum(SelectResignSalary6Alt);
                    }
                    sb.AppendFormat("<th>${0}</th>", GameDataUtilities.FormatNumber(committed + team.CutSalaries[year - 1]));
                }
                sb.Append("</tr>\n");
            }
            sb.Append("</table>\n");
            return sb.ToString();
        }

        /// <summary>
        /// Lists players by training-camp fields. With teamId 0 it first adds two league-wide
        /// tables of up to ten players each, then one pair of five-player tables for every team.
        /// With any other teamId it skips the league-wide tables and prints only teams with a
        /// matching TeamID.
        /// </summary>
        public string BuildTopPlayersReport(Enums.HtmlFormat format, bool withLinks, int teamId) {
            bool odd = false;
            var sb = new StringBuilder();
            // The report text is always requested with its header, unlike BuildFullReport's
            // includeHeader switch.
            sb.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            List<Team> allTeams = SessionState.CurrentLeague.GetTeams();
            List<Team> teams = allTeams.OrderBy(SelectTeamCity4).ToList();
            if (teamId != 0) {
                teams = teams.Where(candidate => candidate.TeamID == teamId).ToList();
            }
            // Tested separately from the filter above; when teamId is 0, teams still holds every
            // team, so the per-team loop below also runs for all of them.
            if (teamId == 0) {
                sb.Append("\n");
                sb.Append("<thead>\n<tr>\n<th colspan=\"8\" id=\"header\">Youngest Players</th>\n");
                sb.Append("</tr>\n<tr>\n");
                sb.Append("<th>Name</th><th class=\"right\">Position</th><th class=\"right\">Team</th><th class=\"right\">Age</th><th class=\"right\">Training Camp<br />Gains</th>\n</tr>\n</thead>\n");
                List<Player> everyPlayer = SessionState.CurrentLeague.GetEveryPlayer();
                // Filters with HasTrainingCampGains, sorts descending by SelectTrainingCampGains1
                // and keeps at most ten; fewer matching players just give fewer rows.
                foreach (Player player in everyPlayer.Where(HasTrainingCampGains).OrderByDescending(SelectTrainingCampGains1).Take(10)) {
                    odd = !odd;
                    sb.Append((odd ? "<tr class=\"odd\">\n" : "<tr class=\"non-odd\">\n"));
                    sb.Append("<th>");
                    sb.Append(player.ShortNameWithLink(withLinks));
                    sb.Append("</th><th>");
                    sb.Append(player.Position);
                    sb.Append("</th><th>");
                    sb.Append(player.TeamAbbreviation);
                    sb.Append("</th><th>");
                    sb.Append(player.Age);
                    sb.Append("</th><th>");
                    sb.Append(player.TrainingCampGains);
                    sb.Append("</th>");
                    sb.Append("</tr>\n");
                }

                sb.Append("<thead>\n<tr>\n");
                sb.Append("<th colspan=\"8\" id=\"header\">Oldest Players</th>\n</tr>\n<tr>\n<th>Name</th><th class=\"right\">Position</th><th class=\"right\">Team</th><th class=\"right\">Age</th><th class=\"right\">Training Camp<br />Gains</th>\n</tr>\n</thead>\n");
                List<Player> allPlayers = SessionState.CurrentLeague.GetEveryPlayer();
                // Sorted ascending by SelectTrainingCampGains2 after the HasNoTrainingCampLoss
                // filter, again capped at ten; the player list is fetched again rather than reused
                // from above.
                foreach (Player player in allPlayers.Where(HasNoTrainingCampLoss).OrderBy(SelectTrainingCampGains2).Take(10)) {
                    odd = !odd;
                    sb.Append((odd ? "<tr class=\"odd\">\n" : "<tr class=\"non-odd\">\n"));
                    sb.Append("<th>");
                    sb.Append(player.ShortNameWithLink(withLinks));
                    sb.Append("</th><th>");
                    sb.Append(player.Position);
                    sb.Append("</th><th>");
                    sb.Append(player.TeamAbbreviation);
                    sb.Append("</th><th>");
                    sb.Append(player.Age);
                    sb.Append("</th><th>");
                    sb.Append(player.TrainingCampGains);
                    sb.Append("</th>");
                    sb.Append("</tr>\n");
                }
                // One closing pair ends both league-wide tables.
                sb.Append("</table>\n</div>\n");
            }

            foreach (Team team in teams) {
                sb.Append("\n");
                // The per-team tables drop the Team column, since every row belongs to this team.
                sb.Append("<thead>\n<tr>\n<th colspan=\"8\" id=\"header\">" + team.Mascot + " - Youngest Players</th>\n");
                sb.Append("</tr>\n<tr>\n");
                sb.Append("<th>Name</th><th class=\"right\">Position</th><th class=\"right\">Age</th><th class=\"right\">Training Camp<br />Gains</th>\n</tr>\n</thead>\n");
                // Keeps up to five players by descending SelectTrainingCampGains3 among those
                // passing HasTrainingCampGainsAlt.
                foreach (Player player in team.AllPlayers.Where(HasTrainingCampGainsAlt).OrderByDescending(SelectTrainingCampGains3).Take(5)) {
                    odd = !odd;
                    sb.Append((odd ? "<tr class=\"odd\">\n" : "<tr class=\"non-odd\">\n"));
                    sb.Append("<th>");
                    sb.Append(player.ShortNameWithLink(withLinks));
                    sb.Append("</th><th>");
                    sb.Append(player.Position);
                    sb.Append("</th><th>");
                    sb.Append(player.Age);
                    sb.Append("</th><th>");
                    sb.Append(player.TrainingCampGains);
                    sb.Append("</th>");
                    sb.Append("</tr>\n");
                }
                sb.Append("<thead>\n<tr>\n");
                sb.Append("<th colspan=\"8\" id=\"header\">Oldest Players</th>\n</tr>\n<tr>\n<th>Name</th><th class=\"right\">Position</th><th class=\"right\">Age</th><th class=\"right\">Training Camp<br />Gains</th>\n</tr>\n</thead>\n");
                // Takes the low end: ascending SelectTrainingCampGains4 after
                // HasNoTrainingCampLossAlt, capped at five.
                foreach (Player player in team.AllPlayers.Where(HasNoTrainingCampLossAlt).OrderBy(SelectTrainingCampGains4).Take(5)) {
                    odd = !odd;
                    sb.Append((odd ? "<tr class=\"odd\">\n" : "<tr class=\"non-odd\">\n"));
                    sb.Append("<th>");
                    sb.Append(player.ShortNameWithLink(withLinks));
                    sb.Append("</th><th>");
                    sb.Append(player.Position);
                    sb.Append("</th><th>");
                    sb.Append(player.Age);
                    sb.Append("</th><th>");
                    sb.Append(player.TrainingCampGains);
                    sb.Append("</th>");
                    sb.Append("</tr>\n");
                }
                sb.Append("</table>\n</div>\n");
            }

            // The trailing text for the chosen format, appended once after all teams.
            sb.Append(BuildReportHeader(format));
            return sb.ToString();
        }

        /// <summary>
        /// Builds an in-memory table named League with one row per player from this league's
        /// GetFreeAgents; each player's own row filler supplies the team and attribute values.
        /// </summary>
        public DataTable BuildPlayerAttributesTable() {
            DataTable table = new DataTable("League");
            table.Columns.Add("Team ID", typeof(int));
            // Columns added by name only are string-typed and the rest are int, so the row filler
            // must supply values that convert to those types.
            table.Columns.Add("Team");
            table.Columns.Add("Division");
            table.Columns.Add("Conference");
            table.Columns.Add("Player ID", typeof(int));
            table.Columns.Add("Overall", typeof(int));
            table.Columns.Add("Potential", typeof(int));
            table.Columns.Add("Age", typeof(int));
            table.Columns.Add("Speed", typeof(int));
            table.Columns.Add("Acceleration", typeof(int));
            table.Columns.Add("Agility", typeof(int));
            table.Columns.Add("Jumping", typeof(int));
            table.Columns.Add("Strength", typeof(int));
            table.Columns.Add("Catching", typeof(int));
            table.Columns.Add("Throw Power", typeof(int));
            table.Columns.Add("Throw Accuracy", typeof(int));
            table.Columns.Add("Carrying", typeof(int));
            // Reads from this instance rather than SessionState.CurrentLeague, unlike the HTML
            // builders; an empty free-agent list gives a table with columns and no rows.
            foreach (Player item in this.GetFreeAgents()) {
                // NewRow gives a detached row with this table's schema; it becomes part of the
                // table only when Rows.Add receives it.
                table.Rows.Add(item.PlayerAttributeAndTeamDataRow(table.NewRow()));
            }
            return table;
        }
    }
}
