/*
 * Builds HTML report pages from the current league's data and returns each as a string. There are
 * four player-ratings tables, one per player pool, plus a weekly recap with week links and
 * boxscores and six season leader tables for passing, rushing and receiving, by player and by
 * team. Each method opens with the text from BuildReportText or BuildReportBody, appends header
 * and data rows to one StringBuilder, writes "</table>", and ends with BuildReportHeader's output.
 * Most data is read through SessionState.CurrentLeague, while SortPlayers, GetRetiredPlayers and
 * GetFreeAgents are called on this instance. The isUIPage flag is passed unchanged to the
 * player-link and boxscore helpers.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

using ProtoBuf;



namespace PFS
{
    public sealed partial class League
    {
        /// <summary>
        /// Builds the ratings table for the players returned by GetRetiredPlayers, with one row per
        /// player after SortPlayers orders them. Each row has the name link, the position name and
        /// fourteen numeric ratings.
        /// </summary>
        public string PlayerRatingsPage(Enums.HtmlFormat format, bool isUIPage)
        {
            // Toggled once per row to shade every other row. It starts false, so the first data
            // row is shaded.
            bool flag = false;
            
            StringBuilder s = new StringBuilder();
            // The table rows appended below follow this text directly, so this prefix must come
            // before any "<tr>".
            s.Append(SessionState.CurrentLeague.BuildReportText(true, format));

            // There are sixteen header cells: Name, Pos and fourteen rating codes. Their order
            // must match the order of the AppendFormat calls in the loop, or the values land under
            // the wrong headings.
            s.Append("<tr><th>Name</th>");
            s.Append("<th>Pos</th>");            
            s.Append("<th>OVR</th>");
            s.Append("<th>STR</th>");
            s.Append("<th>AGI</th>");
            s.Append("<th>ARM</th>");
            s.Append("<th>INT</th>");
            s.Append("<th>ACC</th>");
            s.Append("<th>TAK</th>");
            s.Append("<th>SPD</th>");
            s.Append("<th>HND</th>");           
            s.Append("<th>PBL</th>");
            s.Append("<th>RBL</th>");                     
            s.Append("<th>KCK</th>");
            s.Append("<th>KAC</th>");
            s.Append("<th>END</th></tr>");
   
            // "all" is passed as SortPlayers' first argument, along with the player list. The loop
            // writes rows in the order SortPlayers returns them.
            foreach (Player p in this.SortPlayers("all", GetRetiredPlayers()))
            {
                // Flipping first means rows 1, 3, 5… get class 'bg-light' and rows 2, 4, 6… get a
                // plain "<tr>".
                flag = !flag;
                s.Append((flag ? "<tr class='bg-light'>" : "<tr>"));
                s.Append("<td style='font-weight:bold;text-align:left' nowrap>");
                // isUIPage is forwarded so the name cell's link markup matches the target page
                // type.
                s.Append(p.ShortNameWithLink(isUIPage));
                s.Append("</td><td style='font-weight:bold;'>");
                // Casting the stored position number to Enums.Position makes ToString print the
                // enum member's name rather than the number.
                s.Append(((Enums.Position)p.Position).ToString());
                s.Append("</td>");

                // The fourteen cells below follow the header order OVR, STR, AGI, ARM, INT, ACC,
                // TAK, SPD, HND, PBL, RBL, KCK, KAC, END, one AppendFormat each.
                s.AppendFormat("<td>{0}</td>", p.PlayerRating);
                s.AppendFormat("<td>{0}</td>", p.Strength);
                s.AppendFormat("<td>{0}</td>", p.Agility);
                s.AppendFormat("<td>{0}</td>", p.Arm);
                s.AppendFormat("<td>{0}</td>", p.Intelligence);
                s.AppendFormat("<td>{0}</td>", p.Accuracy);
                s.AppendFormat("<td>{0}</td>", p.Tackling);
                s.AppendFormat("<td>{0}</td>", p.Speed);
                s.AppendFormat("<td>{0}</td>", p.Hands);               
                s.AppendFormat("<td>{0}</td>", p.PassBlocking);
                s.AppendFormat("<td>{0}</td>", p.RunBlocking);              
                s.AppendFormat("<td>{0}</td>", p.KickDistance);
                s.AppendFormat("<td>{0}</td>", p.KickAccuracy);
                s.AppendFormat("<td>{0}</td>", p.Endurance);
                s.Append("</tr>");

            }
            // Closes the table that the prefix text opened. BuildReportHeader's output then goes
            // after the table, not before it.
            s.Append("</table>");
            s.Append(BuildReportHeader(format));
            return s.ToString();
        }
        /// <summary>
        /// Same table layout as PlayerRatingsPage, filled from the league's upcoming draft players.
        /// When that list is null, only the header row is written.
        /// </summary>
        public string PlayerRatingsPageDraft(Enums.HtmlFormat format, bool isUIPage)
        {
            bool flag = false;
                        
            StringBuilder s = new StringBuilder();
            s.Append(SessionState.CurrentLeague.BuildReportText(true, format));

            s.Append("<tr><th>Name</th>");
            s.Append("<th>Pos</th>");
            s.Append("<th>OVR</th>");
            s.Append("<th>STR</th>");
            s.Append("<th>AGI</th>");
            s.Append("<th>ARM</th>");
            s.Append("<th>INT</th>");
            s.Append("<th>ACC</th>");
            s.Append("<th>TAK</th>");
            s.Append("<th>SPD</th>");
            s.Append("<th>HND</th>");
            s.Append("<th>PBL</th>");
            s.Append("<th>RBL</th>");
            s.Append("<th>KCK</th>");
            s.Append("<th>KAC</th>");
            s.Append("<th>END</th></tr>");

            // GetUpcomingDraftPlayers is called twice, once for this null check and again for the
            // loop. The check keeps a null list from reaching SortPlayers.
            if (SessionState.CurrentLeague.GetUpcomingDraftPlayers() != null)
            {
                // Rows are shaded the same way as the other ratings pages, starting with a shaded
                // first row.
                foreach (Player p in this.SortPlayers("all", SessionState.CurrentLeague.GetUpcomingDraftPlayers()))
                {
                    flag = !flag;
                    s.Append((flag ? "<tr class='bg-light'>" : "<tr>"));
                    s.Append("<td style='font-weight:bold;text-align:left' nowrap>");
                    s.Append(p.ShortNameWithLink(isUIPage));
                    s.Append("</td><td style='font-weight:bold;'>");
                    s.Append(((Enums.Position)p.Position).ToString());
                    s.Append("</td>");

                    s.AppendFormat("<td>{0}</td>", p.PlayerRating);
                    s.AppendFormat("<td>{0}</td>", p.Strength);
                    s.AppendFormat("<td>{0}</td>", p.Agility);
                    s.AppendFormat("<td>{0}</td>", p.Arm);
                    s.AppendFormat("<td>{0}</td>", p.Intelligence);
                    s.AppendFormat("<td>{0}</td>", p.Accuracy);
                    s.AppendFormat("<td>{0}</td>", p.Tackling);
                    s.AppendFormat("<td>{0}</td>", p.Speed);
                    s.AppendFormat("<td>{0}</td>", p.Hands);
                    s.AppendFormat("<td>{0}</td>", p.PassBlocking);
                    s.AppendFormat("<td>{0}</td>", p.RunBlocking);
                    s.AppendFormat("<td>{0}</td>", p.KickDistance);
                    s.AppendFormat("<td>{0}</td>", p.KickAccuracy);
                    s.AppendFormat("<td>{0}</td>", p.Endurance);
                    s.Append("</tr>");

                }
            }
            s.Append("</table>");
            s.Append(BuildReportHeader(format));
            return s.ToString();
        }

        /// <summary>
        /// Same table layout, filled from DraftPlayers() of the league's current draft. When
        /// GetCurrentDraft returns null, the table has only its header row.
        /// </summary>
        public string PlayerRatingsPageRoster(Enums.HtmlFormat format, bool isUIPage)
        {
            bool flag = false;
            
            StringBuilder s = new StringBuilder();
            s.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            s.Append("<tr><th>Name</th>");
            s.Append("<th>Pos</th>");
            s.Append("<th>OVR</th>");
            s.Append("<th>STR</th>");
            s.Append("<th>AGI</th>");
            s.Append("<th>ARM</th>");
            s.Append("<th>INT</th>");
            s.Append("<th>ACC</th>");
            s.Append("<th>TAK</th>");
            s.Append("<th>SPD</th>");
            s.Append("<th>HND</th>");
            s.Append("<th>PBL</th>");
            s.Append("<th>RBL</th>");
            s.Append("<th>KCK</th>");
            s.Append("<th>KAC</th>");
            s.Append("<th>END</th></tr>");

            // GetCurrentDraft is checked for null before DraftPlayers() is called on it in the
            // loop.
            if (SessionState.CurrentLeague.GetCurrentDraft() != null)
            {
                // GetCurrentDraft is called a second time here. The list comes from DraftPlayers()
                // and is sorted with "all" like the other ratings pages.
                foreach (Player p in this.SortPlayers("all", SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers()))
                {
                    flag = !flag;
                    s.Append((flag ? "<tr class='bg-light'>" : "<tr>"));
                    s.Append("<td style='font-weight:bold;text-align:left' nowrap>");
                    s.Append(p.ShortNameWithLink(isUIPage));
                    s.Append("</td><td style='font-weight:bold;'>");
                    s.Append(((Enums.Position)p.Position).ToString());
                    s.Append("</td>");

                    s.AppendFormat("<td>{0}</td>", p.PlayerRating);
                    s.AppendFormat("<td>{0}</td>", p.Strength);
                    s.AppendFormat("<td>{0}</td>", p.Agility);
                    s.AppendFormat("<td>{0}</td>", p.Arm);
                    s.AppendFormat("<td>{0}</td>", p.Intelligence);
                    s.AppendFormat("<td>{0}</td>", p.Accuracy);
                    s.AppendFormat("<td>{0}</td>", p.Tackling);
                    s.AppendFormat("<td>{0}</td>", p.Speed);
                    s.AppendFormat("<td>{0}</td>", p.Hands);
                    s.AppendFormat("<td>{0}</td>", p.PassBlocking);
                    s.AppendFormat("<td>{0}</td>", p.RunBlocking);
                    s.AppendFormat("<td>{0}</td>", p.KickDistance);
                    s.AppendFormat("<td>{0}</td>", p.KickAccuracy);
                    s.AppendFormat("<td>{0}</td>", p.Endurance);
                    s.Append("</tr>");

                }
            }
            s.Append("</table>");
            s.Append(BuildReportHeader(format));
            return s.ToString();
        }

        /// <summary>
        /// Same table layout, filled from the list GetFreeAgents returns on this instance. There is
        /// no null check, unlike the draft pages.
        /// </summary>
        public string PlayerRatingsPageUnsigned(Enums.HtmlFormat format, bool isUIPage)
        {
            bool flag = false;

            StringBuilder s = new StringBuilder();
            s.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            s.Append("<tr><th>Name</th>");
            s.Append("<th>Pos</th>");
            s.Append("<th>OVR</th>");
            s.Append("<th>STR</th>");
            s.Append("<th>AGI</th>");
            s.Append("<th>ARM</th>");
            s.Append("<th>INT</th>");
            s.Append("<th>ACC</th>");
            s.Append("<th>TAK</th>");
            s.Append("<th>SPD</th>");
            s.Append("<th>HND</th>");
            s.Append("<th>PBL</th>");
            s.Append("<th>RBL</th>");
            s.Append("<th>KCK</th>");
            s.Append("<th>KAC</th>");
            s.Append("<th>END</th></tr>");

            // Free agents are sorted with the same "all" argument and rendered with the same
            // alternating row shading.
            foreach (Player p in this.SortPlayers("all", GetFreeAgents()))
            {
                flag = !flag;
                s.Append((flag ? "<tr class='bg-light'>" : "<tr>"));
                s.Append("<td style='font-weight:bold;text-align:left' nowrap>");
                s.Append(p.ShortNameWithLink(isUIPage));
                s.Append("</td><td style='font-weight:bold;'>");
                s.Append(((Enums.Position)p.Position).ToString());
                s.Append("</td>");

                s.AppendFormat("<td>{0}</td>", p.PlayerRating);
                s.AppendFormat("<td>{0}</td>", p.Strength);
                s.AppendFormat("<td>{0}</td>", p.Agility);
                s.AppendFormat("<td>{0}</td>", p.Arm);
                s.AppendFormat("<td>{0}</td>", p.Intelligence);
                s.AppendFormat("<td>{0}</td>", p.Accuracy);
                s.AppendFormat("<td>{0}</td>", p.Tackling);
                s.AppendFormat("<td>{0}</td>", p.Speed);
                s.AppendFormat("<td>{0}</td>", p.Hands);
                s.AppendFormat("<td>{0}</td>", p.PassBlocking);
                s.AppendFormat("<td>{0}</td>", p.RunBlocking);
                s.AppendFormat("<td>{0}</td>", p.KickDistance);
                s.AppendFormat("<td>{0}</td>", p.KickAccuracy);
                s.AppendFormat("<td>{0}</td>", p.Endurance);
                s.Append("</tr>");

            }
            s.Append("</table>");
            s.Append(BuildReportHeader(format));
            return s.ToString();
        }


        /// <summary>
        /// Builds a recap page in two passes over the same week range. The first pass writes an
        /// index of week titles: regular weeks link to external.HTMLViewWeeklyRecap, while
        /// preseason titles are plain text. The second pass writes a results header per week
        /// followed by that week's game boxscores two per row. Playoff links and playoff results
        /// are added only in post-regular-season league states.
        /// </summary>
        public string WeeklyRecapPage(Enums.HtmlFormat format, bool isUIPage)
        {
            StringBuilder s = new StringBuilder();
            s.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            // One full-width table holds both the week index and all the boxscore sections.
            s.Append("<table cellpadding='3' cellspacing='0' border='0' width='100%'>");

            // Weeks are numbered -4 to -1 for preseason, 0 is unused, and 1 through
            // GetRegularSeasonWeeks() are regular weeks. The nested checks below keep only the
            // first GetPreseasonGames() preseason weeks.
            for (int i = -4; i <= SessionState.CurrentLeague.GetRegularSeasonWeeks(); i++)
            {
                // Week 0 is skipped, so no row is ever written for it.
                if (i != 0)
                {
                    // With 3 preseason games, week -1 is dropped and -4, -3, -2 remain.
                    if (SessionState.CurrentLeague.GetPreseasonGames() != 3 || i != -1)
                    {
                        // With 2 preseason games, weeks -2 and -1 are dropped and -4, -3 remain.
                        // For example, i = -2 fails both "i < -2" and "i >= 0", so that week is
                        // skipped.
                        if (SessionState.CurrentLeague.GetPreseasonGames() != 2 || i < -2 || i >= 0)
                        {
                            // With 1 preseason game, weeks -3 to -1 are dropped and only -4
                            // remains.
                            if (SessionState.CurrentLeague.GetPreseasonGames() != 1 || i < -3 || i >= 0)
                            {
                                // With 0 preseason games, "i < -4" never holds inside the loop, so
                                // all of -4 to -1 are dropped. Any other count, such as 4, passes
                                // all four checks and shows every preseason week.
                                if (SessionState.CurrentLeague.GetPreseasonGames() != 0 || i < -4 || i >= 0)
                                {
                                    // Regular weeks become links whose call passes the week number
                                    // twice, once as a number and once quoted. Week 3, for
                                    // example, yields HTMLViewWeeklyRecap(3, '3') and the label
                                    // "Week 3".
                                    if (i == 1)
                                    {
                                        s.Append(string.Concat("<tr><td class='bg-warning bg-gradient'><A href=\"javascript: external.HTMLViewWeeklyRecap(", i, ", '", i, "')\" style=' color:#000'><b>Week ", i, "</b></A></td></tr>"));
                                    }
                                    else if (i > 0)
                                    {
                                        s.Append(string.Concat("<tr><td class='bg-warning bg-gradient'><A href=\"javascript: external.HTMLViewWeeklyRecap(", i, ", '", i, "')\" style=' color:#000'><b>Week ", i, "</b></A></td></tr>"));

                                    }
                                    else if (i == -4)
                                    {
                                        // Preseason week -4 shows as "Preseason Week 1", -3 as 2,
                                        // -2 as 3 and -1 as 4. These titles carry no link.
                                        s.Append("<tr><td class='bg-warning bg-gradient'><b>Preseason Week 1</b></td></tr>");
                                    }
                                    else if (i == -3)
                                    {
                                        s.Append("<tr><td class='bg-warning bg-gradient'><b>Preseason Week 2</b></td></tr>");
                                    }
                                    else if (i == -2)
                                    {
                                        s.Append("<tr><td class='bg-warning bg-gradient'><b>Preseason Week 3</b></td></tr>");
                                    }
                                    else if (i == -1)
                                    {
                                        s.Append("<tr><td class='bg-warning bg-gradient'><b>Preseason Week 4</b></td></tr>");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Playoff entries appear only in the Playoffs, ProBowl, EndOfYearAwards and
            // EndOfSeason states. In any other state the index ends with the last regular week.
            if (SessionState.CurrentLeague.GetState() == Enums.LeagueState.Playoffs || SessionState.CurrentLeague.GetState() == Enums.LeagueState.ProBowl || SessionState.CurrentLeague.GetState() == Enums.LeagueState.EndOfYearAwards || SessionState.CurrentLeague.GetState() == Enums.LeagueState.EndOfSeason)
            {
                // Playoffs use the fixed numeric argument 30 with the label 'Playoffs', outside
                // the range the week loop produces for a regular season.
                s.Append("<tr><td class='bg-warning bg-gradient'><A href=\"javascript: external.HTMLViewWeeklyRecap(30, 'Playoffs')\" style=' color:#000'><b>Playoffs</b></A></td></tr>");
                // The Super Bowl link uses the fixed argument 31 with the label 'SuperBowl'.
                s.Append("<tr><td class='bg-warning bg-gradient'><A href=\"javascript: external.HTMLViewWeeklyRecap(31, 'SuperBowl')\" style=' color:#000'><b>Super Bowl</b></A></td></tr>");
            }

            // An empty 12-pixel-high row separates the week index from the results sections below.
            s.Append("<tr><td height='12'></td></tr>");

            // Repeats exactly the same week filtering as the index loop, so every week listed
            // above also gets a results section here.
            for (int i = -4; i <= SessionState.CurrentLeague.GetRegularSeasonWeeks(); i++)
            {
                if (i != 0)
                {
                    if (SessionState.CurrentLeague.GetPreseasonGames() != 3 || i != -1)
                    {
                        if (SessionState.CurrentLeague.GetPreseasonGames() != 2 || i < -2 || i >= 0)
                        {
                            if (SessionState.CurrentLeague.GetPreseasonGames() != 1 || i < -3 || i >= 0)
                            {
                                if (SessionState.CurrentLeague.GetPreseasonGames() != 0 || i < -4 || i >= 0)
                                {
                                    // These two flags are declared inside the loop, so each week's
                                    // boxscore grid starts fresh.
                                    bool flag = false;
                                    bool boxscores = false;
                                    // The first schedule's games are filtered to this week and
                                    // ordered by SelectGameId's key. That order fixes which games
                                    // sit side by side.
                                    List<Game> weekGames = SessionState.CurrentLeague.FindFirstSchedule().GetGames().Where(Game => Game.WeekNumber == i).OrderBy(SelectGameId).ToList();

                                    // Each results header gets an id: regular week i uses
                                    // 'playoffs_boxscore_week_i', and preseason weeks -4 to -1 use
                                    // the suffixes preseason0 to preseason3.
                                    if (i > 0)
                                    {
                                        s.Append(string.Concat("<tr><td class='boxscore-header' id='playoffs_boxscore_week_", i, "'><b>Week ", i, " results</b></td></tr>"));

                                    }
                                    else if (i == -4)
                                    {
                                        s.Append("<tr><td class='boxscore-header' id='playoffs_boxscore_week_preseason0'><b>Preseason Week 1 results</b></td></tr>");
                                    }
                                    else if (i == -3)
                                    {
                                        s.Append("<tr><td class='boxscore-header' id='playoffs_boxscore_week_preseason1'><b>Preseason Week 2 results</b></td></tr>");
                                    }
                                    else if (i == -2)
                                    {
                                        s.Append("<tr><td class='boxscore-header' id='playoffs_boxscore_week_preseason2'><b>Preseason Week 3 results</b></td></tr>");
                                    }
                                    else if (i == -1)
                                    {
                                        s.Append("<tr><td class='boxscore-header' id='playoffs_boxscore_week_preseason3'><b>Preseason Week 4 results</b></td></tr>");
                                    }

                                    // Starting with flag true makes the first game of each week
                                    // open a new shaded row.
                                    flag = true;
                                    boxscores = false;

                                    // Games are laid out two per row. A game seen while flag is
                                    // true opens a "<tr class='bg-light'>", and the next game,
                                    // seen with flag false, closes it. So games 1 and 2 share a
                                    // row, 3 and 4 the next, and so on.
                                    foreach (Game game in weekGames)
                                    {
                                        boxscores = true;
                                        if (flag)
                                        {
                                            s.Append("<tr class='bg-light'>");
                                        }
                                        // The boxscore markup comes from the game itself, given
                                        // the same format and isUIPage values.
                                        s.Append("<td>" + game.WeeklyRecapBoxscoreHTML(format, isUIPage) + "</td>");
                                        if (!flag)
                                        {
                                            s.Append("</tr>");
                                        }
                                        flag = !flag;

                                    }
                                    if (flag)
                                    {
                                        if (boxscores)
                                        {
                                            s.Append("</tr>");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            }

            // Uses the same four-state test as the index, so playoff results appear only when the
            // Playoffs and Super Bowl links were written.
            if (SessionState.CurrentLeague.GetState() == Enums.LeagueState.Playoffs || SessionState.CurrentLeague.GetState() == Enums.LeagueState.ProBowl || SessionState.CurrentLeague.GetState() == Enums.LeagueState.EndOfYearAwards || SessionState.CurrentLeague.GetState() == Enums.LeagueState.EndOfSeason)
            {
                // The playoff results header uses id 'playoffs_boxscore_week_31'.
                s.Append("<tr><td class='boxscore-header' id='playoffs_boxscore_week_31'><b>Playoff results</b></td></tr>");

                bool flag = true;
                bool boxscores = false;
                // Playoff games come from GetPlayoffGames on the first schedule rather than from
                // the week filter used above.
                foreach (Game game in SessionState.CurrentLeague.FindFirstSchedule().GetPlayoffGames())
                {
                    // Only games marked Simmed are rendered. Unplayed playoff games are skipped
                    // and do not count toward the two-per-row pairing.
                    if (game.Simmed)
                    {
                        boxscores = true;
                        if (flag)
                        {
                            s.Append("<tr class='bg-light'>");
                        }
                        s.Append("<td>" + game.WeeklyRecapBoxscoreHTML(format, isUIPage) + "</td>");
                        if (!flag)
                        {
                            s.Append("</tr>");
                        }
                        flag = !flag;

                    }

                }
                if (flag)
                {
                    if (boxscores)
                    {
                        s.Append("</tr>");
                    }
                }
            }

            s.Append("</table>");
            s.Append(BuildReportHeader(format));


            return s.ToString();
        }

        /// <summary>
        /// Lists every player from GetTeamAndDraftPlayers with at least one pass attempt, ordered
        /// by the key SelectPlayerSeasonPassingYards returns, largest first.
        /// </summary>
        public string PassingLeadersPlayers(Enums.HtmlFormat format, bool isUIPage)
        {
            StringBuilder s = new StringBuilder();
            // BuildReportBody is given "passing" as its last argument, and the rows below follow
            // its output directly.
            s.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, "passing"));
            s.Append("<tr><td colspan='13' class='bg-info bg-gradient'>");
            s.Append("<tr class='bg-light'>");
            s.Append("<th>Name</th>");
            s.Append("<th>Pos</th>");
            s.Append("<th>Team</th>");
            s.Append("<th>GP</th>");
            s.Append("<th>Comp</th>");
            s.Append("<th>Att</th>");
            s.Append("<th>Yds</th>");
            s.Append("<th>Avg</th>");
            s.Append("<th>Long</th>");
            s.Append("<th>Touch</th>");
            s.Append("<th>Int</th>");
            s.Append("<th>Rtg</th></tr>");

            // OrderByDescending is a stable sort, so players with equal keys keep the order
            // GetTeamAndDraftPlayers returned them in.
            List<Player> playerList = SessionState.CurrentLeague.GetTeamAndDraftPlayers().OrderByDescending(SelectPlayerSeasonPassingYards).ToList();
            foreach (var p in playerList)
            {
                // Players with zero season pass attempts are left out entirely rather than shown
                // with zeros.
                if (p.SeasonStats.PassingAttempts > 0)
                {
                    s.Append("<tr class='bg-light'>");
                    s.Append("<td style='font-weight:bold;text-align:left' nowrap>");
                    s.Append(p.ShortNameWithLink(isUIPage));
                    s.Append("</td><td>");
                    s.Append(((Enums.Position)p.Position).ToString());
                    s.Append("</td><td>");
                    // A SeasonStats.Team of 0 or less prints "FA". Otherwise the team with that id
                    // is looked up and its abbreviation printed in upper case. For example, Team =
                    // 0 gives "FA".
                    s.Append((p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).Abbreviation.ToUpper() : "FA"));
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.Games);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingCompletions);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingAttempts);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingYards);
                    s.Append("</td><td>");
                    // The column headed "Avg" holds PassCompletionPct, not yards per attempt.
                    s.Append(p.SeasonStats.PassCompletionPct);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.LongestPass);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingTouchdowns);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingInterceptions);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingRating);
                    s.Append("</td></tr>");
                }
            }
            s.Append("</table>");
            s.Append(BuildReportHeader(format));
            return s.ToString();
        }
        /// <summary>
        /// Team version of the passing table, over GetTeams() ordered by
        /// SelectTeamSeasonPassingYards' key, largest first, keeping teams with at least one pass
        /// attempt.
        /// </summary>
        public string PassingLeadersTeams(Enums.HtmlFormat format, bool isUIPage)
        {
            StringBuilder s = new StringBuilder();
            s.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, "passing"));
            s.Append("<tr><td colspan='13' class='bg-info bg-gradient'>");
            s.Append("<tr class='bg-light'>");
            s.Append("<th>Team</th>");
            s.Append("<th>GP</th>");
            s.Append("<th>Comp</th>");
            s.Append("<th>Att</th>");
            s.Append("<th>Yds</th>");
            s.Append("<th>Avg</th>");
            s.Append("<th>Long</th>");
            s.Append("<th>Touch</th>");
            s.Append("<th>Int</th>");
            s.Append("<th>Rtg</th></tr>");

            // Every row here, as in the player tables, gets the 'bg-light' class, unlike the
            // alternating ratings pages.
            List<Team> teamsList = SessionState.CurrentLeague.GetTeams().OrderByDescending(SelectTeamSeasonPassingYards).ToList();
            foreach (var p in teamsList)
            {
                if (p.SeasonStats.PassingAttempts > 0)
                {
                    s.Append("<tr class='bg-light'>");
                    s.Append("<td style='font-weight:bold;text-align:left' nowrap>");
                    // The team name is looked up through the id stored in the team's own
                    // SeasonStats.Team. A value of 0 or less prints "FA" instead.
                    s.Append((p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).TeamName : "FA"));
                    s.Append("</td><td>");
                    // Games played is derived as wins plus losses plus ties. A 9–6–1 record, for
                    // example, prints 16.
                    s.Append(p.SeasonStats.Wins + p.SeasonStats.Losses + p.SeasonStats.Ties);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingCompletions);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingAttempts);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingYards);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassCompletionPct);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.LongestPass);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingTouchdowns);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingInterceptions);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.PassingRating);
                    s.Append("</td></tr>");
                }
            }
            s.Append("</table>");
            s.Append(BuildReportHeader(format));

            return s.ToString();
        }
        /// <summary>
        /// Lists players with at least one rushing attempt, ordered by
        /// SelectPlayerSeasonRushingYards' key, largest first. Columns run from GP to Touch with
        /// the team cell worked out as on the passing page.
        /// </summary>
        public string RushingLeadersPlayers(Enums.HtmlFormat format, bool isUIPage)
        {
            StringBuilder s = new StringBuilder();
            s.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, "rushing"));
            s.Append("<tr class='bg-light'>");
            s.Append("<th>Name</th>");
            s.Append("<th>Pos</th>");
            s.Append("<th>Team</th>");
            s.Append("<th>GP</th>");
            s.Append("<th>Att</th>");
            s.Append("<th>Yds</th>");
            s.Append("<th>Avg</th>");
            s.Append("<th>Long</th>");
            s.Append("<th>Touch</th></tr>");

            // The same GetTeamAndDraftPlayers pool is used as for passing and receiving leaders.
            List<Player> playerList = SessionState.CurrentLeague.GetTeamAndDraftPlayers().OrderByDescending(SelectPlayerSeasonRushingYards).ToList();
            foreach (var p in playerList)
            {
                // Only players with RushingAttempts above zero get a row.
                if (p.SeasonStats.RushingAttempts > 0)
                {
                    s.Append("<tr class='bg-light'>");
                    s.Append("<td style='font-weight:bold;text-align:left' nowrap>");
                    s.Append(p.ShortNameWithLink(isUIPage));
                    s.Append("</td><td>");
                    s.Append(((Enums.Position)p.Position).ToString());
                    s.Append("</td><td>");
                    // As on the passing page, a team id of 0 or less prints "FA".
                    s.Append((p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).Abbreviation.ToUpper() : "FA"));
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.Games);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.RushingAttempts);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.RushingYards);
                    s.Append("</td><td>");
                    // The "Avg" column here is RushingAverage, taken as stored in SeasonStats.
                    s.Append(p.SeasonStats.RushingAverage);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.LongestRun);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.RushingTouchdowns);
                    s.Append("</td></tr>");
                }
            }
            s.Append("</table>");
            s.Append(BuildReportHeader(format));

            return s.ToString();
        }
        /// <summary>
        /// Team rushing table over GetTeams(), ordered by SelectTeamSeasonRushingYards' key,
        /// largest first. Teams without rushing attempts are omitted.
        /// </summary>
        public string RushingLeadersTeams(Enums.HtmlFormat format, bool isUIPage)
        {
            StringBuilder s = new StringBuilder();
            s.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, "rushing"));
            s.Append("<tr class='bg-light'>");
            s.Append("<th>Team</th>");
            s.Append("<th>GP</th>");
            s.Append("<th>Att</th>");
            s.Append("<th>Yds</th>");
            s.Append("<th>Avg</th>");
            s.Append("<th>Long</th>");
            s.Append("<th>Touch</th></tr>");

            // Teams come from GetTeams() and are sorted into a new list, so the league's own team
            // order is not changed by this call.
            List<Team> teamsList = SessionState.CurrentLeague.GetTeams().OrderByDescending(SelectTeamSeasonRushingYards).ToList();
            foreach (var p in teamsList)
            {
                if (p.SeasonStats.RushingAttempts > 0)
                {
                    s.Append("<tr class='bg-light'>");
                    s.Append("<td style='font-weight:bold;text-align:left' nowrap>");
                    s.Append((p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).TeamName : "FA"));
                    s.Append("</td><td>");
                    // Games played is wins + losses + ties, as on the team passing table.
                    s.Append(p.SeasonStats.Wins + p.SeasonStats.Losses + p.SeasonStats.Ties);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.RushingAttempts);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.RushingYards);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.RushingAverage);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.LongestRun);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.RushingTouchdowns);
                    s.Append("</td></tr>");
                }
            }
            s.Append("</table>");
            s.Append(BuildReportHeader(format));

            return s.ToString();
        }
        /// <summary>
        /// Lists players with at least one catch, ordered by SelectPlayerSeasonReceivingYards' key,
        /// largest first. BuildReportBody is given "receiving".
        /// </summary>
        public string ReceivingLeadersPlayers(Enums.HtmlFormat format, bool isUIPage)
        {
            StringBuilder s = new StringBuilder();
            s.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, "receiving"));
            s.Append("<tr class='bg-light'>");
            s.Append("<th>Name</th>");
            s.Append("<th>Pos</th>");
            s.Append("<th>Team</th>");
            s.Append("<th>GP</th>");
            s.Append("<th>Catch</th>");
            s.Append("<th>Yds</th>");
            s.Append("<th>Avg</th>");
            s.Append("<th>Long</th>");
            s.Append("<th>Touch</th></tr>");

            // The player pool and team-cell lookup match the passing and rushing player pages.
            List<Player> playerList = SessionState.CurrentLeague.GetTeamAndDraftPlayers().OrderByDescending(SelectPlayerSeasonReceivingYards).ToList();
            foreach (var p in playerList)
            {
                // The filter is on Catches rather than targets or yards. A player with receiving
                // yards but zero catches would not be listed.
                if (p.SeasonStats.Catches > 0)
                {
                    s.Append("<tr class='bg-light'>");
                    s.Append("<td style='font-weight:bold;text-align:left' nowrap>");
                    s.Append(p.ShortNameWithLink(isUIPage));
                    s.Append("</td><td>");
                    s.Append(((Enums.Position)p.Position).ToString());
                    s.Append("</td><td>");
                    s.Append((p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).Abbreviation.ToUpper() : "FA"));
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.Games);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.Catches);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.ReceivingYards);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.ReceivingAverage);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.LongestCatch);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.ReceivingTouchdowns);
                    s.Append("</td></tr>");
                }
            }
            s.Append("</table>");
            s.Append(BuildReportHeader(format));
            return s.ToString();
        }
        /// <summary>
        /// Team receiving table over GetTeams(), ordered by SelectTeamSeasonReceivingYards' key,
        /// largest first, keeping teams with at least one catch.
        /// </summary>
        public string ReceivingLeadersTeams(Enums.HtmlFormat format, bool isUIPage)
        {
            StringBuilder s = new StringBuilder();
            s.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, "receiving"));
            s.Append("<tr class='bg-light'>");
            s.Append("<th>Team</th>");
            s.Append("<th>GP</th>");
            s.Append("<th>Catch</th>");
            s.Append("<th>Yds</th>");
            s.Append("<th>Avg</th>");
            s.Append("<th>Long</th>");
            s.Append("<th>Touch</th></tr>");

            // Sorting uses the team-level selector, so the order follows team season totals, not
            // any single player's.
            List<Team> teamsList = SessionState.CurrentLeague.GetTeams().OrderByDescending(SelectTeamSeasonReceivingYards).ToList();
            foreach (var p in teamsList)
            {
                if (p.SeasonStats.Catches > 0)
                {
                    s.Append("<tr class='bg-light'>");
                    s.Append("<td style='font-weight:bold;text-align:left' nowrap>");
                    s.Append((p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).TeamName : "FA"));
                    s.Append("</td><td>");
                    // Games played again comes from wins + losses + ties rather than a stored
                    // games count.
                    s.Append(p.SeasonStats.Wins + p.SeasonStats.Losses + p.SeasonStats.Ties);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.Catches);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.ReceivingYards);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.ReceivingAverage);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.LongestCatch);
                    s.Append("</td><td>");
                    s.Append(p.SeasonStats.ReceivingTouchdowns);
                    s.Append("</td></tr>");
                }
            }
            // As in every page here, the table is closed before BuildReportHeader's output is
            // appended.
            s.Append("</table>");
            s.Append(BuildReportHeader(format));

            return s.ToString();
        }
    }
}
