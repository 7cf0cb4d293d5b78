/*
 * Builds and fills per-formation depth charts for a team, totals its salary figures, accumulates
 * its game stats, and renders those stats as data rows and HTML pages. AddFormations seeds the
 * offensive, defensive and special-teams formation lists once per instance, guarded by
 * formationsAdded, and the bulk auto-set and reset methods call it first so those lists are
 * populated before they are walked. AutoSetDepthCharts fills a formation's eleven slots at up to
 * three depth levels from ordered roster candidates, skipping players the chart already reports as
 * listed. Salary properties add AllPlayers salaries to CutSalaries entries, and SalaryRemaining
 * subtracts the total from the league cap. The HTML methods join fragments from league and team
 * helpers in a fixed order, which is the order they appear on the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;

namespace PFS
{
    public partial class Team
    {
        /// <summary>
        /// Counts only players whose primary Position matches; alternate positions are ignored
        /// here, unlike AvailablePositionCount.
        /// </summary>
        public int PositionCount(PFS.Enums.Position position)
        {
            int num = 0;
            // Any exception during the count, such as a null Players list making Where throw, is
            // swallowed and the method returns 0.
            try
            {
                num = Players.Where(p => p.Position == position).Count();
            }
            catch { }
            return num;
        }

        /// <summary>
        /// A player counts if the position is his own or his alternate position.
        /// </summary>
        public int AvailablePositionCount(PFS.Enums.Position position)
        {
            // Each player is tested once, so a player whose Position and AlternatePosition both
            // match is still counted only once.
            List<Player> players = (from p in Players
                                    where p.Position == position || p.AlternatePosition == position
                                    select p).ToList();

            return players.Count;
        }

        /// <summary>
        /// Any InjurySeverity of zero or below counts as healthy; the returned list is new and
        /// keeps the order of Players.
        /// </summary>
        public List<Player> InjuredPlayers()
        {
            List<Player> list = Players.Where(p => p.InjurySeverity > 0).ToList();
            return (list);
        }

        /// <summary>
        /// Searches offensive, then defensive, then special-teams formations and returns the first
        /// whose Name matches. If the same enum value were in two lists, the earlier list wins; if
        /// none matches, the result is null.
        /// </summary>
        public Formation GetFormation(Enums.Formation formation)
        {
            foreach (Formation f in OffensiveFormations.Where(o => o.Name == formation))
            {
                return f;
            }
            foreach (Formation f in DefensiveFormations.Where(o => o.Name == formation))
            {
                return f;
            }
            return SpecialTeamsFormations.FirstOrDefault(o => o.Name == formation);
        }

        /// <summary>
        /// Returns at once after the first full run, so a formation removed from a list later is
        /// not re-added on this instance.
        /// </summary>
        public void AddFormations()
        {
            if (formationsAdded)
            {
                return;
            }
            // Each check adds a default formation, built with true, only when none with that Name
            // exists. Loaded or customised formations are kept, and repeated calls add no
            // duplicates. Add order fixes the order in which later loops walk each list.
            if (OffensiveFormations.FirstOrDefault(f => f.Name == Enums.Formation.IFormation) == null)
            {
                OffensiveFormations.Add(new IFormation(true));
            }
            if (OffensiveFormations.FirstOrDefault(f => f.Name == Enums.Formation.Spread) == null)
            {
                OffensiveFormations.Add(new Spread(true));
            }
            if (OffensiveFormations.FirstOrDefault(f => f.Name == Enums.Formation.ProSet) == null)
            {
                OffensiveFormations.Add(new ProSet(true));
            }
            if (OffensiveFormations.FirstOrDefault(f => f.Name == Enums.Formation.Shotgun) == null)
            {
                OffensiveFormations.Add(new Shotgun(true));
            }
            if (OffensiveFormations.FirstOrDefault(f => f.Name == Enums.Formation.TwoTE) == null)
            {
                OffensiveFormations.Add(new TwoTE(true));
            }
            if (SpecialTeamsFormations.FirstOrDefault(f => f.Name == Enums.Formation.Punt) == null)
            {
                SpecialTeamsFormations.Add(new Punt(true));
            }
            if (SpecialTeamsFormations.FirstOrDefault(f => f.Name == Enums.Formation.FG) == null)
            {
                SpecialTeamsFormations.Add(new FG(true));
            }
            if (SpecialTeamsFormations.FirstOrDefault(f => f.Name == Enums.Formation.Kickoff) == null)
            {
                SpecialTeamsFormations.Add(new Kickoff(true));
            }
            if (DefensiveFormations.FirstOrDefault(f => f.Name == Enums.Formation.D43) == null)
            {
                DefensiveFormations.Add(new Defense43(true));
            }
            if (DefensiveFormations.FirstOrDefault(f => f.Name == Enums.Formation.D34) == null)
            {
                DefensiveFormations.Add(new Defense34(true));
            }
            if (DefensiveFormations.FirstOrDefault(f => f.Name == Enums.Formation.Nickel) == null)
            {
                DefensiveFormations.Add(new Nickel(true));
            }
            if (DefensiveFormations.FirstOrDefault(f => f.Name == Enums.Formation.Dime) == null)
            {
                DefensiveFormations.Add(new Dime(true));
            }
            if (DefensiveFormations.FirstOrDefault(f => f.Name == Enums.Formation.Cover2) == null)
            {
                DefensiveFormations.Add(new Cover2(true));
            }
            if (SpecialTeamsFormations.FirstOrDefault(f => f.Name == Enums.Formation.FGDefense) == null)
            {
                SpecialTeamsFormations.Add(new FGDefense(true));
            }
            if (SpecialTeamsFormations.FirstOrDefault(f => f.Name == Enums.Formation.PuntReturn) == null)
            {
                SpecialTeamsFormations.Add(new PuntReturn(true));
            }
            if (SpecialTeamsFormations.FirstOrDefault(f => f.Name == Enums.Formation.KickoffReturn) == null)
            {
                SpecialTeamsFormations.Add(new KickoffReturn(true));
            }
            // The flag is set only after every check has run, so if an add throws, the next call
            // repeats the checks.
            formationsAdded = true;
        }

        /// <summary>
        /// A StrategyPrimaryReceiver of 0 counts as unset, and only then is one chosen. An existing
        /// choice is left alone.
        /// </summary>
        public void AutoSetStrategy()
        {
            if (StrategyPrimaryReceiver == 0)
            {
                // RB, TE and WR candidates are sorted by Hands, highest first. Ties keep the order
                // GetPlayersByPositionList returns, because orderby is a stable sort.
                List<int> strategyprimary = (from p in GetPlayersByPositionList(Enums.Position.RB, Enums.Position.TE, Enums.Position.WR)
                                             orderby p.Hands descending
                                             select p.PlayerID).ToList();
                // With no eligible receivers the value stays 0, so the next call tries again.
                if (strategyprimary.Count > 0)
                {
                    StrategyPrimaryReceiver = (strategyprimary.First());
                }
            }
            // Recomputed on every call: 0 when any FB is on the roster, 1 otherwise.
            StrategyBackfield = Players.Any(p => p.Position == Enums.Position.FB) ? 0 : 1;
        }

        /// <summary>
        /// Fills every formation of all three kinds. The skip check is made against each
        /// formation's own chart, so one player can appear in many formations.
        /// </summary>
        public void AutoSetAllDepthCharts(bool SetEmptyFirstStringOnly)
        {
            AddFormations();
            foreach (Formation f in OffensiveFormations)
            {
                AutoSetDepthCharts(f, SetEmptyFirstStringOnly);
            }
            foreach (Formation f in DefensiveFormations)
            {
                AutoSetDepthCharts(f, SetEmptyFirstStringOnly);
            }
            foreach (Formation f in SpecialTeamsFormations)
            {
                AutoSetDepthCharts(f, SetEmptyFirstStringOnly);
            }
        }

        /// <summary>
        /// Special-teams formations are filled here, along with offense, and not in
        /// AutoSetDefenseDepthCharts, so calling the offense and defense methods together covers
        /// every formation.
        /// </summary>
        public void AutoSetOffenseDepthCharts(bool SetEmptyFirstStringOnly)
        {
            AddFormations();
            foreach (Formation f in OffensiveFormations)
            {
                AutoSetDepthCharts(f, SetEmptyFirstStringOnly);
            }
            foreach (Formation f in SpecialTeamsFormations)
            {
                AutoSetDepthCharts(f, SetEmptyFirstStringOnly);
            }
        }

        public void AutoSetDefenseDepthCharts(bool SetEmptyFirstStringOnly)
        {
            AddFormations();
            foreach (Formation f in DefensiveFormations)
            {
                AutoSetDepthCharts(f, SetEmptyFirstStringOnly);
            }
        }

        /// <summary>
        /// In full mode the chart is cleared and filled at three depth levels for slots 1 to 11. In
        /// empty-only mode only first-string slots whose PlayerID is 0 are filled. For example, a
        /// caller passing true on a team with cpurun false fills just the holes at level 0, while
        /// cpurun true forces a full rebuild even when true was passed.
        /// </summary>
        public void AutoSetDepthCharts(Formation f, bool SetEmptyFirstStringOnly)
        {
            if (cpurun || SetEmptyFirstStringOnly == false)
            {
                // Clearing first means every slot starts at 0 before the full fill, and the flag
                // is forced to false so the loops below take the full-mode path.
                f.DepthChart.Reset();
                SetEmptyFirstStringOnly = false;
            }

            // The number of depth levels filled: 3 in full mode and 1, the first string only, in
            // empty-only mode.
            int running = 3;
            if (SetEmptyFirstStringOnly)
            {
                running = 1;
            }
            for (int j = 0; j < running; j++)
            {
                for (int i = 1; i <= 11; i++)
                {
                    // In full mode every slot at every level is refilled; in empty-only mode a
                    // slot is touched only when its current PlayerID is 0.
                    if (SetEmptyFirstStringOnly == false || (SetEmptyFirstStringOnly && f.DepthChart.GetSlot(i)[j].PlayerID == 0))
                    {
                        // iterate through the best guys to put at a postion until you find one who isn't assigned another starting position
                        bool added = false;
                        // The position always comes from the level-0 entry, so backups at levels 1
                        // and 2 are picked for the same position as the starter.
                        Enums.Position pos1 = f.DepthChart.GetSlot(i)[0].PrimaryPosition;
                        // Player.EvaluationPosition is static and is set before the ordered lookup
                        // on the next line, once per slot.
                        Player.EvaluationPosition = pos1;
                        // Players carrying another team's ID, or 0 once cut, are never placed in
                        // a chart.
                        List<Player> players = GetPlayersByPositionOrdered(pos1).Where(p => p.TeamID == TeamID).ToList();
                        // Takes the first candidate in ranked order that the chart does not report
                        // as listed, using argument 2, then stops.
                        foreach (Player pl in players.Where(p => !f.DepthChart.ListedOnDepthChart(p.PlayerID, 2)))
                        {
                            f.DepthChart.GetSlot(i)[j].PlayerID = pl.PlayerID;
                            added = true;
                            break;
                        }
                        // If no player at the primary position is free, the wider list from
                        // f.GetPositionList(i) is tried with the same team filter and skip rule.
                        // If that also finds nobody, the slot keeps its current value, which is 0
                        // after a reset.
                        if (!added)
                        {
                            var l = GetPlayersByPositionListOrdered(f.GetPositionList(i)).Where(p => p.TeamID == TeamID).ToList(); ;
                            players = l;
                            foreach (Player pl in players.Where(p => !f.DepthChart.ListedOnDepthChart(p.PlayerID, 2)))
                            {
                                f.DepthChart.GetSlot(i)[j].PlayerID = pl.PlayerID;
                                break;
                            }
                        }
                    }
                }
            }
            // Marked set even when some slots are still empty.
            f.DepthChart.IsSet = true;
        }

        /// <summary>
        /// AddFormations runs first so the default formations exist and are cleared too. Each chart
        /// is then emptied and marked unset, unlike AutoSetDepthCharts, which marks charts set.
        /// </summary>
        public void ResetDepthCharts()
        {
            AddFormations();
            foreach (Formation f in OffensiveFormations.Concat(DefensiveFormations).Concat(SpecialTeamsFormations))
            {
                f.DepthChart.Reset();
                f.DepthChart.IsSet = false;
            }
        }

        /// <summary>
        /// Passes this team so each chart can check its slots against this roster. IsSet is not
        /// changed here, and formation lists are walked in the same order as in
        /// AutoSetAllDepthCharts.
        /// </summary>
        public void ResetInvalidDepthCharts()
        {
            AddFormations();
            foreach (Formation f in OffensiveFormations)
            {
                f.DepthChart.ResetInvalidSlots(this);
            }
            foreach (Formation f in DefensiveFormations)
            {
                f.DepthChart.ResetInvalidSlots(this);
            }
            foreach (Formation f in SpecialTeamsFormations)
            {
                f.DepthChart.ResetInvalidSlots(this);
            }
        }

        /// <summary>
        /// Sums Salary over AllPlayers, when Players is not null, then adds CutSalaries[0]. For
        /// example, salaries of 1.5 and 2.0 with CutSalaries[0] of 0.5 give 4.0.
        /// </summary>
        [Tag("TeamSalary")]
        public double TeamSalary
        {
            get
            {
                double sum = 0;
                if (Players != null)
                {
                    sum = sum + AllPlayers.Sum(p => p.Salary);
                }
                sum = sum + CutSalaries[0];
                return sum;
            }
        }

        /// <summary>
        /// Can be negative; with a cap of 100 and TeamSalary of 104 the result is -4.
        /// </summary>
        [Tag("AvailableSalary")]
        public double SalaryRemaining
        {
            get
            {
                return SessionState.CurrentLeague.GetSalaryCap() - TeamSalary;
            }
        }

        /// <summary>
        /// Players with more than one contract year count at their current Salary. Players in their
        /// final year count only if Resigned, at ResignSalary, and CutSalaries[1] is added. For
        /// example: A at 3 with 2 years adds 3, B with 1 year re-signed at 4 adds 4, C with 1 year
        /// not re-signed adds 0, and a cut amount of 1 gives 8.
        /// </summary>
        [Tag("NextYearTeamSalary")]
        public double NextYearTeamSalary
        {
            get
            {
                double sum = 0;
                if (Players != null)
                {
                    foreach (Player p in AllPlayers)
                    {
                        if (p.ContractYears > 1)
                        {
                            sum = sum + p.Salary;
                        }
                        else if (p.Resigned)
                        {
                            sum = sum + p.ResignSalary;
                        }
                    }
                }
                sum = sum + CutSalaries[1];
                return sum;
            }
        }

        /// <summary>
        /// True when at least one entry in ContractBids has this PlayerID; several bids for the
        /// same player still give true.
        /// </summary>
        public bool HasBidOn(int PlayerID)
        {
            return ContractBids.Any(p => p.PlayerID == PlayerID);
        }

        /// <summary>
        /// Each game goes into both season and career totals, so calling this twice for one game
        /// counts that game twice in both.
        /// </summary>
        public void AddGameToSeason(PlayerStats gamestats)
        {
            League.AccumulateStats(SeasonStats, gamestats, false);
            League.AccumulateStats(CareerStats, gamestats, false);
        }

        /// <summary>
        /// Playoff games go into separate totals, so they never reach SeasonStats or CareerStats
        /// through this method.
        /// </summary>
        public void AddGameToPlayoffs(PlayerStats gamestats)
        {
            League.AccumulateStats(PlayoffStats, gamestats, false);
            League.AccumulateStats(CareerPlayoffStats, gamestats, false);
        }

        /// <summary>
        /// Writes into the caller's row and returns that same row. Every column key used must
        /// already exist in the row's table, because the DataRow indexer throws for an unknown
        /// column name. TeamID and TeamName are always written; a type matching no case leaves only
        /// those two.
        /// </summary>
        public System.Data.DataRow TeamStatDataRow(System.Data.DataRow dr, string type, bool Historical, bool Playoffs)
        {
            dr[StringTable.Get(805539409)] = TeamID;
            dr[StringTable.Get(805503984)] = TeamName;
            PlayerStats ps;
            // Chooses the source from the two flags: both true gives CareerPlayoffStats, Playoffs
            // alone gives PlayoffStats, Historical alone gives CareerStats, and neither gives
            // SeasonStats.
            if (Playoffs)
            {
                ps = Historical ? this.CareerPlayoffStats : this.PlayoffStats;
            }
            else
            {
                ps = Historical ? this.CareerStats : this.SeasonStats;
            }
            switch (type)
            {
                // Case labels must be compile-time constants, so these are built by joining the
                // constant TokenPrefix to a fixed id string. The passed type must match that
                // joined text exactly.
                case StringTable.TokenPrefix + "805551554":
                    dr[StringTable.Get(805565213)] = ps.PassingAttempts;
                    dr[StringTable.Get(805565219)] = ps.PassingCompletions;
                    dr[StringTable.Get(805563245)] = ps.PassingInterceptions;
                    dr[StringTable.Get(805555228)] = ps.PassingTouchdowns;
                    dr[StringTable.Get(805565207)] = ps.PassingYards;
                    dr[StringTable.Get(805565307)] = ps.PassingRating;
                    dr[StringTable.Get(805539399)] = ps.PassCompletionPct;
                    dr[StringTable.Get(805565185)] = ps.LongestPass;
                    dr[StringTable.Get(805565300)] = ps.PassingYardsPerAttempt;
                    dr[StringTable.Get(805565294)] = ps.PassingYardsPerCompletion;
                    dr[StringTable.Get(805565272)] = ps.TDPct;
                    dr[StringTable.Get(805565266)] = ps.IntPct;
                    dr[StringTable.Get(805565263)] = ps.SackPct;
                    break;

                case StringTable.TokenPrefix + "805551408":
                    // Several keys, such as 805565207 and 805555228, are shared with the passing
                    // and receiving cases, so one table layout holds the matching figure for
                    // whichever of those categories is chosen.
                    dr[StringTable.Get(805565213)] = ps.RushingAttempts;
                    dr[StringTable.Get(805565207)] = ps.RushingYards;
                    dr[StringTable.Get(805555228)] = ps.RushingTouchdowns;
                    dr[StringTable.Get(805565112)] = ps.RushingAverage;
                    dr[StringTable.Get(805565106)] = ps.Fumbles;
                    dr[StringTable.Get(805565100)] = ps.FumblesLost;
                    dr[StringTable.Get(805565185)] = ps.LongestRun;
                    break;

                case StringTable.TokenPrefix + "805551406":
                    dr[StringTable.Get(805565076)] = ps.Catches;
                    dr[StringTable.Get(805565207)] = ps.ReceivingYards;
                    dr[StringTable.Get(805565112)] = ps.ReceivingAverage;
                    dr[StringTable.Get(805555228)] = ps.ReceivingTouchdowns;
                    dr[StringTable.Get(805565185)] = ps.LongestCatch;
                    dr[StringTable.Get(805565106)] = ps.Fumbles;
                    dr[StringTable.Get(805565100)] = ps.FumblesLost;
                    break;

                case StringTable.TokenPrefix + "805521609":
                    // Key 805563245 is also used for PassingInterceptions in the passing case, so
                    // the same column shows interceptions thrown or made, depending on the
                    // category.
                    dr[StringTable.Get(805563245)] = ps.Interceptions;
                    dr[StringTable.Get(805563211)] = ps.Tackles;
                    dr[StringTable.Get(805565058)] = ps.TacklesForLoss;
                    dr[StringTable.Get(805565180)] = ps.Sacks;
                    dr[StringTable.Get(805565174)] = ps.ForcedFumbles;
                    dr[StringTable.Get(805565153)] = ps.DefensiveTouchdowns;
                    dr[StringTable.Get(805565147)] = ps.PassesDefensed;
                    dr[StringTable.Get(805565133)] = ps.Safeties;
                    dr[StringTable.Get(805565127)] = ps.BlockedFG;
                    dr[StringTable.Get(805564990)] = ps.BlockedPAT;
                    dr[StringTable.Get(805564968)] = ps.BlockedPunt;
                    break;

                case StringTable.TokenPrefix + "805565241":
                    dr[StringTable.Get(805565001)] = ps.Punts;
                    dr[StringTable.Get(805564995)] = ps.PuntYards;
                    dr[StringTable.Get(805567933)] = ps.PuntAverage;
                    dr[StringTable.Get(805567927)] = ps.FGAttempted;
                    dr[StringTable.Get(805567905)] = ps.FGMade;
                    dr[StringTable.Get(805567899)] = ps.FGPct;
                    dr[StringTable.Get(805567893)] = ps.XPAttempted;
                    dr[StringTable.Get(805567873)] = ps.XPMade;
                    dr[StringTable.Get(805567998)] = ps.XPPct;
                    break;

                case StringTable.TokenPrefix + "805565396":
                    dr[StringTable.Get(805564962)] = ps.PuntReturns;
                    dr[StringTable.Get(805564957)] = ps.PuntReturnYards;
                    dr[StringTable.Get(805564936)] = ps.PuntReturnTouchdowns;
                    dr[StringTable.Get(805564932)] = ps.PuntReturnAverage;
                    dr[StringTable.Get(805555036)] = ps.KickoffReturns;
                    dr[StringTable.Get(805565043)] = ps.KickoffReturnYards;
                    dr[StringTable.Get(805565038)] = ps.KickoffReturnTouchdowns;
                    dr[StringTable.Get(805565018)] = ps.KickoffReturnAverage;
                    break;

                case StringTable.TokenPrefix + "805565239":
                    dr[StringTable.Get(805567963)] = ps.Penalties;
                    dr[StringTable.Get(805567947)] = ps.PenaltyYards;
                    break;

                case StringTable.TokenPrefix + "805526682":
                    dr[StringTable.Get(805567943)] = ps.Pancakes;
                    dr[StringTable.Get(805567796)] = ps.SacksAllowed;
                    break;

                // Team totals for and against come from the same chosen stats object, so the
                // against figures follow the Historical and Playoffs flags too.
                case StringTable.TokenPrefix + "805567852":
                    dr[StringTable.Get(805567832)] = ps.PointsFor;
                    dr[StringTable.Get(805567830)] = ps.TotalYards;
                    dr[StringTable.Get(805567814)] = ps.PassingYards;
                    dr[StringTable.Get(805567671)] = ps.RushingYards;
                    dr[StringTable.Get(805567652)] = ps.PointsAgainst;
                    dr[StringTable.Get(805567638)] = ps.TotalYardsAgainst;
                    dr[StringTable.Get(805567742)] = ps.PassingYardsAgainst;
                    dr[StringTable.Get(805567719)] = ps.RushingYardsAgainst;

                    break;
            }
            return dr;
        }

        /// <summary>
        /// Any conversion of a team to text, such as string formatting or concatenation, shows
        /// TeamNameWithRecord.
        /// </summary>
        public override string ToString()
        {
            return TeamNameWithRecord;
        }

        /// <summary>
        /// Lays out a two-column table: a left column a quarter wide with the team menu, division
        /// standings, public messages, injuries and type-zero messages, and a right column with
        /// season stats, schedule and draft picks. League report text opens the page and
        /// BuildReportHeader output is appended last.
        /// </summary>
        public string ToHTML(Enums.HtmlFormat htmltype, bool UsePlayerLink)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(SessionState.CurrentLeague.BuildReportText(true, htmltype));
            sb.Append("<div class=\"PageDescription\">Team Page</div>");
            sb.Append("<table width=\"100%\"><tr><td width=\"25%\" valign=\"top\">");
            sb.Append(TeamMenuHTML(htmltype));
            sb.Append("<div>");
            sb.Append(SessionState.CurrentLeague.GetDivisionStandings(this));
            sb.Append("</div>");
            sb.Append("<div>");
            sb.Append(PublicMessagesHTML());
            sb.Append("</div>");
            sb.Append("<div>");
            sb.Append(TeamInjuriesHTML(UsePlayerLink));
            sb.Append("</div>");
            sb.Append("<div>");
            sb.Append(TypeZeroMessagesHTML());
            sb.Append("</div>");
            sb.Append("</td><td valign=\"top\">");
            sb.Append(SeasonStatsHTML(UsePlayerLink));
            sb.Append("<div>");
            sb.Append(ScheduleHTML());
            sb.Append("</div>");
            sb.Append("<div>");
            sb.Append(DraftPicksHTML());
            sb.Append("</div>");
            sb.Append("</td></tr></table>");
            sb.Append(League.BuildReportHeader(htmltype));
            return sb.ToString();
        }

        /// <summary>
        /// Builds the fan page from a league report body, an inline style block, a team header
        /// cell, stats, standings, roster, optional salary summary, four record tables and the
        /// PositionNeedsText output, in that order.
        /// </summary>
        public string ExternalHTML(Enums.HtmlFormat htmltype, bool UsePlayerLink)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(SessionState.CurrentLeague.BuildReportBody(true, htmltype, true, "Fan Guide:"));
            sb.Append("<div>");

            sb.Append("<style type=\"text/css\">");
            // Checks the backing field _TeamColor for an empty value; in that case the page
            // container gets no background image.
            if (string.IsNullOrEmpty(this._TeamColor))
            {
                sb.Append(".PageContainer { background-image: none;}");
            }
            else
            {
                // The gradient runs from white through the team and alternate colours, converted
                // by ColorTranslator.ToHtml, to a fixed dark colour. The doubled braces are
                // literal braces for AppendFormat, not placeholders.
                sb.AppendFormat(".PageContainer {{ background-image: radial-gradient(#FFFFFF,{0},{1},#353444); background-repeat: no-repeat;}}", ColorTranslator.ToHtml(this.TeamColor), ColorTranslator.ToHtml(this.TeamAlternateColor));
            }
            sb.Append(" .NewWebContent a:link, .NewWebContent a:visited { border-bottom: 1px solid #C0C0C0; text-decoration: none;} .NewWebContent a:hover, .NewWebContent a:active { border-bottom: 1px solid #000000; text-decoration: none;}</style>");

            // The logo source is TeamLogo_HTML_External, inserted as is into the img tag.
            sb.AppendFormat("<div class=\"NewWebTeamCell\" align=\"left\"><img src=\"{0}\" border=\"0\"/><p align=\"left\">", this.TeamLogo_HTML_External);
            sb.Append("<span class=\"NewWebHeader\">");
            // The record is written as Wins-Losses-Ties, for example 10-6-1, after the team name
            // and a non-breaking space.
            sb.AppendFormat("{0}", this.TeamName + "&#160;</span><br />" + this.Wins + "-" + this.Losses + "-" + this.Ties + "<br />");

            // The same GetUseSalaryEngine check guards the salary line, the Salary header column
            // and the summary report, so these appear or are left out together.
            if (SessionState.CurrentLeague.GetUseSalaryEngine())
            {
                sb.AppendFormat("Team Salary: {0}<br />", GameDataUtilities.FormatNumber(this.TeamSalary));
            }
            // The coach line is left out when HeadCoach is null or empty.
            if (!string.IsNullOrEmpty(this.HeadCoach))
            {
                sb.AppendFormat("Head Coach: {0}<br />", this.HeadCoach);
            }
            sb.Append("</p></div>");
            sb.Append("&#160;<div style=\"padding: 10px;\" class=\"NewWebContent\">");
            sb.Append("<div class=\"glyphicon glyphicon-th-large\">&#160;<strong>Stats</strong></div>");
            sb.Append("<div class=\"tablecontainer CareerStats\">");
            sb.Append("<div class=\"careerrow NewWebHeaderRow-Stats\">");
            if (SessionState.CurrentLeague.GetUseSalaryEngine())
            {
                sb.Append("<div align=\"right\">Salary</div>");
            }
            sb.Append("<div>PF</div>");
            sb.Append("<div>PA</div>");
            sb.Append("<div>Run Yds Defended</div>");
            sb.Append("<div>Pass Yds Defended</div>");
            sb.Append("<div>Runs Defended</div>");
            sb.Append("<div>Passes Defended</div>");
            sb.Append("</div>");
            sb.Append("</div><table><tr><td valign=\"top\">");
            sb.Append(SessionState.CurrentLeague.GetDivisionStandings(this));
            sb.Append("</div>");
            sb.Append("<div>");
            sb.Append(PublicMessagesHTML());
            sb.Append("</div>");
            sb.Append("<div>");
            sb.Append(TeamInjuriesHTML(UsePlayerLink));
            sb.Append("</div>");
            sb.Append("<div>");
            sb.Append(TypeZeroMessagesHTML());
            sb.Append("</div>");
            sb.Append("</td><td valign=\"top\">");
            sb.Append(SeasonStatsHTML(UsePlayerLink));
            sb.Append("<div>");
            sb.Append(ScheduleHTML());
            sb.Append("</td></tr></table>");
            sb.Append("<br />");
            sb.Append("<div class=\"glyphicon glyphicon-stats\">&#160;<strong>Player Stats</strong></div>");
            sb.Append(TeamRosterDetailedHTML(htmltype, UsePlayerLink));
            sb.Append("<br />");
            if (SessionState.CurrentLeague.GetUseSalaryEngine())
            {
                sb.Append("    <div>");
                sb.Append(SessionState.CurrentLeague.BuildSummaryReport(UsePlayerLink, TeamID, false));
                sb.Append("    </div>");
            }
            sb.Append("<div class=\"glyphicon glyphicon-record\">&#160;<strong>Team Records</strong></div>");
            // The four record tables differ only in RecordType (Game, Season, Playoff and Career)
            // and are all limited to this TeamID.
            sb.Append(this.Records.ToExternalHTML(Enums.HtmlFormat.External, Enums.RecordType.Game, true, TeamID));
            sb.Append("<br />");

            sb.Append("<div class=\"glyphicon glyphicon-record\">&#160;Season Records</div>");
            sb.Append(this.Records.ToExternalHTML(Enums.HtmlFormat.External, Enums.RecordType.Season, true, TeamID));
            sb.Append("<br />");

            sb.Append("<div class=\"glyphicon glyphicon-record\">&#160;Playoff Records</div>");
            sb.Append(this.Records.ToExternalHTML(Enums.HtmlFormat.External, Enums.RecordType.Playoff, true, TeamID));
            sb.Append("<br />");

            sb.Append("<div class=\"glyphicon glyphicon-record\">&#160;Career Records</div>");
            sb.Append(this.Records.ToExternalHTML(Enums.HtmlFormat.External, Enums.RecordType.Career, true, TeamID));
            sb.Append("<br />");

            sb.Append("<div class=\"glyphicon glyphicon-info-sign\">&#160;<strong>Credits</strong></div>");
            // The closing section takes its content from PositionNeedsText.
            sb.Append(this.PositionNeedsText());
            sb.Append("<br />");
            sb.Append("    </div>");

            sb.Append("</div>");
            // As in ToHTML, BuildReportHeader output is appended at the end of the page.
            sb.Append(League.BuildReportHeader(htmltype));
            return sb.ToString();
        }
    }
}
