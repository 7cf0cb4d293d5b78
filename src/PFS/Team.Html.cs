/*
 * Builds the HTML fragments for a team's pages: schedule, held draft picks, season stats with
 * league ranks, position needs, injuries, roster, and two message lists. Each builder opens a
 * full-width table with a 'tblhdr' header row, appends rows, and returns the markup as a string.
 * Most builders flip a local flag before each row, so rows alternate 'whbg' and 'tblbg', starting
 * with 'whbg'. Data comes from this team's own collections and from SessionState.CurrentLeague,
 * which supplies the schedule, the other teams, the report wrappers and the web root for box-score
 * links. SeasonStatsHTML depends on RankByStat, which re-queries and re-sorts the league's teams
 * for every rank it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using ProtoBuf;

namespace PFS
{
    public partial class Team
    {
        /// <summary>
        /// Renders one row per week from -4 up to the league's regular-season week count. Weeks -4
        /// to -1 are labelled WC, DS, CC and SB, and positive weeks show their number. The team's
        /// games are filtered from the first schedule once; each week then looks up the first game
        /// with that WeekNumber. Home and away games are written by two mirrored blocks that differ
        /// only in the opponent prefix and in which score counts as a win.
        /// </summary>
        private string ScheduleHTML()
        {
            // Flipped just before each row is written, so bye rows and game rows share one
            // alternation; rows that are skipped leave it unchanged.
            bool alternate = false;

            var sb = new StringBuilder(Constants.vbCrLf);
            sb.Append("<table width=\"100%\" cellpadding=\'0\' cellspacing=\'0\'>");
            sb.Append("<tr class=\'tblhdr\'>");
            sb.Append("<th class=\'right small\'>Week</th>");
            sb.Append("<th class=\'left\'>Opponent</th>");
            sb.Append("<th class=\'center\'>Score</th>");
            sb.Append("<th class=\'center\'>Box Score</th>");
            sb.Append("</tr>");
            // Keeps the games where this team is home or away, sorted by GameID. Because the week
            // lookup uses FirstOrDefault, if two games share a week only the one with the lowest
            // GameID is shown.
            List<Game> ScheduleGames = SessionState.CurrentLeague.FindFirstSchedule().GetGames().Where(x => x.HomeTeam.TeamID == this.TeamID || x.AwayTeam.TeamID == this.TeamID).OrderBy(x => x.GameID).ToList();
            // Reassigned on every pass; it is read only after the lookup for the current week.
            Game gameofcurrentteam;

            // OPEN MAIN SEASON
            for (int weekid = -4; weekid <= SessionState.CurrentLeague.GetRegularSeasonWeeks(); weekid++)
            {
                // Week 0 is never rendered, so the checks below that include 0 in their range only
                // matter for the negative weeks.
                if (weekid == 0)
                {
                    continue;
                }
                else if (SessionState.CurrentLeague.GetPreseasonGames() == 3 && weekid == -1)
                {
                    // The preseason count decides which negative weeks survive. With 3 games only
                    // week -1 is dropped, so -4, -3 and -2 can show rows. With 2, weeks -2 and -1
                    // are dropped; with 1, weeks -3 to -1; with 0, all four. Any other count drops
                    // none.
                    continue;
                }
                else if (SessionState.CurrentLeague.GetPreseasonGames() == 2 && weekid >= -2 && weekid <= 0)
                {
                    continue;
                }
                else if (SessionState.CurrentLeague.GetPreseasonGames() == 1 && weekid >= -3 && weekid <= 0)
                {
                    continue;
                }
                else if (SessionState.CurrentLeague.GetPreseasonGames() == 0 && weekid >= -4 && weekid <= 0)
                {
                    continue;
                }

                // Null when the team has no game in this week.
                gameofcurrentteam = ScheduleGames.FirstOrDefault(x => x.WeekNumber == weekid);

                // weekid cannot be 0 here, so this branch covers positive weeks only. For example,
                // week 7 with no game renders '7' followed by three empty cells.
                if (gameofcurrentteam == null && weekid >= 0)
                {
                    alternate = !alternate;
                    sb.Append(alternate ? "<tr class=\'whbg\'>" : "<tr class=\'tblbg\'>");
                    sb.Append("<td class=\'right small\'>" + weekid + "</td>");
                    sb.Append("<td class=\'left\'></td>");
                    sb.Append("<td class=\'center\'></td>");
                    sb.Append("<td class=\'center\'></td>");
                    sb.Append(Constants.vbCrLf + "</tr>" + Constants.vbCrLf);
                    continue;
                }
                else if (gameofcurrentteam == null)
                {
                    // A negative week with no game produces no row at all.
                    continue;
                }

                // Home branch: the opponent is the away team, shown without a prefix. The home and
                // away checks are separate ifs rather than if/else, so a game with this TeamID on
                // both sides would produce two rows.
                if (gameofcurrentteam.HomeTeam.TeamID == this.TeamID)
                {
                    alternate = !alternate;
                    sb.Append(alternate ? "<tr class=\'whbg\'>" : "<tr class=\'tblbg\'>");

                    // INSERT WEEK
                    if (weekid <= -1)
                    {
                        // Maps -4 to -1 onto the four labels. No other negative value reaches this
                        // switch, because the loop starts at -4 and week 0 was skipped.
                        switch (weekid)
                        {
                            case -4:
                                sb.Append("<td class=\'small right\'>WC</td>");
                                break;
                            case -3:
                                sb.Append("<td class=\'small right\'>DS</td>");
                                break;
                            case -2:
                                sb.Append("<td class=\'small right\'>CC</td>");
                                break;
                            case -1:
                                sb.Append("<td class=\'small right\'>SB</td>");
                                break;
                        }
                    }
                    else
                    {
                        // For positive weeks this is the game's own WeekNumber, which equals
                        // weekid because of the lookup above.
                        sb.Append("<td class=\'small right\'>" + gameofcurrentteam.WeekNumber + "</td>");
                    }

                    // INSERT OPPONENT
                    sb.Append("<td class=\'left\'>" + gameofcurrentteam.AwayTeam.TeamNameWithRecord + "</td>");

                    // Played games get a score cell linking to boxscore.html with the GameID,
                    // under the league's web root alias. Unplayed games get an empty cell.
                    if (gameofcurrentteam.Simmed == true)
                    {
                        // The three comparisons are mutually exclusive, so exactly one score cell
                        // is written. The higher score is always printed first: a home win 24 to
                        // 17 shows 'W 24-17', and a home loss with HomeScore 17 and AwayScore 24
                        // shows 'L 24-17'.
                        if (gameofcurrentteam.HomeScore > gameofcurrentteam.AwayScore)
                        {
                            sb.Append("<td class=\'center\'><a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "boxscore.html?game=" + gameofcurrentteam.GameID + "\"><span class=\'boldwhitetext tblbg winner\'>W " + gameofcurrentteam.HomeScore + "-" + gameofcurrentteam.AwayScore + "</span></a></td>");
                        }

                        if (gameofcurrentteam.HomeScore < gameofcurrentteam.AwayScore)
                        {
                            sb.Append("<td class=\'center\'><a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "boxscore.html?game=" + gameofcurrentteam.GameID + "\"><span class=\'boldwhitetext rust loser\'>L " + gameofcurrentteam.AwayScore + "-" + gameofcurrentteam.HomeScore + "</span></a></td>");
                        }

                        // On a tie both numbers are equal, so the order of home and away scores
                        // does not show.
                        if (gameofcurrentteam.HomeScore == gameofcurrentteam.AwayScore)
                        {
                            sb.Append("<td class=\'center\'><a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "boxscore.html?game=" + gameofcurrentteam.GameID + "\"><span class=\'boldwhitetext precirculative winner\'>T " + gameofcurrentteam.HomeScore + "-" + gameofcurrentteam.AwayScore + "</span></a></td>");
                        }
                    }
                    else
                    {
                        // A self-closing empty cell keeps the row at four columns while the game
                        // is unplayed.
                        sb.Append("<td class=\'center\' />");
                    }

                    sb.Append(Constants.vbCrLf + "</tr>" + Constants.vbCrLf);
                }

                // Away branch: the opponent is the home team, prefixed with '@', and the win and
                // loss tests are reversed. For example, HomeScore 20 against AwayScore 13 makes
                // this team the loser, shown as 'L 20-13', again with the higher score first.
                if (gameofcurrentteam.AwayTeam.TeamID == this.TeamID)
                {
                    alternate = !alternate;
                    sb.Append(alternate ? "<tr class=\'whbg\'>" : "<tr class=\'tblbg\'>");

                    // INSERT WEEK
                    if (weekid <= -1)
                    {
                        switch (weekid)
                        {
                            case -4:
                                sb.Append("<td class=\'small right\'>WC</td>");
                                break;
                            case -3:
                                sb.Append("<td class=\'small right\'>DS</td>");
                                break;
                            case -2:
                                sb.Append("<td class=\'small right\'>CC</td>");
                                break;
                            case -1:
                                sb.Append("<td class=\'small right\'>SB</td>");
                                break;
                        }
                    }
                    else
                    {
                        sb.Append("<td class=\'small right\'>" + gameofcurrentteam.WeekNumber + "</td>");
                    }

                    // INSERT OPPONENT
                    sb.Append("<td class=\'left\'>@" + gameofcurrentteam.HomeTeam.TeamNameWithRecord + "</td>");

                    if (gameofcurrentteam.Simmed == true)
                    {
                        if (gameofcurrentteam.HomeScore > gameofcurrentteam.AwayScore)
                        {
                            sb.Append("<td class=\'center\'><a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "boxscore.html?game=" + gameofcurrentteam.GameID + "\"><span class=\'boldwhitetext precirculative loser\'>L " + gameofcurrentteam.HomeScore + "-" + gameofcurrentteam.AwayScore + "</span></a></td>");
                        }

                        if (gameofcurrentteam.HomeScore < gameofcurrentteam.AwayScore)
                        {
                            sb.Append("<td class=\'center\'><a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "boxscore.html?game=" + gameofcurrentteam.GameID + "\"><span class=\'boldwhitetext tblbg winner\'>W " + gameofcurrentteam.AwayScore + "-" + gameofcurrentteam.HomeScore + "</span></a></td>");
                        }

                        if (gameofcurrentteam.HomeScore == gameofcurrentteam.AwayScore)
                        {
                            sb.Append("<td class=\'center\'><a href=\"" + SessionState.CurrentLeague.GetWebRootAlias() + "boxscore.html?game=" + gameofcurrentteam.GameID + "\"><span class=\'boldwhitetext precirculative winner\'>T " + gameofcurrentteam.HomeScore + "-" + gameofcurrentteam.AwayScore + "</span></a></td>");
                        }
                    }
                    else
                    {
                        sb.Append("<td class=\'center\' />");
                    }

                    sb.Append(Constants.vbCrLf + "</tr>" + Constants.vbCrLf);
                }
            }
            // OPEN MAIN SEASON

            sb.Append(Constants.vbCrLf + "</table>");
            return sb.ToString();
        }

        /// <summary>
        /// Lists every draft pick this team currently holds, ordered by season and then round. The
        /// third column stays blank for the team's own picks and reads 'from' plus the original
        /// team's abbreviation for picks that changed hands.
        /// </summary>
        private string DraftPicksHTML()
        {
            var sb = new StringBuilder();
            bool alternate = false;
            sb.Append(Constants.vbCrLf);
            sb.Append("<table width=\"100%\" cellpadding=\'0\' cellspacing=\'0\'>");
            sb.Append("<tr class=\'tblhdr\'>");
            sb.Append("<th class=\'center\'>Year</th>");
            sb.Append("<th class=\'center\'>Round</th>");
            sb.Append("<th class=\'left\'>Original</th>");
            sb.Append("</tr>");

            // LOOP THROUGH TEAMS OPEN

            var DraftPicks = new List<DraftPick>();
            // Picks are matched by CurrentTeamID below, not by which list holds them, so every
            // team's list is scanned.
            foreach (Team loopTeam in SessionState.CurrentLeague.GetTeams())
            {
                DraftPicks.AddRange(loopTeam.DraftPicks);
            }

            var firstYearOfPicks = DraftPicks.Min(x => x.Season);;
            // Sorts by season, then by round. For example, picks for season 6 round 2, season 5
            // round 3 and season 5 round 1 come out as 5/1, 5/3, 6/2.
            foreach (DraftPick pick in DraftPicks.Where(x => x.CurrentTeamID == this.TeamID && x.Season >= firstYearOfPicks).OrderBy(x => x.Season).ThenBy(x => x.Round))
            {
                // Same alternation as the other tables: the first pick row is 'whbg'.
                alternate = !alternate;
                sb.Append(alternate ? "<tr class=\'whbg\'>" : "<tr class=\'tblbg\'>");
                sb.AppendFormat("<td class=\'center\'>{0}</td>", pick.Season);
                sb.AppendFormat("<td class=\'center\'>{0}</td>", pick.Round);

                // Looked up for every pick, although its abbreviation is used only when the
                // current and original owners differ.
                Team originalTeam = SessionState.CurrentLeague.GetTeamById(pick.OriginalTeamID);


                // For example, a pick whose original team has Abbreviation 'ABC' and whose current
                // owner is another team shows 'from ABC'.
                sb.AppendFormat("<td class=\'left\'>{0}</td>", pick.CurrentTeamID == pick.OriginalTeamID ? "" : $"from {originalTeam.Abbreviation}");
                sb.Append(Constants.vbCrLf + "</tr>" + Constants.vbCrLf);
            }

            // LOOP THROUGH TEAMS CLOSE

            sb.Append(Constants.vbCrLf + "</table>");
            return sb.ToString();
        }

        /// <summary>
        /// A league team, as opposed to the Pro Bowl teams built with the negative ids -1000 and
        /// -1001.
        /// </summary>
        public bool IsActive()
        {
            // Any id of zero or below counts as inactive, not only the two Pro Bowl ids.
            // RankByStat's DESC branch uses this to keep such teams out of its ranking.
            return TeamID > 0;
        }

        /// <summary>
        /// Returns this team's 1-based place among the league's teams for one per-game stat. 'For'
        /// stats are sorted highest first and 'Against' stats lowest first, so rank 1 is the
        /// highest 'For' value or the lowest 'Against' value. The result is 0 when sortOrder is
        /// neither 'DESC' nor 'ASC', when statGroup matches no case (the list stays empty), when
        /// this team is absent from the sorted list, or when anything inside the try throws.
        /// </summary>
        private int RankByStat(string statGroup, string sortOrder)
        {
            if (sortOrder == "DESC")
            {
                try
                {
                    List<Team> tmpTeams3 = new List<Team>();
                    switch (statGroup)
                    {
                        case "Points For":
                            // Only teams with positive ids are ranked in this branch, so teams
                            // with non-positive ids never take a place.
                            var tmpTeams = SessionState.CurrentLeague.GetTeams().Where(y => y.IsActive()).ToList();
                            // OrderByDescending is a stable sort, so teams tied on the value keep
                            // the order GetTeams returned them in and receive different ranks.
                            tmpTeams3 = tmpTeams.OrderByDescending(team => team.SeasonStats.PointsForPerGame).ToList();
                            break;
                        case "Yards For":
                            var tmpTeams2 = SessionState.CurrentLeague.GetTeams().Where(y => y.IsActive()).ToList();
                            tmpTeams3 = tmpTeams2.OrderByDescending(team => team.SeasonStats.YardsForPerGame).ToList();
                            break;
                        case "Rushing Yards For":
                            var tmpTeams4 = SessionState.CurrentLeague.GetTeams().Where(y => y.IsActive()).ToList();
                            tmpTeams3 = tmpTeams4.OrderByDescending(team => team.SeasonStats.TotalRushingYardsForPerGame).ToList();
                            break;
                        case "Passing Yards For":
                            var tmpTeams5 = SessionState.CurrentLeague.GetTeams().Where(y => y.IsActive()).ToList();
                            tmpTeams3 = tmpTeams5.OrderByDescending(team => team.SeasonStats.TotalPassingYardsForPerGame).ToList();
                            break;
                        case "Points Against":
                            var tmpTeams6 = SessionState.CurrentLeague.GetTeams().Where(y => y.IsActive()).ToList();
                            // 'Against' stats ascend. For example, with 18.0, 21.5 and 24.0 points
                            // allowed per game, the 21.5 team ranks 2.
                            tmpTeams3 = tmpTeams6.OrderBy(team => team.SeasonStats.PointsAgainstPerGame).ToList();
                            break;
                        case "Yards Against":
                            var tmpTeams7 = SessionState.CurrentLeague.GetTeams().Where(y => y.IsActive()).ToList();
                            tmpTeams3 = tmpTeams7.OrderBy(team => team.SeasonStats.YardsAgainstPerGame).ToList();
                            break;
                        case "Rushing Yards Against":
                            var tmpTeams8 = SessionState.CurrentLeague.GetTeams().Where(y => y.IsActive()).ToList();
                            tmpTeams3 = tmpTeams8.OrderBy(team => team.SeasonStats.TotalRushingYardsAgainstPerGame).ToList();
                            break;
                        case "Passing Yards Against":
                            var tmpTeams9 = SessionState.CurrentLeague.GetTeams().Where(y => y.IsActive()).ToList();
                            tmpTeams3 = tmpTeams9.OrderBy(team => team.SeasonStats.TotalPassingYardsAgainstPerGame).ToList();
                            break;
                    }

                    // FindIndex is 0-based and returns -1 when the team is missing, so adding 1
                    // gives either a rank from 1 upward or 0.
                    return tmpTeams3.FindIndex(teamT => teamT.TeamID == this.TeamID) + 1;
                }
                catch
                {
                    // Any exception from the query, the sort or the stat getters becomes rank 0
                    // instead of propagating to the page builder.
                    return 0;
                }
            }
            else if (sortOrder == "ASC")
            {
                try
                {
                    List<Team> tmpTeams3 = new List<Team>();
                    switch (statGroup)
                    {
                        case "Points For":
                            // This branch ranks every team GetTeams returns, with no IsActive
                            // filter, and sorts each stat in the same direction as the DESC
                            // branch.
                            var tmpTeams = SessionState.CurrentLeague.GetTeams();
                            tmpTeams3 = tmpTeams.OrderByDescending(team => team.SeasonStats.PointsForPerGame).ToList();
                            break;
                        case "Yards For":
                            var tmpTeams2 = SessionState.CurrentLeague.GetTeams();
                            tmpTeams3 = tmpTeams2.OrderByDescending(team => team.SeasonStats.YardsForPerGame).ToList();
                            break;
                        case "Rushing Yards For":
                            var tmpTeams4 = SessionState.CurrentLeague.GetTeams();
                            tmpTeams3 = tmpTeams4.OrderByDescending(team => team.SeasonStats.TotalRushingYardsForPerGame).ToList();
                            break;
                        case "Passing Yards For":
                            var tmpTeams5 = SessionState.CurrentLeague.GetTeams();
                            tmpTeams3 = tmpTeams5.OrderByDescending(team => team.SeasonStats.TotalPassingYardsForPerGame).ToList();
                            break;
                        case "Points Against":
                            var tmpTeams6 = SessionState.CurrentLeague.GetTeams();
                            tmpTeams3 = tmpTeams6.OrderBy(team => team.SeasonStats.PointsAgainstPerGame).ToList();
                            break;
                        case "Yards Against":
                            var tmpTeams7 = SessionState.CurrentLeague.GetTeams();
                            tmpTeams3 = tmpTeams7.OrderBy(team => team.SeasonStats.YardsAgainstPerGame).ToList();
                            break;
                        case "Rushing Yards Against":
                            var tmpTeams8 = SessionState.CurrentLeague.GetTeams();
                            tmpTeams3 = tmpTeams8.OrderBy(team => team.SeasonStats.TotalRushingYardsAgainstPerGame).ToList();
                            break;
                        case "Passing Yards Against":
                            var tmpTeams9 = SessionState.CurrentLeague.GetTeams();
                            tmpTeams3 = tmpTeams9.OrderBy(team => team.SeasonStats.TotalPassingYardsAgainstPerGame).ToList();
                            break;
                    }

                    return tmpTeams3.FindIndex(team => team.TeamID == this.TeamID) + 1;
                }
                catch
                {
                    return 0;
                }
            }

            // Reached only when sortOrder is neither 'DESC' nor 'ASC'. The string comparison is
            // case-sensitive, so 'desc' also lands here.
            return 0;
        }

        
        /// <summary>
        /// Builds one table with two header-and-value row pairs, offence first and then defence.
        /// Each cell holds a per-game value followed by the two RankByStat results. When the team
        /// has players, a stat-leaders table for passing, rushing and receiving is appended after a
        /// line break. UsePlayerLink is passed only to the leaders' name rendering.
        /// </summary>
        private string SeasonStatsHTML(bool UsePlayerLink)
        {
            // Create Team Stat Data Header
            var sb = new StringBuilder(Constants.vbCrLf);
            sb.Append("<table width=\"100%\" cellpadding=\'0\' cellspacing=\'0\'>");
            sb.Append("<tr class=\'tblhdr\'>");
            sb.Append("<th class=\'center\'>Points For</th><th class=\'center\'>Yards For</th><th class=\'center\'>Rush Yards For</th><th class=\'center\'>Pass Yards For</th>");
            // Leaves a cell open for the AppendFormat that follows. Each cell reads
            // 'value/rank/rank': for example, 24.36 points per game with ranks 3 and 5 prints
            // '24.4/3/5', since F1 keeps one decimal and 0 prints the whole number.
            sb.Append("</tr><tr class=\'whbg\'><td class=\'center\'>");

            // Team Value: Rank
            sb.AppendFormat("{0:F1}/{1:0}/{2:0}", SeasonStats.PointsForPerGame, RankByStat("Points For", "DESC"), RankByStat("Points For", "ASC"));
            sb.Append("</td><td class=\'center\'>");
            // Each cell calls RankByStat twice, and each call re-queries and re-sorts the teams,
            // so building this table runs sixteen rankings in all.
            sb.AppendFormat("{0:F1}/{1:0}/{2:0}", SeasonStats.YardsForPerGame, RankByStat("Yards For", "DESC"), RankByStat("Yards For", "ASC"));
            sb.Append("</td><td class=\'center\'>");
            sb.AppendFormat("{0:F1}/{1:0}/{2:0}", SeasonStats.TotalRushingYardsForPerGame, RankByStat("Rushing Yards For", "DESC"), RankByStat("Rushing Yards For", "ASC"));
            sb.Append("</td><td class=\'center\'>");
            sb.AppendFormat("{0:F1}/{1:0}/{2:0}", SeasonStats.TotalPassingYardsForPerGame, RankByStat("Passing Yards For", "DESC"), RankByStat("Passing Yards For", "ASC"));
            sb.Append("</td>" + Constants.vbCrLf + "</tr>" + Constants.vbCrLf);

            // The second header row sits inside the same table and switches to the 'Against'
            // stats, whose ranks put the lowest value first.
            sb.Append("<tr class=\'tblhdr\'><th class=\'center\'>Points Against</th><th class=\'center\'>Yards Against</th><th class=\'center\'>Rush Yards Against</th><th class=\'center\'>Pass Yards Against</th></tr><tr class=\'whbg\'><td class=\'center\'>");
            sb.AppendFormat("{0:F1}/{1:0}/{2:0}", SeasonStats.PointsAgainstPerGame, RankByStat("Points Against", "DESC"), RankByStat("Points Against", "ASC"));
            sb.Append("</td><td class=\'center\'>");
            sb.AppendFormat("{0:F1}/{1:0}/{2:0}", SeasonStats.YardsAgainstPerGame, RankByStat("Yards Against", "DESC"), RankByStat("Yards Against", "ASC"));
            sb.Append("</td><td class=\'center\'>");
            sb.AppendFormat("{0:F1}/{1:0}/{2:0}", SeasonStats.TotalRushingYardsAgainstPerGame, RankByStat("Rushing Yards Against", "DESC"), RankByStat("Rushing Yards Against", "ASC"));
            sb.Append("</td><td class=\'center\'>");
            sb.AppendFormat("{0:F1}/{1:0}/{2:0}", SeasonStats.TotalPassingYardsAgainstPerGame, RankByStat("Passing Yards Against", "DESC"), RankByStat("Passing Yards Against", "ASC"));

            // Close Table
            sb.Append("</td>" + Constants.vbCrLf + "</tr>" + Constants.vbCrLf + "</table>");
            sb.Append("<br />");

            // With an empty roster the leaders table is skipped entirely, so GetLeader is called
            // only when the team has at least one player.
            if (Players.Count > 0)
            {
                // Built in its own builder and appended to the stats markup only on this path.
                var sb2 = new StringBuilder();
                sb2.Append(Constants.vbCrLf);
                sb2.Append("<table width=\"100%\" cellpadding=\'0\' cellspacing=\'0\'>");
                sb2.Append("<tr class=\'tblhdr\'>");
                sb2.Append("<th class=\'left\'>Stat Leaders</th>");
                sb2.Append("<th class=\'center\'>Name</th>");
                sb2.Append("<th class=\'center\'>Attempts</th>");
                sb2.Append("<th class=\'center\'>Completions</th>");
                sb2.Append("<th class=\'center\'>Yards</th>");
                sb2.Append("<th class=\'center\'>TD</th>");
                sb2.Append("</tr>");

                // Passing Leader
                sb2.Append("<tr class=\'whbg\'>");
                sb2.Append("<td class=\'left\'>Passing Leader</td>");
                // GetLeader is called again for every cell, five times per row, so each cell's
                // value comes from a separate call.
                sb2.Append($"<td class=\'center\'>{GetLeader("Passing").ShortNameWithLink(UsePlayerLink)}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Passing").SeasonStats.PassingAttempts}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Passing").SeasonStats.PassingCompletions}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Passing").SeasonStats.PassingYards}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Passing").SeasonStats.PassingTouchdowns}</td>");
                sb2.Append(Constants.vbCrLf + "</tr>" + Constants.vbCrLf);

                // Rushing Leader
                sb2.Append("<tr class=\'whbg\'>");
                sb2.Append("<td class=\'left\'>Rushing Leader</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Rushing").ShortNameWithLink(UsePlayerLink)}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Rushing").SeasonStats.RushingAttempts}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Rushing").SeasonStats.RushingYards}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Rushing").SeasonStats.RushingAverage}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Rushing").SeasonStats.RushingTouchdowns}</td>");
                sb2.Append(Constants.vbCrLf + "</tr>" + Constants.vbCrLf);

                // Receiving Leader
                sb2.Append("<tr class=\'whbg\'>");
                sb2.Append("<td class=\'left\'>Receiving Leader</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Receivings").ShortNameWithLink(UsePlayerLink)}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Receivings").SeasonStats.Catches}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Receivings").SeasonStats.ReceivingYards}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Receivings").SeasonStats.ReceivingAverage}</td>");
                sb2.Append($"<td class=\'center\'>{GetLeader("Receivings").SeasonStats.ReceivingTouchdowns}</td>");
                sb2.Append(Constants.vbCrLf + "</tr>" + Constants.vbCrLf);

                // Close Table
                sb2.Append(Constants.vbCrLf + "</table>");
                sb2.Append("<br />");

                // Appends the leaders markup to the stats markup, so the returned string holds
                // both tables in order.
                return sb.Append(sb2).ToString();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Lists each offensive position and then each defensive one, with the team's player count
        /// and Draft.TargetPositionCountPerTeam. Rows are coloured by need rather than alternated:
        /// positions below target get red cells on 'tblbg', the rest plain cells on 'whbg'. For
        /// example, 2 players against a target of 3 gives a red row, while 3 against 3 gives a
        /// plain one.
        /// </summary>
        private string PositionNeedsText()
        {
            string positionNeeds = "<table width=\"100%\" cellpadding=\'0\' cellspacing=\'0\'><tr class=\'tblhdr\'><th class=\'left\'>Pos</th><th class=\'center\'>Players</th><th class=\'center\'>Target</th></tr>";

            // Offensive positions come first, each group in the order GameDataUtilities lists
            // them.
            foreach (Enums.Position position in GameDataUtilities.OffensivePositions.Concat(GameDataUtilities.DefensivePositions))
            {
                // Only a count strictly below target flags the position; a count equal to or above
                // the target counts as filled.
                if (GetPlayersByPosition(position).Count < Draft.TargetPositionCountPerTeam(position))
                {
                    positionNeeds += string.Format("<tr class=\'tblbg\'><td class=\'left red\'>{0}</td><td class=\'center red\'>{1}</td><td class=\'center red\'>{2}</td></tr>", position, GetPlayersByPosition(position).Count, Draft.TargetPositionCountPerTeam(position));
                }
                else
                {
                    positionNeeds += string.Format("<tr class=\'whbg\'><td class=\'left\'>{0}</td><td class=\'center\'>{1}</td><td class=\'center\'>{2}</td></tr>", position, GetPlayersByPosition(position).Count, Draft.TargetPositionCountPerTeam(position));
                }
            }

            positionNeeds += Constants.vbCrLf + "</table>";
            return positionNeeds;
        }

        /// <summary>
        /// Lists injured players with position, injury description and status. It keeps the order
        /// GetPlayersSortedList returns for 'Injury' over AllPlayers, filtered to InjurySeverity
        /// above zero. With no injured players the table has only its header row.
        /// </summary>
        public string TeamInjuriesHTML(bool UsePlayerLink)
        {
            bool alternate = false;

            var sb = new StringBuilder(Constants.vbCrLf);
            sb.Append("<table width=\"100%\" cellpadding=\'0\' cellspacing=\'0\'>");
            sb.Append("<tr class=\'tblhdr\'>");
            sb.Append("<th class=\'left\'>Player</th>");
            sb.Append("<th class=\'center\'>Pos</th>");
            sb.Append("<th class=\'center\'>Injury</th>");
            sb.Append("<th class=\'center\'>Duration</th>");
            sb.Append("</tr>");

            // INSIDE LOOP: SELECT COMMAND ROW VALUES
            foreach (Player player in GetPlayersSortedList("Injury", AllPlayers).Where(x => x.InjurySeverity > 0))
            {
                alternate = !alternate;
                sb.Append(alternate ? "<tr class=\'whbg\'>" : "<tr class=\'tblbg\'>");

                // INSERT PLAYER
                sb.Append("<td class=\'left\'>" + player.ShortNameWithLink(UsePlayerLink) + "</td>");

                // INSERT POSITION
                sb.Append("<td class=\'center\'>" + player.Position + "</td>");

                // INSERT INJURY DETAILS
                sb.Append("<td class=\'center\'>" + player.InjuryDesc + "</td>");

                // INSERT INJURY LENGTH
                sb.Append("<td class=\'center\'>" + player.InjuryStatus + "</td>");
                sb.Append(Constants.vbCrLf + "</tr>" + Constants.vbCrLf);
            }  // INSIDE LOOP CLOSE

            // Close Table
            sb.Append(Constants.vbCrLf + "</table>");

            return sb.ToString();
        }

        /// <summary>
        /// Places the roster table between the league's report text, requested with true and the
        /// given format, and the League.BuildReportHeader output, in that order. Players are sorted
        /// by Position and then by PlayerRating, highest first, so each position group starts with
        /// its top-rated player.
        /// </summary>
        public string TeamRosterHTML(Enums.HtmlFormat htmltype, bool UsePlayerLink)
        {
            var sb2 = new StringBuilder();
            // The report text comes before the table; the BuildReportHeader output is appended
            // after the table closes.
            sb2.Append(SessionState.CurrentLeague.BuildReportText(true, htmltype));
            sb2.Append(Constants.vbCrLf);
            sb2.Append("<table width=\"100%\" cellpadding=\'0\' cellspacing=\'0\'>");
            sb2.Append("<tr class=\'tblhdr\'>");
            sb2.Append("<th class=\'left\'>Player</th>");
            sb2.Append("<th class=\'center\'>Pos</th>");
            sb2.Append("<th class=\'center\'>OVR</th>");
            sb2.Append("<th class=\'center\'>Sess Perf</th>");
            sb2.Append("</tr>");

            bool alternate = false;
            // INSIDE LOOP: SELECT COMMAND ROW VALUES
            foreach (Player loopPlayer in Players.OrderBy(x => x.Position).ThenByDescending(x => x.PlayerRating))
            {
                alternate = !alternate;
                sb2.Append(alternate ? "<tr class=\'whbg\'>" : "<tr class=\'tblbg\'>");

                // Injured players get red cells and have their name wrapped in an 'injuredPlayer'
                // div via ShortNameWithLinkRed. Their row closes with a bare '</tr>', without the
                // line breaks used for healthy rows.
                if (loopPlayer.InjurySeverity > 0)
                {
                    sb2.Append("<td class=\'left red\'>");
                    sb2.Append("<div class=\'playercell injuredPlayer\'>");
                    sb2.Append(loopPlayer.ShortNameWithLinkRed(UsePlayerLink));
                    sb2.Append("</div>");
                    sb2.Append("</td>");
                    sb2.Append("<td class=\'center red\'>" + loopPlayer.Position + "</td>");
                    sb2.Append("<td class=\'center red\'>" + loopPlayer.PlayerRating + "</td>");
                    sb2.Append("<td class=\'center red\'>" + loopPlayer.SeasonPerformance + "</td>");
                    sb2.Append("</tr>");
                }
                else
                {
                    sb2.Append("<td class=\'left\'>" + loopPlayer.ShortNameWithLink(UsePlayerLink) + "</td>");
                    sb2.Append("<td class=\'center\'>" + loopPlayer.Position + "</td>");
                    sb2.Append("<td class=\'center\'>" + loopPlayer.PlayerRating + "</td>");
                    sb2.Append("<td class=\'center\'>" + loopPlayer.SeasonPerformance + "</td>");
                    sb2.Append(Constants.vbCrLf + "</tr>" + Constants.vbCrLf);
                }
            }

            sb2.Append(Constants.vbCrLf + "</table>");
            sb2.Append(League.BuildReportHeader(htmltype));

            return sb2.ToString();
        }

        

        /// <summary>
        /// Renders only Transaction messages from Messages, in list order, under a 'Team Messages'
        /// heading. Messages of other types are skipped without flipping the flag, so the rows that
        /// are shown still alternate.
        /// </summary>
        private string TypeZeroMessagesHTML()
        {
            bool alternate = false;

            var sb = new StringBuilder("<table width=\"100%\" cellpadding=\'0\' cellspacing=\'0\'>");
            sb.Append("<tr class=\'tblhdr\'>");

            sb.Append("<th class=\'left\'>Team Messages</th>");
            sb.Append("</tr>");

            // INSIDE LOOP: SELECT COMMAND ROW VALUES
            foreach (Message message in Messages)
            {
                if (message.Type == Enums.MessageType.Transaction)
                {
                    alternate = !alternate;
                    sb.Append(alternate ? "<tr class=\'whbg\'>" : "<tr class=\'tblbg\'>");

                    // INSERT DESCRIPTION
                    sb.Append("<td class=\'left\'>" + message.Text + "</td>");
                    sb.Append(Constants.vbCrLf + "</tr>" + Constants.vbCrLf);
                }
            }

            sb.Append(Constants.vbCrLf + "</table>");
            return sb.ToString();
        }

        /// <summary>
        /// Uses the same layout as TypeZeroMessagesHTML, but filters Messages to EMail messages
        /// with Where before the loop and uses the heading 'Team Private Messages'.
        /// </summary>
        private string PublicMessagesHTML()
        {
            bool alternate = false;

            // Here a line break follows the table's opening tag, which TypeZeroMessagesHTML does
            // not add.
            var sb = new StringBuilder($"<table width=\"100%\" cellpadding=\'0\' cellspacing=\'0\'>{Constants.vbCrLf}");
            sb.Append("<tr class=\'tblhdr\'>");
            sb.Append("<th class=\'left\'>Team Private Messages</th>");
            sb.Append("</tr>");

            // INSIDE LOOP: SELECT COMMAND ROW VALUES
            
            foreach (Message loopMessage in Messages.Where(x => x.Type == Enums.MessageType.EMail))
            {
                alternate = !alternate;
                sb.Append(alternate ? "<tr class=\'whbg\'>" : "<tr class=\'tblbg\'>");

                // INSERT DESCRIPTION
                sb.Append("<td class=\'left\'>" + loopMessage.Text + "</td>");
                sb.Append(Constants.vbCrLf + "</tr>" + Constants.vbCrLf);
            }

            sb.Append(Constants.vbCrLf + "</table>");
            return sb.ToString();
        }
    }
}
