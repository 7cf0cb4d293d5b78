/*
 * Builds ten season-statistics tables: a player version and a team version for each of defense,
 * kicking, punting, blocking and returns. BuildReport is a separate entry point that hands off to
 * the standings report. Every builder appends in the same fixed sequence: the body from
 * BuildReportBody on SessionState.CurrentLeague, a run of table strings, then one row per player
 * or team whose qualifying stats sum above zero, in descending order of that sum. After the rows
 * come a closing string and this instance's BuildReportHeader output. All literal text comes from
 * StringTable by numeric id, and in every builder the count of header strings equals the count of
 * values each row appends.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ProtoBuf;

namespace PFS
{
    public sealed partial class League
    {

        /// <summary>
        /// Returns the defensive player table as one string. format goes to BuildReportBody and
        /// BuildReportHeader, and withLinks goes only to ShortNameWithLink for the name cell. The
        /// builder only ever appends, so the order of the steps below is the order of the output.
        /// </summary>
        public string BuildDefensivePlayersReport(Enums.HtmlFormat format, bool withLinks) // Info on DEFENSE / PLAYER STATS
        {
            StringBuilder sb = new StringBuilder();

            // The body is built by the session's current league, not by this instance. The same
            // four arguments are passed in every builder here; only the string appended right
            // after differs by category.
            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, StringTable.GetString(805441803)));
            // This id is shared with BuildDefensiveTeamsReport; each category pair uses its own id
            // at this point.
            sb.Append(StringTable.GetString(805442375));

            // 805441790 and then 805527670 open the header section in every builder, and 805527670
            // is also the first string of every data row below.
            sb.Append(StringTable.GetString(805441790));
            sb.Append(StringTable.GetString(805527670));

            // Thirteen strings follow, through 805442247, matching the thirteen values each row
            // appends: name, position, team, games, then nine stat cells. The first two, 805441735
            // and 805441579, appear only in player reports, in step with the name and position
            // values that team rows leave out.
            sb.Append(StringTable.GetString(805441735));
            sb.Append(StringTable.GetString(805441579));
            sb.Append(StringTable.GetString(805441564));
            sb.Append(StringTable.GetString(805441536));
            sb.Append(StringTable.GetString(805440339));

            sb.Append(StringTable.GetString(805442212));
            sb.Append(StringTable.GetString(805442185));

            sb.Append(StringTable.GetString(805442300));
            sb.Append(StringTable.GetString(805440381));
            sb.Append(StringTable.GetString(805442273));
            sb.Append(StringTable.GetString(805442259));
            sb.Append(StringTable.GetString(805442450));

            sb.Append(StringTable.GetString(805442247));

            // 805442538 ends the header run in every builder and is appended once, before any row.
            sb.Append(StringTable.GetString(805442538));

            // The ordering key is the sum of ten defensive counters. OrderByDescending is a stable
            // sort, so players with equal sums keep the order GetTeamAndDraftPlayers gave them.
            // Example: 50 tackles plus 3 sacks gives 53, and 2 interceptions plus 10 passes
            // defensed gives 12, so the first player is listed above the second. TacklesForLoss
            // and DefensiveTouchdowns are shown in the row but are not part of the key.
            foreach (Player p in SessionState.CurrentLeague.GetTeamAndDraftPlayers().OrderByDescending(m => m.SeasonStats.Tackles + m.SeasonStats.Sacks + m.SeasonStats.Safeties + m.SeasonStats.Interceptions + m.SeasonStats.PassesDefensed + m.SeasonStats.ForcedFumbles + m.SeasonStats.RecoveredFumbles + m.SeasonStats.BlockedFG + m.SeasonStats.BlockedPAT + m.SeasonStats.BlockedPunt))
            {
                // The same ten-counter sum is recomputed as the filter, so a player whose counters
                // total zero gets no row. If every player totals zero, the output holds the header
                // strings and the closing string but no rows.
                if (p.SeasonStats.Tackles + p.SeasonStats.Sacks + p.SeasonStats.Safeties + p.SeasonStats.Interceptions + p.SeasonStats.PassesDefensed + p.SeasonStats.ForcedFumbles + p.SeasonStats.RecoveredFumbles + p.SeasonStats.BlockedFG + p.SeasonStats.BlockedPAT + p.SeasonStats.BlockedPunt > 0)
                {
                    // Each row starts with 805527670 and 805543347, puts 805543517 between
                    // consecutive values and ends with 805545977 after the last one. A new column
                    // needs both a value and a separator here, plus a matching string in the
                    // header run above.
                    sb.Append(StringTable.GetString(805527670));
                    sb.Append(StringTable.GetString(805543347));
                    sb.Append(p.ShortNameWithLink(withLinks));
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.Position.ToString());
                    sb.Append(StringTable.GetString(805543517));
                    // A positive SeasonStats.Team is looked up and shown as that team's
                    // upper-cased abbreviation. Zero or a negative id shows the fixed string
                    // 805543150 instead.
                    sb.Append(p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).Abbreviation.ToUpper() : StringTable.GetString(805543150));
                    sb.Append(StringTable.GetString(805543517));
                    // Games is read directly from the player's season stats; the team reports
                    // instead sum wins, losses and ties for this column.
                    sb.Append(p.SeasonStats.Games);
                    sb.Append(StringTable.GetString(805543517));
                    
                    sb.Append(p.SeasonStats.Tackles);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.TacklesForLoss);
                    sb.Append(StringTable.GetString(805543517));
                    // The int on the left meets a string first, so C# concatenates rather than
                    // adds. Example: 2 forced fumbles and 1 recovery give "2", then the 805520890
                    // string, then "1", all in one cell. Placing the two counters next to each
                    // other would add them numerically.
                    sb.Append(p.SeasonStats.ForcedFumbles + StringTable.GetString(805520890) + p.SeasonStats.RecoveredFumbles);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Sacks);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Interceptions);
                    sb.Append(StringTable.GetString(805543517));
                    
                    sb.Append(p.SeasonStats.PassesDefensed);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Safeties);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.DefensiveTouchdowns);
                    sb.Append(StringTable.GetString(805543517));
                    // Three counters share one cell, in the order punt, PAT, field goal, joined by
                    // 805520890. Left-to-right evaluation turns the first int into a string before
                    // the others join, so 1, 0 and 2 print as "1", separator, "0", separator, "2".
                    sb.Append(p.SeasonStats.BlockedPunt + StringTable.GetString(805520890) + p.SeasonStats.BlockedPAT + StringTable.GetString(805520890) + p.SeasonStats.BlockedFG);
                    sb.Append(StringTable.GetString(805545977));
                }
            }

            // 805442519 is appended once after the last row, whether or not any row was written.
            // This instance's BuildReportHeader output then goes at the very end of the returned
            // string.
            sb.Append(StringTable.GetString(805442519));
            sb.Append(BuildReportHeader(format));

            return sb.ToString();
        }

        /// <summary>
        /// Team counterpart of the defensive player table, with the same key, filter and stat
        /// cells. Rows come from GetTeams and start with a team name and a games total, in place of
        /// name, position, abbreviation and games.
        /// </summary>
        public string BuildDefensiveTeamsReport(Enums.HtmlFormat format, bool withLinks) // Info on DEFENSE / TEAM STATS
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, StringTable.GetString(805441803)));
            sb.Append(StringTable.GetString(805442375));

            sb.Append(StringTable.GetString(805441790));
            sb.Append(StringTable.GetString(805527670));
                        
            // Eleven strings follow, the player header list without 805441735 and 805441579,
            // matching the eleven values per team row.
            sb.Append(StringTable.GetString(805441564));
            sb.Append(StringTable.GetString(805441536));
            sb.Append(StringTable.GetString(805440339));

            sb.Append(StringTable.GetString(805442212));
            sb.Append(StringTable.GetString(805442185));

            sb.Append(StringTable.GetString(805442300));
            sb.Append(StringTable.GetString(805440381));
            sb.Append(StringTable.GetString(805442273));
            sb.Append(StringTable.GetString(805442259));
            sb.Append(StringTable.GetString(805442450));

            sb.Append(StringTable.GetString(805442247));

            sb.Append(StringTable.GetString(805442538));

            // Stable descending order on the same ten-counter sum as the player report; teams with
            // equal sums keep their GetTeams order.
            foreach (Team p in SessionState.CurrentLeague.GetTeams().OrderByDescending(m => m.SeasonStats.Tackles + m.SeasonStats.Sacks + m.SeasonStats.Safeties + m.SeasonStats.Interceptions + m.SeasonStats.PassesDefensed + m.SeasonStats.ForcedFumbles + m.SeasonStats.RecoveredFumbles + m.SeasonStats.BlockedFG + m.SeasonStats.BlockedPAT + m.SeasonStats.BlockedPunt))
            {
                if (p.SeasonStats.Tackles + p.SeasonStats.Sacks + p.SeasonStats.Safeties + p.SeasonStats.Interceptions + p.SeasonStats.PassesDefensed + p.SeasonStats.ForcedFumbles + p.SeasonStats.RecoveredFumbles + p.SeasonStats.BlockedFG + p.SeasonStats.BlockedPAT + p.SeasonStats.BlockedPunt > 0)
                {
                    sb.Append(StringTable.GetString(805527670));
                    sb.Append(StringTable.GetString(805543347));
                    // The name comes from looking up the id stored in the team's own
                    // SeasonStats.Team and is shown as TeamName, not as an upper-cased
                    // abbreviation. A non-positive id shows 805543150.
                    sb.Append(p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).TeamName : StringTable.GetString(805543150));
                    sb.Append(StringTable.GetString(805543517));
                    // Games played is derived as wins plus losses plus ties; for example, 9, 7 and
                    // 1 give 17. All three are numbers, so this is addition, unlike the joined
                    // cells below.
                    sb.Append(p.SeasonStats.Wins + p.SeasonStats.Losses + p.SeasonStats.Ties);
                    sb.Append(StringTable.GetString(805543517));

                    sb.Append(p.SeasonStats.Tackles);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.TacklesForLoss);
                    sb.Append(StringTable.GetString(805543517));
                    // Same joined cell as in the player table: forced fumbles, the 805520890
                    // string, then recovered fumbles.
                    sb.Append(p.SeasonStats.ForcedFumbles + StringTable.GetString(805520890) + p.SeasonStats.RecoveredFumbles);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Sacks);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Interceptions);
                    sb.Append(StringTable.GetString(805543517));

                    sb.Append(p.SeasonStats.PassesDefensed);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Safeties);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.DefensiveTouchdowns);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.BlockedPunt + StringTable.GetString(805520890) + p.SeasonStats.BlockedPAT + StringTable.GetString(805520890) + p.SeasonStats.BlockedFG);
                    sb.Append(StringTable.GetString(805545977));
                }
            }

            sb.Append(StringTable.GetString(805442519));
            sb.Append(BuildReportHeader(format));

            return sb.ToString();
        }

        /// <summary>
        /// Kicking table for players with any field-goal or extra-point attempts, ordered by total
        /// attempts. Each row shows extra points, field goals, both percentages, made-and-attempted
        /// pairs per distance bucket and the longest field goal.
        /// </summary>
        public string BuildKickingPlayersReport(Enums.HtmlFormat format, bool withLinks) //Info on KICKING / PLAYER STATS
        {
            StringBuilder sb = new StringBuilder();
            
            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, StringTable.GetString(805441803)));
            // 805442080 follows the body in both kicking reports.
            sb.Append(StringTable.GetString(805442080));
            
            sb.Append(StringTable.GetString(805441790));
            sb.Append(StringTable.GetString(805527670));

            // Sixteen strings follow, through 805444916, matching the sixteen values per kicking
            // row.
            sb.Append(StringTable.GetString(805441735));
            sb.Append(StringTable.GetString(805441579));
            sb.Append(StringTable.GetString(805441564));
            sb.Append(StringTable.GetString(805441536));

            sb.Append(StringTable.GetString(805442063));
            sb.Append(StringTable.GetString(805442160));

            sb.Append(StringTable.GetString(805442149));
            sb.Append(StringTable.GetString(805442134));
            sb.Append(StringTable.GetString(805445051));
            sb.Append(StringTable.GetString(805445036));

            sb.Append(StringTable.GetString(805445009));
            sb.Append(StringTable.GetString(805444994));
            sb.Append(StringTable.GetString(805445097));
            sb.Append(StringTable.GetString(805445084));

            sb.Append(StringTable.GetString(805445059));
            sb.Append(StringTable.GetString(805444916));

            sb.Append(StringTable.GetString(805442538));

            // The key is FGAttempted plus XPAttempted; made kicks do not count. For example, 20
            // field-goal and 30 extra-point attempts (50) rank above 25 and 20 (45). The stable
            // ordering keeps equal totals in source order.
            foreach (Player p in SessionState.CurrentLeague.GetTeamAndDraftPlayers().OrderByDescending(m => m.SeasonStats.FGAttempted + m.SeasonStats.XPAttempted))
            {
                // Players with no attempts of either kind are skipped, even if other kicking
                // fields hold non-zero values.
                if (p.SeasonStats.FGAttempted + p.SeasonStats.XPAttempted > 0)
                {
                    sb.Append(StringTable.GetString(805527670));
                    sb.Append(StringTable.GetString(805543347));
                    sb.Append(p.ShortNameWithLink(withLinks));
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.Position.ToString());
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).Abbreviation.ToUpper() : StringTable.GetString(805543150));
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Games);
                    sb.Append(StringTable.GetString(805543517));

                    sb.Append(p.SeasonStats.XPMade);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.XPAttempted);
                    sb.Append(StringTable.GetString(805543517));
                    // XPPct and FGPct go through whichever StringBuilder.Append overload matches
                    // their type, so the text is that type's default conversion. Nothing here
                    // rounds the value or adds a symbol.
                    sb.Append(p.SeasonStats.XPPct);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGMade);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGAttempted);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGPct);
                    sb.Append(StringTable.GetString(805543517));
                    
                    // Each distance cell is the made count, then 805520890, then the attempted
                    // count for the bucket named in the suffix; 3 made of 4 gives "3", separator,
                    // "4". The five buckets run from FGM_u20/FGA_u20 to FGM_50/FGA_50 in that
                    // column order.
                    sb.Append(p.SeasonStats.FGM_u20 + StringTable.GetString(805520890) + p.SeasonStats.FGA_u20);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGM_2029 + StringTable.GetString(805520890) + p.SeasonStats.FGA_2029);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGM_3039 + StringTable.GetString(805520890) + p.SeasonStats.FGA_3039);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGM_4049 + StringTable.GetString(805520890) + p.SeasonStats.FGA_4049);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGM_50 + StringTable.GetString(805520890) + p.SeasonStats.FGA_50);
                    sb.Append(StringTable.GetString(805543517));
                    // LongestFG is the last value and is followed directly by 805545977.
                    sb.Append(p.SeasonStats.LongestFG);
                    sb.Append(StringTable.GetString(805545977));
                }
            }

            sb.Append(StringTable.GetString(805442519));
            sb.Append(BuildReportHeader(format));

            return sb.ToString();
        }

        /// <summary>
        /// Team version of the kicking table, with team name and the wins-plus-losses-plus-ties
        /// total in place of the four player identity values.
        /// </summary>
        public string BuildKickingTeamsReport(Enums.HtmlFormat format, bool withLinks) //Info on KICKING / TEAM STATS
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, StringTable.GetString(805441803)));
            sb.Append(StringTable.GetString(805442080));

            sb.Append(StringTable.GetString(805441790));
            sb.Append(StringTable.GetString(805527670));

            // Fourteen strings follow, the player kicking header list without 805441735 and
            // 805441579.
            sb.Append(StringTable.GetString(805441564));
            sb.Append(StringTable.GetString(805441536));

            sb.Append(StringTable.GetString(805442063));
            sb.Append(StringTable.GetString(805442160));

            sb.Append(StringTable.GetString(805442149));
            sb.Append(StringTable.GetString(805442134));
            sb.Append(StringTable.GetString(805445051));
            sb.Append(StringTable.GetString(805445036));

            sb.Append(StringTable.GetString(805445009));
            sb.Append(StringTable.GetString(805444994));
            sb.Append(StringTable.GetString(805445097));
            sb.Append(StringTable.GetString(805445084));

            sb.Append(StringTable.GetString(805445059));
            sb.Append(StringTable.GetString(805444916));

            sb.Append(StringTable.GetString(805442538));

            // Same attempts key and stable descending order as the player kicking report, applied
            // to GetTeams.
            foreach (Team p in SessionState.CurrentLeague.GetTeams().OrderByDescending(m => m.SeasonStats.FGAttempted + m.SeasonStats.XPAttempted))
            {
                if (p.SeasonStats.FGAttempted + p.SeasonStats.XPAttempted > 0)
                {
                    sb.Append(StringTable.GetString(805527670));
                    sb.Append(StringTable.GetString(805543347));
                    // Team name is looked up by the id in the team's SeasonStats.Team; 805543150
                    // is shown when that id is not positive.
                    sb.Append(p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).TeamName : StringTable.GetString(805543150));
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Wins + p.SeasonStats.Losses + p.SeasonStats.Ties);
                    sb.Append(StringTable.GetString(805543517));

                    sb.Append(p.SeasonStats.XPMade);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.XPAttempted);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.XPPct);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGMade);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGAttempted);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGPct);
                    sb.Append(StringTable.GetString(805543517));

                    // The distance buckets are joined made-then-attempted, left to right, exactly
                    // as in the player table.
                    sb.Append(p.SeasonStats.FGM_u20 + StringTable.GetString(805520890) + p.SeasonStats.FGA_u20);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGM_2029 + StringTable.GetString(805520890) + p.SeasonStats.FGA_2029);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGM_3039 + StringTable.GetString(805520890) + p.SeasonStats.FGA_3039);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGM_4049 + StringTable.GetString(805520890) + p.SeasonStats.FGA_4049);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.FGM_50 + StringTable.GetString(805520890) + p.SeasonStats.FGA_50);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.LongestFG);
                    sb.Append(StringTable.GetString(805545977));
                }
            }

            sb.Append(StringTable.GetString(805442519));
            sb.Append(BuildReportHeader(format));

            return sb.ToString();
        }

        /// <summary>
        /// Punting table for players with at least one punt, ordered by punt count. Each row shows
        /// punts, yards, average, punts inside 20 and longest punt.
        /// </summary>
        public string BuildPuntingPlayersReport(Enums.HtmlFormat format, bool withLinks) // Info on PUNTING / PLAYER STATS
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, StringTable.GetString(805441803)));
            // 805444889 follows the body in both punting reports.
            sb.Append(StringTable.GetString(805444889));

            sb.Append(StringTable.GetString(805441790));
            sb.Append(StringTable.GetString(805527670));

            // Nine strings follow, matching the nine values per punting row.
            sb.Append(StringTable.GetString(805441735));
            sb.Append(StringTable.GetString(805441579));
            sb.Append(StringTable.GetString(805441564));
            sb.Append(StringTable.GetString(805441536));
            sb.Append(StringTable.GetString(805444868));
            sb.Append(StringTable.GetString(805444971));
            sb.Append(StringTable.GetString(805442307));

            sb.Append(StringTable.GetString(805444956));
            sb.Append(StringTable.GetString(805444935));

            sb.Append(StringTable.GetString(805442538));

            // Only Punts drives the order, so two punters with 40 punts each stay in source order
            // whatever their yards or average.
            foreach (Player p in SessionState.CurrentLeague.GetTeamAndDraftPlayers().OrderByDescending(m => m.SeasonStats.Punts))
            {
                // A player with zero punts is left out; non-zero PuntYards or LongestPunt alone
                // never produces a row.
                if (p.SeasonStats.Punts > 0)
                {
                    sb.Append(StringTable.GetString(805527670));
                    sb.Append(StringTable.GetString(805543347));
                    sb.Append(p.ShortNameWithLink(withLinks));
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.Position.ToString());
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).Abbreviation.ToUpper() : StringTable.GetString(805543150));
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Games);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Punts);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntYards);
                    sb.Append(StringTable.GetString(805543517));
                    // PuntAverage is read from the stats object, not derived here from PuntYards
                    // and Punts, so the cell shows whatever value that object holds.
                    sb.Append(p.SeasonStats.PuntAverage);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntsInside20);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.LongestPunt);
                    sb.Append(StringTable.GetString(805545977));
                }
            }
            
            sb.Append(StringTable.GetString(805442519));
            sb.Append(BuildReportHeader(format));

            return sb.ToString();
        }

        /// <summary>
        /// Team punting table, with the same filter and order on Punts, applied to GetTeams. Rows
        /// start with the team name and the games total.
        /// </summary>
        public string BuildPuntingTeamsReport(Enums.HtmlFormat format, bool withLinks) // Info on PUNTING / TEAM STATS
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, StringTable.GetString(805441803)));
            sb.Append(StringTable.GetString(805444889));

            sb.Append(StringTable.GetString(805441790));
            sb.Append(StringTable.GetString(805527670));

            // Seven strings follow, the punting player header list without 805441735 and
            // 805441579.
            sb.Append(StringTable.GetString(805441564));
            sb.Append(StringTable.GetString(805441536));
            sb.Append(StringTable.GetString(805444868));
            sb.Append(StringTable.GetString(805444971));
            sb.Append(StringTable.GetString(805442307));

            sb.Append(StringTable.GetString(805444956));
            sb.Append(StringTable.GetString(805444935));

            sb.Append(StringTable.GetString(805442538));

            foreach (Team p in SessionState.CurrentLeague.GetTeams().OrderByDescending(m => m.SeasonStats.Punts))
            {
                if (p.SeasonStats.Punts > 0)
                {
                    sb.Append(StringTable.GetString(805527670));
                    sb.Append(StringTable.GetString(805543347));
                    sb.Append(p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).TeamName : StringTable.GetString(805543150));
                    sb.Append(StringTable.GetString(805543517));
                    // The games total is wins plus losses plus ties, as in the other team reports.
                    sb.Append(p.SeasonStats.Wins + p.SeasonStats.Losses + p.SeasonStats.Ties);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Punts);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntYards);
                    sb.Append(StringTable.GetString(805543517));
                    // The average is the stored value, not recomputed from this row's yards and
                    // punts.
                    sb.Append(p.SeasonStats.PuntAverage);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntsInside20);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.LongestPunt);
                    sb.Append(StringTable.GetString(805545977));
                }
            }

            sb.Append(StringTable.GetString(805442519));
            sb.Append(BuildReportHeader(format));

            return sb.ToString();
        }

        /// <summary>
        /// Blocking table for players, ordered by Pancakes plus SacksAllowed, with only the player
        /// identity values and those two counters per row.
        /// </summary>
        public string BuildBlockingPlayersReport(Enums.HtmlFormat format, bool withLinks) // Info on BLOCKING / PLAYER STATS
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, StringTable.GetString(805441803)));
            // 805444779 follows the body in both blocking reports.
            sb.Append(StringTable.GetString(805444779));

            sb.Append(StringTable.GetString(805441790));
            sb.Append(StringTable.GetString(805527670));

            // Six strings follow, matching the six values per blocking row.
            sb.Append(StringTable.GetString(805441735));
            sb.Append(StringTable.GetString(805441579));
            sb.Append(StringTable.GetString(805441564));
            sb.Append(StringTable.GetString(805441536));
            sb.Append(StringTable.GetString(805444751));
            sb.Append(StringTable.GetString(805444855));

            sb.Append(StringTable.GetString(805442538));

            // The key adds Pancakes and SacksAllowed together. For example, a player with 0
            // pancakes and 5 sacks allowed (5) ranks above one with 3 pancakes and 0 sacks allowed
            // (3).
            foreach (Player p in SessionState.CurrentLeague.GetTeamAndDraftPlayers().OrderByDescending(m => m.SeasonStats.Pancakes + m.SeasonStats.SacksAllowed))
            {
                // With non-negative counters, a player appears whenever either counter is
                // non-zero.
                if (p.SeasonStats.Pancakes + p.SeasonStats.SacksAllowed > 0)
                {
                    sb.Append(StringTable.GetString(805527670));
                    sb.Append(StringTable.GetString(805543347));
                    sb.Append(p.ShortNameWithLink(withLinks));
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.Position.ToString());
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).Abbreviation.ToUpper() : StringTable.GetString(805543150));
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Games);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Pancakes);
                    sb.Append(StringTable.GetString(805543517));
                    // The last value and 805545977 are joined into one string before appending,
                    // which writes the same text as two separate appends. SacksAllowed comes
                    // first, so the int becomes text rather than being added.
                    sb.Append(p.SeasonStats.SacksAllowed + StringTable.GetString(805545977));
                }
            }

            sb.Append(StringTable.GetString(805442519));
            sb.Append(BuildReportHeader(format));

            return sb.ToString();
        }
        /// <summary>
        /// Team blocking table, with the same key and filter applied to GetTeams and the team name
        /// and games total in front.
        /// </summary>
        public string BuildBlockingTeamsReport(Enums.HtmlFormat format, bool withLinks) // Info on BLOCKING / TEAM STATS
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, StringTable.GetString(805441803)));
            sb.Append(StringTable.GetString(805444779));

            sb.Append(StringTable.GetString(805441790));
            sb.Append(StringTable.GetString(805527670));

            // Four strings follow, matching the four values per team blocking row.
            sb.Append(StringTable.GetString(805441564));
            sb.Append(StringTable.GetString(805441536));
            sb.Append(StringTable.GetString(805444751));
            sb.Append(StringTable.GetString(805444855));

            sb.Append(StringTable.GetString(805442538));

            foreach (Team p in SessionState.CurrentLeague.GetTeams().OrderByDescending(m => m.SeasonStats.Pancakes + m.SeasonStats.SacksAllowed))
            {
                if (p.SeasonStats.Pancakes + p.SeasonStats.SacksAllowed > 0)
                {
                    sb.Append(StringTable.GetString(805527670));
                    sb.Append(StringTable.GetString(805543347));
                    sb.Append(p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).TeamName : StringTable.GetString(805543150));
                    sb.Append(StringTable.GetString(805543517));
                    // Wins plus losses plus ties; for example, 10, 6 and 0 give 16.
                    sb.Append(p.SeasonStats.Wins + p.SeasonStats.Losses + p.SeasonStats.Ties);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Pancakes);
                    sb.Append(StringTable.GetString(805543517));
                    // The last value is joined with the row-ending string, as in the player table.
                    sb.Append(p.SeasonStats.SacksAllowed + StringTable.GetString(805545977));
                }
            }

            sb.Append(StringTable.GetString(805442519));
            sb.Append(BuildReportHeader(format));

            return sb.ToString();
        }

        /// <summary>
        /// Return table for players with any kickoff or punt returns, ordered by their total return
        /// count.
        /// </summary>
        public string BuildReturnPlayersReport(Enums.HtmlFormat format, bool withLinks) // Info on KICK/PUNT RETURN / PLAYER STATS
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, StringTable.GetString(805441803)));
            // 805444818 follows the body in both return reports.
            sb.Append(StringTable.GetString(805444818));

            sb.Append(StringTable.GetString(805441790));
            sb.Append(StringTable.GetString(805527670));

            // Fourteen strings follow, matching the four identity values plus five kickoff and
            // five punt return values per row.
            sb.Append(StringTable.GetString(805441735));
            sb.Append(StringTable.GetString(805441579));
            sb.Append(StringTable.GetString(805441564));
            sb.Append(StringTable.GetString(805441536));
            sb.Append(StringTable.GetString(805444663));

            sb.Append(StringTable.GetString(805444633));
            sb.Append(StringTable.GetString(805444623));

            sb.Append(StringTable.GetString(805444725));
            sb.Append(StringTable.GetString(805444696));
            sb.Append(StringTable.GetString(805444687));
            sb.Append(StringTable.GetString(805445553));
            sb.Append(StringTable.GetString(805445543));
            sb.Append(StringTable.GetString(805445517));
            sb.Append(StringTable.GetString(805445616));

            sb.Append(StringTable.GetString(805442538));

            // The key counts returns, not yards: 3 kickoff returns and 2 punt returns (5) rank
            // above 4 kickoff returns, whatever the yardage (4).
            foreach (Player p in SessionState.CurrentLeague.GetTeamAndDraftPlayers().OrderByDescending(m => m.SeasonStats.KickoffReturns + m.SeasonStats.PuntReturns))
            {
                // A player with no returns of either kind is left out.
                if (p.SeasonStats.KickoffReturns + p.SeasonStats.PuntReturns > 0)
                {
                    sb.Append(StringTable.GetString(805527670));
                    sb.Append(StringTable.GetString(805543347));
                    sb.Append(p.ShortNameWithLink(withLinks));
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.Position.ToString());
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).Abbreviation.ToUpper() : StringTable.GetString(805543150));
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.Games);
                    sb.Append(StringTable.GetString(805543517));

                    // Kickoff cells come first, in the order count, yards, average, longest,
                    // touchdowns. The punt return cells repeat that same order.
                    sb.Append(p.SeasonStats.KickoffReturns);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.KickoffReturnYards);
                    sb.Append(StringTable.GetString(805543517));
                    // Averages are read from the stats object, not derived from this row's yards
                    // and counts.
                    sb.Append(p.SeasonStats.KickoffReturnAverage);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.LongestKickoffReturn);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.KickoffReturnTouchdowns);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntReturns);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntReturnYards);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntReturnAverage);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.LongestPuntReturn);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntReturnTouchdowns);
                    sb.Append(StringTable.GetString(805545977));
                }
            }

            sb.Append(StringTable.GetString(805442519));
            sb.Append(BuildReportHeader(format));

            return sb.ToString();
        }
        /// <summary>
        /// Team return table, with the same key, filter and ten return cells, applied to GetTeams.
        /// </summary>
        public string BuildReturnTeamsReport(Enums.HtmlFormat format, bool withLinks) // Info on KICK/PUNT RETURN / TEAM STATS
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, format, true, StringTable.GetString(805441803)));
            sb.Append(StringTable.GetString(805444818));

            sb.Append(StringTable.GetString(805441790));
            sb.Append(StringTable.GetString(805527670));

            // Twelve strings follow, matching two identity values plus ten return values per team
            // row.
            sb.Append(StringTable.GetString(805441564));
            sb.Append(StringTable.GetString(805441536));
            sb.Append(StringTable.GetString(805444663));

            sb.Append(StringTable.GetString(805444633));
            sb.Append(StringTable.GetString(805444623));

            sb.Append(StringTable.GetString(805444725));
            sb.Append(StringTable.GetString(805444696));
            sb.Append(StringTable.GetString(805444687));
            sb.Append(StringTable.GetString(805445553));
            sb.Append(StringTable.GetString(805445543));
            sb.Append(StringTable.GetString(805445517));
            sb.Append(StringTable.GetString(805445616));

            sb.Append(StringTable.GetString(805442538));

            foreach (Team p in SessionState.CurrentLeague.GetTeams().OrderByDescending(m => m.SeasonStats.KickoffReturns + m.SeasonStats.PuntReturns))
            {
                if (p.SeasonStats.KickoffReturns + p.SeasonStats.PuntReturns > 0)
                {
                    sb.Append(StringTable.GetString(805527670));
                    sb.Append(StringTable.GetString(805543347));
                    sb.Append(p.SeasonStats.Team > 0 ? SessionState.CurrentLeague.GetTeamById(p.SeasonStats.Team).TeamName : StringTable.GetString(805543150));
                    sb.Append(StringTable.GetString(805543517));
                    // The games total is wins plus losses plus ties.
                    sb.Append(p.SeasonStats.Wins + p.SeasonStats.Losses + p.SeasonStats.Ties);
                    sb.Append(StringTable.GetString(805543517));

                    sb.Append(p.SeasonStats.KickoffReturns);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.KickoffReturnYards);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.KickoffReturnAverage);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.LongestKickoffReturn);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.KickoffReturnTouchdowns);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntReturns);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntReturnYards);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntReturnAverage);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.LongestPuntReturn);
                    sb.Append(StringTable.GetString(805543517));
                    sb.Append(p.SeasonStats.PuntReturnTouchdowns);
                    // The row ends after PuntReturnTouchdowns with the row-ending string.
                    sb.Append(StringTable.GetString(805545977));
                }
            }

            // The closing string comes after all rows, then this instance's BuildReportHeader
            // output goes last.
            sb.Append(StringTable.GetString(805442519));
            sb.Append(BuildReportHeader(format));

            return sb.ToString();
        }
        
        /// <summary>
        /// Entry point that returns the standings report for the given format; none of the category
        /// builders above are reached through it.
        /// </summary>
        public string BuildReport(Enums.HtmlFormat format)
        {
            return BuildStandingsReport(format);
        }
    }
}
