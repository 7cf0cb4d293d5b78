/*
 * Builds a DataTable of per-player statistics for one category key s. It lays down six shared
 * columns, adds a column set chosen by looking s up among eight StringTable keys, picks a pool of
 * players, optionally trims it, and adds one row per surviving player. sideFilter chooses the pool
 * and stat source: career totals from a categoryJSON-selected source, or season totals from
 * GetTeamAndDraftPlayers. isStats then switches each source to its PlayoffStats or
 * CareerPlayoffStats member. When statFilter is on, eight thresholds at 60% of the pool's maxima
 * are fixed before the loop, and each player must beat the one tied to s.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PFS
{
    public sealed partial class League
    {
        /// <summary>
        /// s is both the table name and the category key, teamid 0 means no team filter, and pos
        /// reaches the position matchers through PlayerFilterState. A null s, or one that matches
        /// none of the eight keys, still yields a table: it has only the six shared columns, and
        /// with statFilter on, no player is rejected by the threshold test.
        /// </summary>
        public DataTable BuildPlayerStatsTable(string s, int teamid, bool sideFilter, string pos, bool statFilter, string categoryJSON, bool isStats, bool qualifyingFilter)
        {
            // Only PositionCode is set before the instance's matcher methods are handed to Where
            // as predicates; the same instance serves whichever branch runs.
            PlayerFilterState filterState = new PlayerFilterState();
            filterState.PositionCode = pos;
            DataTable table = new DataTable(s);
            // These six columns come first for every category. Team holds the team's abbreviation,
            // as PlayerStatDataRow fills it.
            table.Columns.Add("PlayerID", typeof(int));
            // Columns added without a type, here Player, Team and Position, get the DataColumn
            // default type, string.
            table.Columns.Add("Player");
            table.Columns.Add("Team");
            table.Columns.Add("Games", typeof(int));
            table.Columns.Add("GS", typeof(int));
            table.Columns.Add("Position");
            // Maps each of the eight category keys from StringTable to the index the switch below
            // uses for its extra columns. Dictionary.Add throws ArgumentException if two lookups
            // return the same string, so the keys must be distinct. Matching is ordinal and
            // case-sensitive because no comparer is passed.
            Dictionary<string, int> dictionary = new Dictionary<string, int>(8);
            dictionary.Add(StringTable.Get(805551554), 0);
            dictionary.Add(StringTable.Get(805551408), 1);
            dictionary.Add(StringTable.Get(805551406), 2);
            dictionary.Add(StringTable.Get(805521609), 3);
            dictionary.Add(StringTable.Get(805565396), 4);
            dictionary.Add(StringTable.Get(805565241), 5);
            dictionary.Add(StringTable.Get(805565239), 6);
            dictionary.Add(StringTable.Get(805526682), 7);
            Dictionary<string, int> dictionary2 = dictionary;
            int num2 = 0;
            // The null check matters because TryGetValue throws ArgumentNullException on a null
            // key. A null or unknown s skips the switch and leaves only the shared columns.
            if ((s != null) && dictionary2.TryGetValue(s, out num2))
            {
                switch (num2)
                {
                    // Each case appends its own columns after the shared six. Names such as TD,
                    // Lng, Avg and PassingYards recur across cases with the same types. Any row
                    // writer must use exactly these names, since indexing a DataRow by an absent
                    // column name throws.
                    case 0:
                        table.Columns.Add("PassingAttempts", typeof(int));
                        table.Columns.Add("PassingCompletions", typeof(int));
                        table.Columns.Add("Intelligence", typeof(int));
                        table.Columns.Add("TD", typeof(int));
                        table.Columns.Add("PassingYards", typeof(int));
                        table.Columns.Add("PassingRating", typeof(double));
                        table.Columns.Add("Pct", typeof(double));
                        table.Columns.Add("Lng", typeof(int));
                        table.Columns.Add("Y/A", typeof(double));
                        table.Columns.Add("Y/C", typeof(double));
                        table.Columns.Add("TD%", typeof(double));
                        table.Columns.Add("INT%", typeof(double));
                        table.Columns.Add("SckPct", typeof(double));
                        break;

                    case 1:
                        table.Columns.Add("PassingAttempts", typeof(int));
                        table.Columns.Add("PassingYards", typeof(int));
                        table.Columns.Add("TD", typeof(int));
                        table.Columns.Add("Avg", typeof(double));
                        table.Columns.Add("Fmb", typeof(int));
                        table.Columns.Add("Fml", typeof(int));
                        table.Columns.Add("Lng", typeof(int));
                        table.Columns.Add("Drp", typeof(int));
                        break;

                    case 2:
                        table.Columns.Add("Catches", typeof(int));
                        table.Columns.Add("PassingYards", typeof(int));
                        table.Columns.Add("Avg", typeof(double));
                        table.Columns.Add("TD", typeof(int));
                        table.Columns.Add("Lng", typeof(int));
                        table.Columns.Add("Drp", typeof(int));
                        table.Columns.Add("Fmb", typeof(int));
                        table.Columns.Add("Fml", typeof(int));
                        break;

                    case 3:
                        table.Columns.Add("Intelligence", typeof(int));
                        table.Columns.Add("Tackling", typeof(int));
                        table.Columns.Add("Sacks", typeof(int));
                        table.Columns.Add("FFum", typeof(int));
                        table.Columns.Add("DefTD", typeof(int));
                        table.Columns.Add("PDef", typeof(int));
                        table.Columns.Add("MTkl", typeof(int));
                        table.Columns.Add("TkFL", typeof(int));
                        table.Columns.Add("S", typeof(int));
                        table.Columns.Add("BFG", typeof(int));
                        table.Columns.Add("BPAT", typeof(int));
                        table.Columns.Add("BPu", typeof(int));
                        break;

                    case 4:
                        table.Columns.Add("PuntRets", typeof(int));
                        table.Columns.Add("PuntYards", typeof(int));
                        table.Columns.Add("PuntRetTD", typeof(int));
                        table.Columns.Add("PuntRAvg", typeof(double));
                        table.Columns.Add("KRets", typeof(int));
                        table.Columns.Add("KRetYards", typeof(int));
                        table.Columns.Add("KRetTD", typeof(int));
                        table.Columns.Add("KRAvg", typeof(double));
                        break;

                    case 5:
                        table.Columns.Add("Punts", typeof(int));
                        table.Columns.Add("PuntYards", typeof(int));
                        table.Columns.Add("PI20", typeof(double));
                        table.Columns.Add("FGAtt", typeof(int));
                        table.Columns.Add("FGM", typeof(int));
                        table.Columns.Add("FG%", typeof(double));
                        table.Columns.Add("XPAtt", typeof(int));
                        table.Columns.Add("XPM", typeof(int));
                        table.Columns.Add("XP%", typeof(double));
                        break;

                    case 6:
                        table.Columns.Add("Plays", typeof(int));
                        table.Columns.Add("Pen", typeof(int));
                        table.Columns.Add("PenYds", typeof(int));
                        break;

                    // Case 7 is the only category with no entry in the stat filter maps further
                    // down, so under statFilter it lets every player through.
                    case 7:
                        table.Columns.Add("Pancakes", typeof(int));
                        table.Columns.Add("SckA", typeof(int));
                        break;
                }
            }
            // Thresholds for the statFilter test, one per stat a category can be judged on. They
            // stay 0 unless statFilter is on and the pool is non-empty, and only those matched to
            // s are read.
            int num10 = 0;
            int num11 = 0;
            int num12 = 0;
            int num13 = 0;
            int num14 = 0;
            int num15 = 0;
            int num16 = 0;
            int num17 = 0;
            // sideFilter true builds from a categoryJSON-chosen pool, judges career totals and
            // passes true to PlayerStatDataRow. False always uses GetTeamAndDraftPlayers, judges
            // SeasonStats or PlayoffStats and passes false.
            if (sideFilter)
            {
                List<Player> list;
                // categoryJSON is compared with ==, which is ordinal and case-sensitive. Null,
                // empty or OVR takes GetEveryPlayer, OFF takes GetTeamAndDraftPlayers and DEF
                // takes GetRetiredPlayers, each filtered by a different PlayerFilterState matcher.
                // Any other value, lowercase ones included, gives an empty list and so a table
                // with columns but no rows.
                if (string.IsNullOrEmpty(categoryJSON) || (categoryJSON == "OVR"))
                {
                    list = this.GetEveryPlayer().Where<Player>(new Func<Player, bool>(filterState.MatchesPositionCode)).ToList<Player>();
                }
                else if (categoryJSON == "OFF")
                {
                    list = this.GetTeamAndDraftPlayers().Where<Player>(new Func<Player, bool>(filterState.MatchesPositionCodeAlt)).ToList<Player>();
                }
                else if (categoryJSON == "DEF")
                {
                    list = this.GetRetiredPlayers().Where<Player>(new Func<Player, bool>(filterState.MatchesPositionCodeSecond)).ToList<Player>();
                }
                else
                {
                    list = new List<Player>();
                }
                // The qualifying trim runs before the maxima are taken. The thresholds are
                // therefore 60% of the best among players that passed IsPlayerWithinLimits, not of
                // the whole pool.
                if (qualifyingFilter)
                {
                    list = list.Where<Player>(new Func<Player, bool>(GameDataUtilities.IsPlayerWithinLimits)).ToList<Player>();
                }
                // isStats true reads CareerPlayoffStats and false reads CareerStats. The switch is
                // repeated for both so that each threshold and its test use one source.
                if (isStats)
                {
                    // The Count check is needed because Enumerable.Max throws
                    // InvalidOperationException on an empty sequence of int. All eight maxima are
                    // taken even though s selects at most a few of them.
                    if (statFilter && (list.Count > 0))
                    {
                        // Each threshold is the pool maximum times 0.6, truncated toward zero by
                        // the int cast. A top value of 153 gives 91.8, so 91, and a player needs
                        // 92 or more. A top value of 1 gives 0, so one attempt passes; a top value
                        // of 0 also gives 0, and because the test is strict nobody passes.
                        num10 = (int)(list.Max(p => p.CareerPlayoffStats.RushingAttempts) * 0.6);
                        num11 = (int)(list.Max(p => p.CareerPlayoffStats.Catches) * 0.6);
                        num12 = (int)(list.Max(p => p.CareerPlayoffStats.Tackles) * 0.6);
                        num13 = (int)(list.Max(p => p.CareerPlayoffStats.Pancakes) * 0.6);
                        // Returns are judged as one sum per player. A top sum of 20 gives
                        // threshold 12, so a player with 8 punt returns and 5 kickoff returns (13)
                        // passes.
                        num14 = (int)(list.Max(p => p.CareerPlayoffStats.PuntReturns + p.CareerPlayoffStats.KickoffReturns) * 0.6);
                        num15 = (int)(list.Max(p => p.CareerPlayoffStats.FGMade) * 0.6);
                        num16 = (int)(list.Max(p => p.CareerPlayoffStats.XPMade) * 0.6);
                        num17 = (int)(list.Max(p => p.CareerPlayoffStats.Punts) * 0.6);
                    }
                }
                else if (statFilter && (list.Count > 0))
                {
                    // Same eight thresholds as above, taken from CareerStats when isStats is
                    // false.
                    num10 = (int)(list.Max(p => p.CareerStats.RushingAttempts) * 0.6);
                    num11 = (int)(list.Max(p => p.CareerStats.Catches) * 0.6);
                    num12 = (int)(list.Max(p => p.CareerStats.Tackles) * 0.6);
                    num13 = (int)(list.Max(p => p.CareerStats.Pancakes) * 0.6);
                    num14 = (int)(list.Max(p => p.CareerStats.PuntReturns + p.CareerStats.KickoffReturns) * 0.6);
                    num15 = (int)(list.Max(p => p.CareerStats.FGMade) * 0.6);
                    num16 = (int)(list.Max(p => p.CareerStats.XPMade) * 0.6);
                    num17 = (int)(list.Max(p => p.CareerStats.Punts) * 0.6);
                }
                // Thresholds come from the whole pool, before the teamid check below. With a team
                // chosen, a player is still measured against the top value in the full pool.
                foreach (Player player in list)
                {
                    // With statFilter off, every player in the pool goes straight to the team
                    // check.
                    if (statFilter)
                    {
                        // flag starts true, so a player is kept whenever s is null or is not one
                        // of the seven keys mapped below.
                        bool flag = true;
                        if (isStats)
                        {
                            // Holds the first seven of the eight keys with the same indices as the
                            // column map. The eighth category's key is absent, so its players are
                            // never rejected here. The map is rebuilt for each player, but its
                            // result depends only on s and is the same across the loop.
                            Dictionary<string, int> dictionary3 = new Dictionary<string, int>(7);
                            dictionary3.Add(StringTable.Get(805551554), 0);
                            dictionary3.Add(StringTable.Get(805551408), 1);
                            dictionary3.Add(StringTable.Get(805551406), 2);
                            dictionary3.Add(StringTable.Get(805521609), 3);
                            dictionary3.Add(StringTable.Get(805565396), 4);
                            dictionary3.Add(StringTable.Get(805565241), 5);
                            dictionary3.Add(StringTable.Get(805565239), 6);
                            Dictionary<string, int> dictionary4 = dictionary3;
                            int num18 = 0;
                            if ((s != null) && dictionary4.TryGetValue(s, out num18))
                            {
                                switch (num18)
                                {
                                    // Index 0 uses the stats object's own Qualified flag instead
                                    // of a threshold, so num10 to num17 play no part for that
                                    // category.
                                    case 0:
                                    {
                                        flag = player.CareerPlayoffStats.Qualified;
                                        break;
                                    }
                                    case 1:
                                    {
                                        flag = player.CareerPlayoffStats.RushingAttempts > num10;
                                        break;
                                    }
                                    case 2:
                                    {
                                        flag = player.CareerPlayoffStats.Catches > num11;
                                        break;
                                    }
                                    case 3:
                                    {
                                        flag = player.CareerPlayoffStats.Tackles > num12;
                                        break;
                                    }
                                    case 4:
                                    {
                                        flag = player.CareerPlayoffStats.Pancakes > num13;
                                        break;
                                    }
                                    case 5:
                                    {
                                        flag = (player.CareerPlayoffStats.PuntReturns + player.CareerPlayoffStats.KickoffReturns) > num14;
                                        break;
                                    }
                                    case 6:
                                    {
                                        // Index 6 keeps a player who beats any one of three
                                        // thresholds. With top FGMade 30 (threshold 18), top
                                        // XPMade 50 (30) and top Punts 80 (48), a player with 10
                                        // field goals, 12 extra points and 60 punts stays because
                                        // 60 > 48.
                                        flag = ((player.CareerPlayoffStats.FGMade > num15) || (player.CareerPlayoffStats.XPMade > num16)) || (player.CareerPlayoffStats.Punts > num17);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Mirror of the map above for the CareerStats side. Its indices must
                            // match those of the column map and of the isStats map, or a test
                            // would pair with a different category than its columns.
                            Dictionary<string, int> dictionary5 = new Dictionary<string, int>(7);
                            dictionary5.Add(StringTable.Get(805551554), 0);
                            dictionary5.Add(StringTable.Get(805551408), 1);
                            dictionary5.Add(StringTable.Get(805551406), 2);
                            dictionary5.Add(StringTable.Get(805521609), 3);
                            dictionary5.Add(StringTable.Get(805565396), 4);
                            dictionary5.Add(StringTable.Get(805565241), 5);
                            dictionary5.Add(StringTable.Get(805565239), 6);
                            Dictionary<string, int> dictionary6 = dictionary5;
                            int num19 = 0;
                            if ((s != null) && dictionary6.TryGetValue(s, out num19))
                            {
                                switch (num19)
                                {
                                    case 0:
                                    {
                                        flag = player.CareerStats.Qualified;
                                        break;
                                    }
                                    case 1:
                                    {
                                        flag = player.CareerStats.RushingAttempts > num10;
                                        break;
                                    }
                                    case 2:
                                    {
                                        flag = player.CareerStats.Catches > num11;
                                        break;
                                    }
                                    case 3:
                                    {
                                        flag = player.CareerStats.Tackles > num12;
                                        break;
                                    }
                                    case 4:
                                    {
                                        flag = player.CareerStats.Pancakes > num13;
                                        break;
                                    }
                                    case 5:
                                    {
                                        flag = (player.CareerStats.PuntReturns + player.CareerStats.KickoffReturns) > num14;
                                        break;
                                    }
                                    case 6:
                                    {
                                        flag = ((player.CareerStats.FGMade > num15) || (player.CareerStats.XPMade > num16)) || (player.CareerStats.Punts > num17);
                                        break;
                                    }
                                }
                            }
                        }
                        // continue skips the player before any row is created, so a rejected
                        // player leaves no empty row behind.
                        if (!flag)
                        {
                            continue;
                        }
                    }
                    // teamid 0 keeps all teams. Any other value keeps only players whose TeamID
                    // equals it, so an id with no players gives no rows.
                    if (teamid == 0)
                    {
                        // The row comes from this table's NewRow, so it carries the columns built
                        // above; it joins the table only through Rows.Add. The true argument marks
                        // the sideFilter branch, and isStats is forwarded unchanged.
                        table.Rows.Add(player.PlayerStatDataRow(table.NewRow(), s, true, isStats));
                    }
                    else if (player.TeamID == teamid)
                    {
                        table.Rows.Add(player.PlayerStatDataRow(table.NewRow(), s, true, isStats));
                    }
                }
            }
            else
            {
                // The season branch always starts from GetTeamAndDraftPlayers, matched with
                // MatchesPositionCodeThird; categoryJSON is not read here.
                List<Player> list2 = this.GetTeamAndDraftPlayers().Where<Player>(new Func<Player, bool>(filterState.MatchesPositionCodeThird)).ToList<Player>();
                if (qualifyingFilter)
                {
                    // Same order as the other branch: trim first, then take maxima from what
                    // remains.
                    list2 = list2.Where<Player>(new Func<Player, bool>(GameDataUtilities.IsPlayerWithinLimits)).ToList<Player>();
                }
                // isStats true reads PlayoffStats and false reads SeasonStats, for both the
                // thresholds and the per-player tests.
                if (isStats)
                {
                    if (statFilter && (list2.Count > 0))
                    {
                        // A top PlayoffStats.Tackles of 47 gives 28.2, so 28, and a player then
                        // needs 29 tackles to pass.
                        num10 = (int)(list2.Max(p => p.PlayoffStats.RushingAttempts) * 0.6);
                        num11 = (int)(list2.Max(p => p.PlayoffStats.Catches) * 0.6);
                        num12 = (int)(list2.Max(p => p.PlayoffStats.Tackles) * 0.6);
                        num13 = (int)(list2.Max(p => p.PlayoffStats.Pancakes) * 0.6);
                        num14 = (int)(list2.Max(p => p.PlayoffStats.PuntReturns + p.PlayoffStats.KickoffReturns) * 0.6);
                        num15 = (int)(list2.Max(p => p.PlayoffStats.FGMade) * 0.6);
                        num16 = (int)(list2.Max(p => p.PlayoffStats.XPMade) * 0.6);
                        num17 = (int)(list2.Max(p => p.PlayoffStats.Punts) * 0.6);
                    }
                }
                else if (statFilter && (list2.Count > 0))
                {
                    num10 = (int)(list2.Max(p => p.SeasonStats.RushingAttempts) * 0.6);
                    num11 = (int)(list2.Max(p => p.SeasonStats.Catches) * 0.6);
                    num12 = (int)(list2.Max(p => p.SeasonStats.Tackles) * 0.6);
                    num13 = (int)(list2.Max(p => p.SeasonStats.Pancakes) * 0.6);
                    num14 = (int)(list2.Max(p => p.SeasonStats.PuntReturns + p.SeasonStats.KickoffReturns) * 0.6);
                    num15 = (int)(list2.Max(p => p.SeasonStats.FGMade) * 0.6);
                    num16 = (int)(list2.Max(p => p.SeasonStats.XPMade) * 0.6);
                    num17 = (int)(list2.Max(p => p.SeasonStats.Punts) * 0.6);
                }
                // As in the other branch, the thresholds were fixed over the whole list before
                // this loop and ahead of the team check.
                foreach (Player player2 in list2)
                {
                    if (statFilter)
                    {
                        // flag2 starts true, so an s outside the seven mapped keys keeps the
                        // player.
                        bool flag2 = true;
                        if (isStats)
                        {
                            // Rebuilt for each player with the same seven keys and indices as the
                            // other maps; the eighth key is again missing.
                            Dictionary<string, int> dictionary7 = new Dictionary<string, int>(7);
                            dictionary7.Add(StringTable.Get(805551554), 0);
                            dictionary7.Add(StringTable.Get(805551408), 1);
                            dictionary7.Add(StringTable.Get(805551406), 2);
                            dictionary7.Add(StringTable.Get(805521609), 3);
                            dictionary7.Add(StringTable.Get(805565396), 4);
                            dictionary7.Add(StringTable.Get(805565241), 5);
                            dictionary7.Add(StringTable.Get(805565239), 6);
                            Dictionary<string, int> dictionary8 = dictionary7;
                            int num20 = 0;
                            if ((s != null) && dictionary8.TryGetValue(s, out num20))
                            {
                                switch (num20)
                                {
                                    case 0:
                                    {
                                        flag2 = player2.PlayoffStats.Qualified;
                                        break;
                                    }
                                    case 1:
                                    {
                                        flag2 = player2.PlayoffStats.RushingAttempts > num10;
                                        break;
                                    }
                                    case 2:
                                    {
                                        flag2 = player2.PlayoffStats.Catches > num11;
                                        break;
                                    }
                                    case 3:
                                    {
                                        flag2 = player2.PlayoffStats.Tackles > num12;
                                        break;
                                    }
                                    case 4:
                                    {
                                        flag2 = player2.PlayoffStats.Pancakes > num13;
                                        break;
                                    }
                                    case 5:
                                    {
                                        flag2 = (player2.PlayoffStats.PuntReturns + player2.PlayoffStats.KickoffReturns) > num14;
                                        break;
                                    }
                                    case 6:
                                    {
                                        flag2 = ((player2.PlayoffStats.FGMade > num15) || (player2.PlayoffStats.XPMade > num16)) || (player2.PlayoffStats.Punts > num17);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // SeasonStats counterpart of the map above, with identical keys and
                            // indices so each index tests the same stat in both sources.
                            Dictionary<string, int> dictionary9 = new Dictionary<string, int>(7);
                            dictionary9.Add(StringTable.Get(805551554), 0);
                            dictionary9.Add(StringTable.Get(805551408), 1);
                            dictionary9.Add(StringTable.Get(805551406), 2);
                            dictionary9.Add(StringTable.Get(805521609), 3);
                            dictionary9.Add(StringTable.Get(805565396), 4);
                            dictionary9.Add(StringTable.Get(805565241), 5);
                            dictionary9.Add(StringTable.Get(805565239), 6);
                            Dictionary<string, int> dictionary10 = dictionary9;
                            int num21 = 0;
                            if ((s != null) && dictionary10.TryGetValue(s, out num21))
                            {
                                switch (num21)
                                {
                                    case 0:
                                    {
                                        flag2 = player2.SeasonStats.Qualified;
                                        break;
                                    }
                                    case 1:
                                    {
                                        flag2 = player2.SeasonStats.RushingAttempts > num10;
                                        break;
                                    }
                                    case 2:
                                    {
                                        flag2 = player2.SeasonStats.Catches > num11;
                                        break;
                                    }
                                    case 3:
                                    {
                                        flag2 = player2.SeasonStats.Tackles > num12;
                                        break;
                                    }
                                    case 4:
                                    {
                                        flag2 = player2.SeasonStats.Pancakes > num13;
                                        break;
                                    }
                                    case 5:
                                    {
                                        flag2 = (player2.SeasonStats.PuntReturns + player2.SeasonStats.KickoffReturns) > num14;
                                        break;
                                    }
                                    case 6:
                                    {
                                        flag2 = ((player2.SeasonStats.FGMade > num15) || (player2.SeasonStats.XPMade > num16)) || (player2.SeasonStats.Punts > num17);
                                        break;
                                    }
                                }
                            }
                        }
                        // Rejected players are dropped here, before NewRow, just as in the career
                        // branch.
                        if (!flag2)
                        {
                            continue;
                        }
                    }
                    // Same team rule as the other branch: 0 keeps everyone, any other id keeps
                    // exact TeamID matches only.
                    if (teamid == 0)
                    {
                        // false is the flag this branch passes where the career branch passes
                        // true; isStats is forwarded unchanged.
                        table.Rows.Add(player2.PlayerStatDataRow(table.NewRow(), s, false, isStats));
                    }
                    else if (player2.TeamID == teamid)
                    {
                        table.Rows.Add(player2.PlayerStatDataRow(table.NewRow(), s, false, isStats));
                    }
                }
            }
            // The table can come back with columns only: the pool may be empty, every player may
            // fail the tests, or no player may have the team id.
            return table;
        }
    }
}
