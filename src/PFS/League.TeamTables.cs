/*
 * Builds ADO.NET DataTables and one HTML string that present league data: per-team stat tables, a
 * team's season-by-season history with league ranks, head-to-head records, retired-player and
 * injured-player lists, and a message feed. Column names, filter fragments and format patterns all
 * come from StringTable.Get, so the same key must be used when a column is created and when a row
 * cell is set. BuildSeasonHistoryTable calls ComputeTeamRank, whose first grading branch looks up
 * per-season stats through FindRegularSeasonStats. SelectStatsRow rebuilds the whole versus table
 * on each call and filters it. Several methods read SessionState.CurrentLeague instead of this
 * instance, so they depend on that session league being set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using ProtoBuf;

namespace PFS
{  
    /// <summary>
    /// The League class represents a league from a fictional sports world.
    /// </summary>
    public sealed partial class League
    {
        #region "Public Owner Type Methods Region"

        /// <summary>
        /// Builds a table named after Type. The first two columns are always the same; the rest are
        /// picked by comparing Type with a series of StringTable keys, and a Type that matches none
        /// keeps only the first two. Each row is filled by Team.TeamStatDataRow, which receives the
        /// fresh row along with Type, PerGame and PlayoffStats, so its cell writes must match the
        /// columns created here. TeamID 0 means every team from GetTeams; any other value adds only
        /// the team with that ID, and an unknown ID gives an empty table.
        /// </summary>
        public DataTable BuildTeamStatsTable(string Type, int TeamID, bool PerGame, bool PlayoffStats)
        {
            DataTable db = new DataTable(Type);
            db.Columns.Add(StringTable.Get(805539409), typeof(int));
            db.Columns.Add(StringTable.Get(805503984));
            
            // The branches compare Type by value and are checked in order, and only the first
            // match adds columns. The int and double types set here fix what the rows may hold,
            // since assigning a value that cannot be converted to a column's type throws.
            if (Type == StringTable.Get(805551554))
            {
                db.Columns.Add(StringTable.Get(805565219), typeof(int));
                db.Columns.Add(StringTable.Get(805565213), typeof(int));
                db.Columns.Add(StringTable.Get(805565207), typeof(int));

                db.Columns.Add(StringTable.Get(805539399), typeof(double));
                db.Columns.Add(StringTable.Get(805565185), typeof(int));
                db.Columns.Add(StringTable.Get(805555228), typeof(int));
                db.Columns.Add(StringTable.Get(805563245), typeof(int));

                db.Columns.Add(StringTable.Get(805565307), typeof(double));
                db.Columns.Add(StringTable.Get(805565300), typeof(double));
                db.Columns.Add(StringTable.Get(805565294), typeof(double));
                db.Columns.Add(StringTable.Get(805565272), typeof(double));
                db.Columns.Add(StringTable.Get(805565266), typeof(double));
                db.Columns.Add(StringTable.Get(805565263), typeof(double));
            }
            else if (Type == StringTable.Get(805551408))
            {
                db.Columns.Add(StringTable.Get(805565213), typeof(int));
                db.Columns.Add(StringTable.Get(805565207), typeof(int));
                db.Columns.Add(StringTable.Get(805555228), typeof(int));

                db.Columns.Add(StringTable.Get(805565112), typeof(double));
                db.Columns.Add(StringTable.Get(805565106), typeof(int));
                db.Columns.Add(StringTable.Get(805565100), typeof(int));
                db.Columns.Add(StringTable.Get(805565185), typeof(int));
            }
            else if (Type == StringTable.Get(805551406))
            {
                db.Columns.Add(StringTable.Get(805565076), typeof(int));
                db.Columns.Add(StringTable.Get(805565207), typeof(int));

                db.Columns.Add(StringTable.Get(805565112), typeof(double));
                db.Columns.Add(StringTable.Get(805555228), typeof(int));
                db.Columns.Add(StringTable.Get(805565185), typeof(int));

                db.Columns.Add(StringTable.Get(805565106), typeof(int));
                db.Columns.Add(StringTable.Get(805565100), typeof(int));
            }
            else if (Type == StringTable.Get(805521609))
            {
                db.Columns.Add(StringTable.Get(805563245), typeof(int));
                db.Columns.Add(StringTable.Get(805563211), typeof(int));

                db.Columns.Add(StringTable.Get(805565058), typeof(int));
                db.Columns.Add(StringTable.Get(805565180), typeof(int));
                db.Columns.Add(StringTable.Get(805565174), typeof(int));
                db.Columns.Add(StringTable.Get(805565153), typeof(int));
                db.Columns.Add(StringTable.Get(805565147), typeof(int));

                db.Columns.Add(StringTable.Get(805565133), typeof(int));
                db.Columns.Add(StringTable.Get(805565127), typeof(int));
                db.Columns.Add(StringTable.Get(805564990), typeof(int));
                db.Columns.Add(StringTable.Get(805564968), typeof(int));
            }
            else if (Type == StringTable.Get(805565396))
            {
                db.Columns.Add(StringTable.Get(805564962), typeof(int));
                db.Columns.Add(StringTable.Get(805564957), typeof(int));

                db.Columns.Add(StringTable.Get(805564936), typeof(int));
                db.Columns.Add(StringTable.Get(805564932), typeof(double));
                db.Columns.Add(StringTable.Get(805555036), typeof(int));
                db.Columns.Add(StringTable.Get(805565043), typeof(int));
                db.Columns.Add(StringTable.Get(805565038), typeof(int));

                db.Columns.Add(StringTable.Get(805565018), typeof(double));
            }
            else if (Type == StringTable.Get(805565241))
            {
                db.Columns.Add(StringTable.Get(805565001), typeof(int));
                db.Columns.Add(StringTable.Get(805564995), typeof(int));

                db.Columns.Add(StringTable.Get(805567933), typeof(double));
                db.Columns.Add(StringTable.Get(805567927), typeof(int));
                db.Columns.Add(StringTable.Get(805567905), typeof(int));
                db.Columns.Add(StringTable.Get(805567899), typeof(double));
                db.Columns.Add(StringTable.Get(805567893), typeof(int));
                db.Columns.Add(StringTable.Get(805567873), typeof(int));
                db.Columns.Add(StringTable.Get(805567998), typeof(double));
            }
            else if (Type == StringTable.Get(805565239))
            {
                db.Columns.Add(StringTable.Get(805567963), typeof(int));
                db.Columns.Add(StringTable.Get(805567947), typeof(int));
            }
            else if (Type == StringTable.Get(805526682))
            {
                db.Columns.Add(StringTable.Get(805567943), typeof(int));
                db.Columns.Add(StringTable.Get(805567796), typeof(int));
            }
            else if (Type == StringTable.Get(805567852))
            {
                db.Columns.Add(StringTable.Get(805567832), typeof(int));
                db.Columns.Add(StringTable.Get(805567830), typeof(int));
                db.Columns.Add(StringTable.Get(805567814), typeof(int));
                db.Columns.Add(StringTable.Get(805567671), typeof(int));
                db.Columns.Add(StringTable.Get(805567652), typeof(int));
                db.Columns.Add(StringTable.Get(805567638), typeof(int));
                db.Columns.Add(StringTable.Get(805567742), typeof(int));
                db.Columns.Add(StringTable.Get(805567719), typeof(int));
            }

            // NewRow only creates a detached row with this table's schema; it becomes part of the
            // table when Rows.Add runs on what TeamStatDataRow returns.
            foreach (Team t in this.GetTeams())
            {
                // Zero selects every team, so no single team can be requested with ID 0.
                if (TeamID == 0)
                {
                    db.Rows.Add(t.TeamStatDataRow(db.NewRow(), Type, PerGame, PlayoffStats));
                }
                else
                {
                    //only add the requested team
                    if (t.TeamID == TeamID)
                    {
                        db.Rows.Add(t.TeamStatDataRow(db.NewRow(), Type, PerGame, PlayoffStats));
                    }
                }
            }

            return db;
        }

        /// <summary>
        /// The team's regular-season stats of the given season (its StatsCollection keeps one per
        /// finished season), or null when it has none.
        /// </summary>
        private static PlayerStats FindRegularSeasonStats(Team t, int Season)
        {
            // Returns the first entry whose Season equals the argument, so a second entry for the
            // same season would never be seen. Returns null when no entry matches, and the ranking
            // queries filter those teams out.
            return t.StatsCollection.FirstOrDefault(s => s.Season == Season);
        }

        /// <summary>
        /// Gets the rank of the given team in the given stat category for the given season using the given method of grading.
        /// 
        /// 1 = best
        /// 
        /// 0 = error
        /// </summary>
        private static int ComputeTeamRank(Team a, int Season, string StatCategory, string GradingMethod)
        {
            // Ranks a by sorting teams on one per-game value and taking its one-based position.
            // Branches that sort ascending put the lowest value first; the others sort descending.
            // Example: descending values 30.0, 27.5 and 21.0 give the team at 27.5 a rank of 2. A
            // category that matches no branch leaves the list empty, so FindIndex returns -1 and
            // the result is 0. A team absent from the list, or any exception, also gives 0.
            List<Team> l, m;

            // This branch keeps only teams that have a stats entry for Season, so the rank is
            // among those teams. With three such teams and a last among them, the rank is 3
            // however many teams the league has. If a has no entry for that season, it is not in
            // the list and the result is 0.
            if (GradingMethod == StringTable.Get(805547013)) //GradingMethods.ByTotal
                try
                {
                    l = new List<Team>();
                    if (StatCategory == StringTable.Get(805547029)) //StatCategories.PointsFor
                    {
                        // LINQ orderby is stable, so teams with equal values keep their GetTeams
                        // order and the earlier one gets the better rank.
                        l = (from t in SessionState.CurrentLeague.GetTeams() let s = FindRegularSeasonStats(t, Season) where s != null orderby s.PointsForPerGame descending select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547930)) //StatCategories.PointsAgainst
                    {
                        // No descending here, so the lowest PointsAgainstPerGame comes first: a
                        // team allowing 17.0 ranks above one allowing 24.5.
                        l = (from t in SessionState.CurrentLeague.GetTeams() let s = FindRegularSeasonStats(t, Season) where s != null orderby s.PointsAgainstPerGame select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547124)) //StatCategories.YardsFor
                    {
                        l = (from t in SessionState.CurrentLeague.GetTeams() let s = FindRegularSeasonStats(t, Season) where s != null orderby s.YardsForPerGame descending select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547918)) //StatCategories.YardsAgainst
                    {
                        l = (from t in SessionState.CurrentLeague.GetTeams() let s = FindRegularSeasonStats(t, Season) where s != null orderby s.YardsAgainstPerGame select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547111)) //StatCategories.RushingYardsFor
                    {
                        l = (from t in SessionState.CurrentLeague.GetTeams() let s = FindRegularSeasonStats(t, Season) where s != null orderby s.TotalRushingYardsForPerGame descending select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805548022)) //StatCategories.RushingYardsAgainst
                    {
                        l = (from t in SessionState.CurrentLeague.GetTeams() let s = FindRegularSeasonStats(t, Season) where s != null orderby s.TotalRushingYardsAgainstPerGame select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547080)) //StatCategories.PassingYardsFor
                    {
                        l = (from t in SessionState.CurrentLeague.GetTeams() let s = FindRegularSeasonStats(t, Season) where s != null orderby s.TotalPassingYardsForPerGame descending select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547984)) //StatCategories.PassingYardsAgainst
                    {
                        l = (from t in SessionState.CurrentLeague.GetTeams() let s = FindRegularSeasonStats(t, Season) where s != null orderby s.TotalPassingYardsAgainstPerGame select t).ToList();
                    }

                    // FindIndex is zero-based and returns -1 when nothing matches, so adding 1
                    // turns position 0 into rank 1 and not-found into 0.
                    return l.FindIndex(t => t.TeamID == a.TeamID) + 1;
                }
                catch (Exception)
                {
                    // Catching Exception means any failure during lookup or sorting reaches
                    // callers only as rank 0, the same value an unmatched category gives.
                    return 0;
                }
            else if (GradingMethod == StringTable.Get(805510869)) //GradingMethods.ByPerGame
                try
                {
                    // This branch sorts every team from GetTeams by its SeasonStats property
                    // rather than by an entry looked up by Season, with no filtering. An exception
                    // raised while reading those values is caught below and yields 0.
                    m = new List<Team>();
                    if (StatCategory == StringTable.Get(805547029)) //StatCategories.PointsFor
                    {
                        m = (from t in SessionState.CurrentLeague.GetTeams() orderby t.SeasonStats.PointsForPerGame descending select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547930)) //StatCategories.PointsAgainst
                    {
                        m = (from t in SessionState.CurrentLeague.GetTeams() orderby t.SeasonStats.PointsAgainstPerGame select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547124)) //StatCategories.YardsFor
                    {
                        m = (from t in SessionState.CurrentLeague.GetTeams() orderby t.SeasonStats.YardsForPerGame descending select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547918)) //StatCategories.YardsAgainst
                    {
                        m = (from t in SessionState.CurrentLeague.GetTeams() orderby t.SeasonStats.YardsAgainstPerGame select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547111)) //StatCategories.RushingYardsFor
                    {
                        m = (from t in SessionState.CurrentLeague.GetTeams() orderby t.SeasonStats.TotalRushingYardsForPerGame descending select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805548022)) //StatCategories.RushingYardsAgainst
                    {
                        m = (from t in SessionState.CurrentLeague.GetTeams() orderby t.SeasonStats.TotalRushingYardsAgainstPerGame select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547080)) //StatCategories.PassingYardsFor
                    {
                        m = (from t in SessionState.CurrentLeague.GetTeams() orderby t.SeasonStats.TotalPassingYardsForPerGame descending select t).ToList();
                    }
                    else if (StatCategory == StringTable.Get(805547984)) //StatCategories.PassingYardsAgainst
                    {
                        m = (from t in SessionState.CurrentLeague.GetTeams() orderby t.SeasonStats.TotalPassingYardsAgainstPerGame select t).ToList();
                    }

                    return m.FindIndex(t => t.TeamID == a.TeamID) + 1;
                }
                catch (Exception)
                {
                    return 0;
                }
            else
                return 0;
        }

        #endregion

        #region "Public Team View Methods Region"

        /// <summary>
        /// Returns a DataTable containing the historical team stats of the specified team.
        /// </summary>
        public DataTable BuildSeasonHistoryTable(int TeamID)
        {
            // The team comes from SessionState.CurrentLeague, and the ranks below also read that
            // league, so history is computed against the session league even when this method is
            // called on another League object.
            Team team = SessionState.CurrentLeague.GetTeamById(TeamID);
            DataTable teamHistory = new DataTable(StringTable.Get(805567692));
            // Only the first column is typed; the others are string columns, so the values with
            // their ranks below are stored as formatted text.
            teamHistory.Columns.Add(StringTable.Get(805539409), typeof(int));
            teamHistory.Columns.Add(StringTable.Get(805530072));
            teamHistory.Columns.Add(StringTable.Get(805567539));
            teamHistory.Columns.Add(StringTable.Get(805541726));
            teamHistory.Columns.Add(StringTable.Get(805567534));
            teamHistory.Columns.Add(StringTable.Get(805567504));
            teamHistory.Columns.Add(StringTable.Get(805567499));
            teamHistory.Columns.Add(StringTable.Get(805565207));
            teamHistory.Columns.Add(StringTable.Get(805567490));
            teamHistory.Columns.Add(StringTable.Get(805551408));
            teamHistory.Columns.Add(StringTable.Get(805551554));

            PlayerStats ps;
            DataRow dr;

            // Adds one row per entry in StatsCollection, in stored order. A team with no entries
            // gives an empty table that still has its columns.
            foreach (PlayerStats ts in team.StatsCollection)
            {
                dr = teamHistory.NewRow();
                dr[StringTable.Get(805539409)] = TeamID;
                dr[StringTable.Get(805530072)] = ts.Season.ToString();
                dr[StringTable.Get(805567539)] = string.Format(StringTable.Get(805567604), ts.Wins, ts.Losses, ts.Ties);
                // Each of these six cells formats a per-game value with two ranks: the first uses
                // the grading key of ComputeTeamRank's first branch and the second uses the key of
                // its second branch. That is twelve ComputeTeamRank calls per season row, each
                // sorting every team, so 32 teams and 10 seasons mean 120 sorts of 32 teams. A
                // rank shown as 0 comes from ComputeTeamRank's fallback.
                dr[StringTable.Get(805567504)] = string.Format(StringTable.Get(805547052), ts.PointsForPerGame, ComputeTeamRank(team, ts.Season, StringTable.Get(805547029), StringTable.Get(805547013)), ComputeTeamRank(team, ts.Season, StringTable.Get(805547029), StringTable.Get(805510869)));
                dr[StringTable.Get(805567499)] = string.Format(StringTable.Get(805547052), ts.PointsAgainstPerGame, ComputeTeamRank(team, ts.Season, StringTable.Get(805547930), StringTable.Get(805547013)), ComputeTeamRank(team, ts.Season, StringTable.Get(805547930), StringTable.Get(805510869)));
                dr[StringTable.Get(805565207)] = string.Format(StringTable.Get(805547052), ts.YardsForPerGame, ComputeTeamRank(team, ts.Season, StringTable.Get(805547124), StringTable.Get(805547013)), ComputeTeamRank(team, ts.Season, StringTable.Get(805547124), StringTable.Get(805510869)));
                dr[StringTable.Get(805567490)] = string.Format(StringTable.Get(805547052), ts.YardsAgainstPerGame, ComputeTeamRank(team, ts.Season, StringTable.Get(805547918), StringTable.Get(805547013)), ComputeTeamRank(team, ts.Season, StringTable.Get(805547918), StringTable.Get(805510869)));
                dr[StringTable.Get(805551408)] = string.Format(StringTable.Get(805547052), ts.TotalRushingYardsForPerGame, ComputeTeamRank(team, ts.Season, StringTable.Get(805547111), StringTable.Get(805547013)), ComputeTeamRank(team, ts.Season, StringTable.Get(805547111), StringTable.Get(805510869)));
                dr[StringTable.Get(805551554)] = string.Format(StringTable.Get(805547052), ts.TotalPassingYardsForPerGame, ComputeTeamRank(team, ts.Season, StringTable.Get(805547080), StringTable.Get(805547013)), ComputeTeamRank(team, ts.Season, StringTable.Get(805547080), StringTable.Get(805510869)));
                
                //Add Awards
                if (ts.WCWins == 1)
                {
                    // These four checks all write the same cell and run in order, so when several
                    // counters equal 1 the last match wins. Each check tests only for exactly 1,
                    // and when none match the cell stays DBNull.
                    dr[StringTable.Get(805567534)] = StringTable.Get(805567590);
                }
                if (ts.DCWins == 1)
                {
                    dr[StringTable.Get(805567534)] = StringTable.Get(805567552);
                }
                if (ts.CCWins == 1)
                {
                    dr[StringTable.Get(805567534)] = StringTable.Get(805568427);
                }
                if (ts.Championships == 1)
                {
                    dr[StringTable.Get(805567534)] = StringTable.Get(805568404);
                }

                //Add playoff records
                ps = team.PlayoffStatsCollection.FirstOrDefault(s => s.Season == ts.Season);
                // Finds the playoff entry for the same season. Without one, the cell gets a fixed
                // StringTable text instead of a record.
                if (ps != null)
                {
                    // Only wins and losses go into this record; playoff ties are not shown.
                    dr[StringTable.Get(805541726)] = string.Format(StringTable.Get(805568509), ps.Wins, ps.Losses);
                }
                else
                {
                    dr[StringTable.Get(805541726)] = StringTable.Get(805568491);
                }

                // The row is added only after all its cells are set, so a failure inside the loop
                // leaves that season's row out of the table.
                teamHistory.Rows.Add(dr);
            }

            return teamHistory;
        }
        
        /// <summary>
        /// Rebuilds the full versus table for TeamID and returns the first row matching TeamID and
        /// DestinationTeamName. It returns null when nothing matches, including for the team's own
        /// name, because that team is left out of the table. Each call builds the whole table
        /// again, so calling this in a loop costs one table build per call.
        /// </summary>
        public DataRow SelectStatsRow(int TeamID, string DestinationTeamName)
        {
            DataTable vs = BuildVersusRecordsTable(TeamID);

            // A DataTable.Select filter writes a literal quote inside a quoted string as two
            // quotes, so doubling them keeps a name with an apostrophe from breaking the
            // expression. The filter is built from StringTable fragments around the ID and the
            // escaped name.
            DataRow dr = Enumerable.FirstOrDefault<DataRow>(vs.Select(string.Concat(new object[] { StringTable.Get(805568485), TeamID, StringTable.Get(805568465), DestinationTeamName.Replace("'", "''"), StringTable.Get(805528014) })));

            return dr;
        }

        /// <summary>
        /// Returns a DataTable containing the versus stats of the specified team.
        /// </summary>
        public DataTable BuildVersusRecordsTable(int TeamID)
        {
            // Adds one row per other team, holding regular-season and playoff results against it.
            DataTable versus = new DataTable(StringTable.Get(805568455));
            versus.Columns.Add(StringTable.Get(805539409), typeof(int)); //TeamID
            versus.Columns.Add(StringTable.Get(805568298)); //Opponent
            versus.Columns.Add(StringTable.Get(805547386), typeof(int)); //Wins
            versus.Columns.Add(StringTable.Get(805547383), typeof(int)); //Losses
            versus.Columns.Add(StringTable.Get(805547362), typeof(int)); //Ties
            versus.Columns.Add(StringTable.Get(805568281), typeof(int));
            versus.Columns.Add(StringTable.Get(805568266), typeof(int));
            versus.Columns.Add(StringTable.Get(805568369), typeof(int));

            // The perspective team comes from SessionState.CurrentLeague while opponents come from
            // this.GetTeams(), so both must be the same league for the opponent IDs to line up
            // with the Versus dictionary keys.
            Team t = SessionState.CurrentLeague.GetTeamById(TeamID);

            DataRow dr;
            foreach (Team d in this.GetTeams())
            {
                // Skipping the team itself gives the table one fewer row than GetTeams returns.
                if (d.TeamID != TeamID)
                {
                    dr = versus.NewRow();

                    dr[StringTable.Get(805539409)] = TeamID;
                    dr[StringTable.Get(805568298)] = d.TeamName;

                    // The Versus dictionaries are keyed by opponent TeamID. Each read is guarded
                    // by ContainsKey, so an opponent with no entry gets 0 instead of a
                    // KeyNotFoundException. Example: with wins {5: 2} and opponent 7, Wins is 0.
                    if (t.VersusTeamWins.ContainsKey(d.TeamID))
                    {
                        dr[StringTable.Get(805547386)] = t.VersusTeamWins[d.TeamID];
                    }
                    else
                    {
                        dr[StringTable.Get(805547386)] = 0;
                    }

                    if (t.VersusTeamLosses.ContainsKey(d.TeamID))
                    {
                        dr[StringTable.Get(805547383)] = t.VersusTeamLosses[d.TeamID];
                    }
                    else
                    {
                        dr[StringTable.Get(805547383)] = 0;
                    }

                    if (t.VersusTeamTies.ContainsKey(d.TeamID))
                    {
                        dr[StringTable.Get(805547362)] = t.VersusTeamTies[d.TeamID];
                    }
                    else
                    {
                        dr[StringTable.Get(805547362)] = 0;
                    }

                    //Playoff Wins, Losses, Ties
                    if (t.VersusTeamPlayoffWins.ContainsKey(d.TeamID))
                    {
                        dr[StringTable.Get(805568281)] = t.VersusTeamPlayoffWins[d.TeamID];
                    }
                    else
                    {
                        dr[StringTable.Get(805568281)] = 0;
                    }
                    if (t.VersusTeamPlayoffLosses.ContainsKey(d.TeamID))
                    {
                        dr[StringTable.Get(805568266)] = t.VersusTeamPlayoffLosses[d.TeamID];
                    }
                    else
                    {
                        dr[StringTable.Get(805568266)] = 0;
                    }
                    if (t.VersusTeamPlayoffTies.ContainsKey(d.TeamID))
                    {
                        dr[StringTable.Get(805568369)] = t.VersusTeamPlayoffTies[d.TeamID];
                    }
                    else
                    {
                        dr[StringTable.Get(805568369)] = 0;
                    }
                    versus.Rows.Add(dr);
                }
            }

            return versus;
        }
        
        #endregion

        #region "Public Player Table Methods Region"

        /// <summary>
        /// Rows come from GetRetiredPlayers, each filled by Player.PlayerAttributeAndTeamDataRow,
        /// so that method must write cells under these same StringTable keys.
        /// </summary>
        public DataTable BuildPlayerRosterTable()
        {
            DataTable tab = new DataTable(StringTable.Get(805541067));

            //add columns
            tab.Columns.Add(StringTable.Get(805539409), typeof(int));
            tab.Columns.Add(StringTable.Get(805504724));
            tab.Columns.Add(StringTable.Get(805503984));
            tab.Columns.Add(StringTable.Get(805503794));
            tab.Columns.Add(StringTable.Get(805503748), typeof(int));

            // The remaining columns are typed int, so values written to them must convert to int
            // or the assignment throws.
            tab.Columns.Add(StringTable.Get(805563157), typeof(int));
            tab.Columns.Add(StringTable.Get(805563151), typeof(int));
            tab.Columns.Add(StringTable.Get(805503730), typeof(int));
            tab.Columns.Add(StringTable.Get(805563257), typeof(int));
            tab.Columns.Add(StringTable.Get(805563251), typeof(int));
            tab.Columns.Add(StringTable.Get(805563245), typeof(int));
            tab.Columns.Add(StringTable.Get(805563239), typeof(int));
            tab.Columns.Add(StringTable.Get(805563217), typeof(int));
            tab.Columns.Add(StringTable.Get(805563211), typeof(int));
            tab.Columns.Add(StringTable.Get(805563205), typeof(int));
            tab.Columns.Add(StringTable.Get(805563071), typeof(int));
            tab.Columns.Add(StringTable.Get(805506342), typeof(int));

            foreach (Player p in this.GetRetiredPlayers())
            {
                tab.Rows.Add(p.PlayerAttributeAndTeamDataRow(tab.NewRow()));
            }

            return tab;
        }

        /// <summary>
        /// Takes every player in the league, sorted by Team.GetPlayersSortedList with the given
        /// key, and keeps only those with InjurySeverity above 0. The table keeps that sorted
        /// order.
        /// </summary>
        public DataTable BuildInjuryReportTable()
        {
            DataTable tab = new DataTable(StringTable.Get(805541067));

            //add columns
            tab.Columns.Add(StringTable.Get(805539409), typeof(int));
            tab.Columns.Add(StringTable.Get(805503984));
            tab.Columns.Add(StringTable.Get(805504724));
            tab.Columns.Add(StringTable.Get(805503794));
            
            tab.Columns.Add(StringTable.Get(805532050));
            tab.Columns.Add(StringTable.Get(805555068));
            
            foreach (Player p in Team.GetPlayersSortedList(StringTable.Get(805503941), this.GetEveryPlayer()))
            {
                // Because the list is sorted before filtering, rows appear in sort order. A
                // severity of 0 or below counts as uninjured and is skipped.
                if (p.InjurySeverity > 0)
                {
                    tab.Rows.Add(p.PlayerInjuryRow(tab.NewRow()));
                }
            }

            return tab;
        }

        #endregion

        #region "Public Message View Methods Region"

        /// <summary>
        /// Builds the HTML in this order: report text from BuildReportText, opening fragments, one
        /// block per message with alternating row markup and an optional team logo, then a closing
        /// fragment and BuildReportHeader's output. With a TeamID, it includes messages for that
        /// team plus those with TeamID 0, in GetMessages order. With null, only TeamID 0 messages
        /// appear, sorted by Week, then Type, then FromTeamID.
        /// </summary>
        public string RenderMessagesHtml(Enums.HtmlFormat PublishDestination, int? TeamID)
        {
            bool l = false;
            StringBuilder sb = new StringBuilder();

            // The first argument is true exactly when the destination is External.
            sb.Append(SessionState.CurrentLeague.BuildReportText(PublishDestination == Enums.HtmlFormat.External, PublishDestination));
            sb.Append(StringTable.Get(805527815));
            sb.Append(StringTable.Get(805568354));

            List<Message> msgs;
            
            if (TeamID != null)
            {
                // The cast unwraps the nullable; the null case goes to the other branch.
                msgs = (from m in this.GetMessages() where m.TeamID == (int)TeamID || m.TeamID == 0 select m).ToList();
            }
            else
            {
                msgs = (from m in this.GetMessages() where m.TeamID == 0 orderby m.Week, m.Type, m.FromTeamID select m).ToList();
            }

            // An empty list appends a placeholder fragment, and the surrounding fragments are
            // still written.
            if (msgs.Count == 0)
            {
                sb.Append(StringTable.Get(805568168)); //NoMessages
            }

            // Caches logo markup per TeamID for this call only, so each team is looked up once
            // however many messages it has. The destination stays fixed for the call, so cached
            // entries always match it.
            Dictionary<int, string> teamLogos = new Dictionary<int, string>();

            foreach (Message msg in msgs)
            {
                // The flag flips before each message, so messages 1, 3 and 5 get the first row
                // fragment and messages 2 and 4 get the other.
                l = !l;

                sb.Append(l ? StringTable.Get(805527670) : StringTable.Get(805545874));
                
                sb.Append(StringTable.Get(805568250));
                // A message with TeamID 0 or below has no team to look up, so it gets a fixed
                // fragment instead of a logo.
                if (msg.TeamID > 0)
                {
                    string logo;

                    //find image
                    if (teamLogos.ContainsKey(msg.TeamID))
                    {
                        logo = teamLogos[msg.TeamID];
                    }
                    else if (PublishDestination == Enums.HtmlFormat.Internal)
                    {
                        logo = SessionState.CurrentLeague.GetTeamById(msg.TeamID).TeamLogo_Small_HTML_Internal;
                        teamLogos[msg.TeamID] = logo;
                    }
                    else
                    {
                        logo = SessionState.CurrentLeague.GetTeamById(msg.TeamID).TeamLogo_Small_HTML_External;
                        teamLogos[msg.TeamID] = logo;
                    }

                    sb.AppendFormat(StringTable.Get(805568221), logo);
                }
                else
                {
                    sb.Append(StringTable.Get(805527651));
                }
                sb.Append(StringTable.Get(805543316));
                
                sb.Append(StringTable.Get(805568195));
                sb.Append(msg.Text);
                sb.Append(StringTable.Get(805545977));
            }

            sb.Append(StringTable.Get(805527646));
            // BuildReportHeader's output is appended after the closing fragment, at the very end
            // of the string.
            sb.Append(BuildReportHeader(PublishDestination));

            return sb.ToString();
        }
        
        #endregion
    }
}
