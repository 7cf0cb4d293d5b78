/*
 * Keeps a player's or league's record entries in four lists (game, season, playoff and career),
 * updates them from stat lines and renders them as HTML tables. A holder gets its entries either
 * from InitRecords, which fills every list with one entry per record kind, or from the position
 * constructor, which adds only the kinds that position tracks. EvaluateRecord is the write path:
 * it reads each stat through GetPropertyValue and takes over an entry when the new value is
 * strictly higher and meets any qualifying rule. It can also add a history message to the player.
 * CleanupRecords trims each list to one entry per record kind. The rendering methods read the
 * lists and look up players and teams through SessionState.CurrentLeague, so that league must be
 * loaded before they run.
 */
namespace PFS
{
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Marked both Serializable and a protobuf contract; the four list fields below carry protobuf
    /// tags 1 to 4, so renumbering or reusing a tag stops data saved under the old numbering from
    /// reading back into the right list.
    /// </summary>
    [Serializable, ProtoContract]
    public class Records
    {
        /// <summary>
        /// Single-game records; these are the only entries whose week EvaluateRecord fills in, and
        /// the only ones whose rendered table has week and opponent columns.
        /// </summary>
        [ProtoMember(1)]
        private List<RecordDetail> m_GameRecords = new List<RecordDetail>();
        /// <summary>
        /// Best values within one season; EvaluateRecord writes player, team, season and value here
        /// but leaves week and opponent as they were.
        /// </summary>
        [ProtoMember(2)]
        private List<RecordDetail> m_SeasonRecords = new List<RecordDetail>();
        /// <summary>
        /// Playoff records; EvaluateRecord stores the opponent here as well as player, team, season
        /// and value, but not the week.
        /// </summary>
        [ProtoMember(3)]
        private List<RecordDetail> m_PlayoffRecords = new List<RecordDetail>();
        /// <summary>
        /// Career totals. The position constructor leaves this list empty. The CareerRecords getter
        /// rebuilds a full set only when the field is null, not when it is merely empty.
        /// </summary>
        [ProtoMember(4)]
        private List<RecordDetail> m_CareerRecords = new List<RecordDetail>();

        /// <summary>
        /// Leaves all four lists as the empty ones from the field initializers; nothing is tracked
        /// until InitRecords runs, PopulateRecords fills a list, or a setter assigns one.
        /// </summary>
        public Records()
        {
        }

        /// <summary>
        /// Builds a holder for one player: the game, season and playoff lists get only the record
        /// kinds tracked for the given position, each tagged with playerid. For a kicker each of
        /// the three lists ends with seven entries, for a punter three. For a position
        /// PopulateRecords has no case for, all three stay empty. The career list keeps the empty
        /// list from its initializer.
        /// </summary>
        public Records(int playerid, Enums.Position pos)
        {
            // The lists are replaced before PopulateRecords runs, so its marker checks always see
            // an empty list and each position group is added exactly once per list.
            this.GameRecords = new List<RecordDetail>();
            this.SeasonRecords = new List<RecordDetail>();
            this.PlayoffRecords = new List<RecordDetail>();
            PopulateRecords(pos, Enums.RecordType.Game, playerid, this.GameRecords);
            PopulateRecords(pos, Enums.RecordType.Season, playerid, this.SeasonRecords);
            PopulateRecords(pos, Enums.RecordType.Playoff, playerid, this.PlayoffRecords);
        }

        /// <summary>
        /// Reduces every list to at most one entry per record kind, keeping the one with the
        /// highest Season. The outer loop runs over every Enums.Records value, so a kind absent
        /// from a list costs one scan and changes nothing. Reading CareerRecords here triggers its
        /// lazy fill when that field is null. A null game, season or playoff list is not handled.
        /// </summary>
        public void CleanupRecords()
        {
            // Enum.GetValues yields every value defined in Enums.Records, so each kind in the enum
            // is covered without listing it here.
            foreach (Enums.Records records in Enum.GetValues(typeof(Enums.Records)))
            {
                this.SortList(records, this.GameRecords);
                this.SortList(records, this.SeasonRecords);
                this.SortList(records, this.CareerRecords);
                this.SortList(records, this.PlayoffRecords);
            }
        }

        /// <summary>
        /// Repeatedly removes the second entry of kind r in descending-season order until at most
        /// one is left. Example: PassingYards entries with seasons 2, 5 and 3 sort to 5, 3, 2. The
        /// season 3 entry goes first, then the season 2 entry, leaving season 5. Each pass
        /// re-filters and re-sorts the whole list, so the cost grows with the square of the
        /// duplicate count.
        /// </summary>
        private void SortList(Enums.Records r, List<RecordDetail> f)
        {
            // The ordering does not affect the count; the loop ends as soon as zero or one entry
            // of this kind remains, so a list with no duplicates is left untouched.
            while (f.Where<RecordDetail>(a => (a.Record == r)).OrderByDescending<RecordDetail, int>(b => b.Season).Count<RecordDetail>() > 1)
            {
                // ElementAt(1) is the runner-up by season; the top entry is never the one removed.
                f.Remove(f.Where<RecordDetail>(a => (a.Record == r)).OrderByDescending<RecordDetail, int>(b => b.Season).ElementAt<RecordDetail>(1));
            }
        }

        /// <summary>
        /// Replaces all four lists with new ones holding one entry for every Enums.Records value,
        /// whatever the player's position, so each list ends with as many entries as the enum has
        /// values. Existing entries are dropped, not merged.
        /// </summary>
        public void InitRecords()
        {
            this.GameRecords = new List<RecordDetail>();
            this.SeasonRecords = new List<RecordDetail>();
            this.PlayoffRecords = new List<RecordDetail>();
            this.CareerRecords = new List<RecordDetail>();
            // A single pass over the enum builds the four lists in step, so position i in each
            // list holds the same record kind until something reorders or removes entries.
            foreach (Enums.Records records in Enum.GetValues(typeof(Enums.Records)))
            {
                // The third argument is the same one PopulateRecords passes the player id in, so
                // these entries carry player id 0. The renderers print the stored name rather than
                // a link for such entries.
                this.GameRecords.Add(new RecordDetail(records, Enums.RecordType.Game, 0));
                this.SeasonRecords.Add(new RecordDetail(records, Enums.RecordType.Season, 0));
                this.PlayoffRecords.Add(new RecordDetail(records, Enums.RecordType.Playoff, 0));
                this.CareerRecords.Add(new RecordDetail(records, Enums.RecordType.Career, 0));
            }
        }

        /// <summary>
        /// Appends the record kinds tracked for a position to the given list, each tagged with
        /// recordtype and playerid. It is static, so it can fill any list, not only this object's.
        /// Whether anything is added depends only on one marker kind per group; the other kinds in
        /// the group are not checked. A second call on the same list therefore adds nothing.
        /// Positions without a case return with the list unchanged.
        /// </summary>
        public static void PopulateRecords(Enums.Position pos, Enums.RecordType recordtype, int playerid, List<RecordDetail> list)
        {
            // Each case returns right after its group, so at most one group is ever added per
            // call.
            switch (pos)
            {
                case Enums.Position.QB:
                    // PassingAttempts is the marker for the quarterback group of eight, which also
                    // includes two rushing kinds.
                    if (!list.Exists(a => (a.Record == Enums.Records.PassingAttempts)))
                    {
                        list.Add(new RecordDetail(Enums.Records.PassingAttempts, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.PassingCompletions, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.PassingInterceptions, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.PassingYards, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.PassingTouchdowns, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.PassingRating, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.RushingTouchdowns, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.RushingYards, recordtype, playerid));
                    }
                    return;

                // Running backs and fullbacks share one group of eight, marked by RushingAttempts.
                case Enums.Position.RB:
                case Enums.Position.FB:
                    if (!list.Exists(a => (a.Record == Enums.Records.RushingAttempts)))
                    {
                        list.Add(new RecordDetail(Enums.Records.RushingAttempts, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.RushingYards, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.RushingTouchdowns, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.LongestRun, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.Catches, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.ReceivingYards, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.ReceivingTouchdowns, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.LongestCatch, recordtype, playerid));
                    }
                    return;

                case Enums.Position.WR:
                case Enums.Position.TE:
                    // Receivers and tight ends add the same eight kinds as backs in a different
                    // order, marked by Catches. A list already filled for a back contains Catches,
                    // so it is not filled again here. Likewise a list filled here contains
                    // RushingAttempts and is skipped by the back case.
                    if (!list.Exists(a => (a.Record == Enums.Records.Catches)))
                    {
                        list.Add(new RecordDetail(Enums.Records.Catches, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.ReceivingYards, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.ReceivingTouchdowns, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.LongestCatch, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.RushingAttempts, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.RushingYards, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.RushingTouchdowns, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.LongestRun, recordtype, playerid));
                    }
                    return;

                case Enums.Position.CB:
                case Enums.Position.DT:
                case Enums.Position.DE:
                case Enums.Position.LB:
                case Enums.Position.FS:
                case Enums.Position.SS:
                    // All six defensive positions share one group of nine, marked by Tackles.
                    if (!list.Exists(a => (a.Record == Enums.Records.Tackles)))
                    {
                        list.Add(new RecordDetail(Enums.Records.Tackles, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.Sacks, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.TacklesForLoss, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.ForcedFumbles, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.RecoveredFumbles, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.InterceptionReturnYards, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.Interceptions, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.FumbleReturnYards, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.DefensiveTouchdowns, recordtype, playerid));
                    }
                    return;

                case Enums.Position.K:
                    // The kicker group of seven is marked by XPAttempted, which is the last of the
                    // seven to be appended.
                    if (!list.Exists(a => (a.Record == Enums.Records.XPAttempted)))
                    {
                        list.Add(new RecordDetail(Enums.Records.FGMade, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.FGAttempted, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.LongestFG, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.XPMade, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.XPPct, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.FGPct, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.XPAttempted, recordtype, playerid));
                    }
                    return;

                case Enums.Position.P:
                    // Punters get three kinds, marked by PuntAverage.
                    if (!list.Exists(a => (a.Record == Enums.Records.PuntAverage)))
                    {
                        list.Add(new RecordDetail(Enums.Records.PuntYards, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.LongestPunt, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.PuntAverage, recordtype, playerid));
                    }
                    return;

                case Enums.Position.G:
                case Enums.Position.T:
                case Enums.Position.C:
                    // Guards, tackles and centers get two kinds, marked by Pancakes.
                    if (!list.Exists(a => (a.Record == Enums.Records.Pancakes)))
                    {
                        list.Add(new RecordDetail(Enums.Records.Pancakes, recordtype, playerid));
                        list.Add(new RecordDetail(Enums.Records.SacksAllowed, recordtype, playerid));
                    }
                    return;
            }
        }

        /// <summary>
        /// Concatenates the four lists in game, season, playoff, career order into a new list on
        /// every read. Adding to or removing from the result does not change the stored lists.
        /// Callers such as EvaluateRecord and GetRecordsList filter it by each entry's RecordType
        /// rather than by the list it came from.
        /// </summary>
        public List<RecordDetail> AllRecords
        {
            get
            {
                return this.GameRecords.Concat<RecordDetail>(this.SeasonRecords).Concat<RecordDetail>(this.PlayoffRecords).Concat<RecordDetail>(this.CareerRecords).ToList<RecordDetail>();
            }
        }

        /// <summary>
        /// Renders one record type as a bare table for export, using the CSS classes tbline0 and
        /// tbline1 for alternating rows. It adds none of the league text, team menu or closing text
        /// that ToHTML wraps around its tables. At most one block runs because type matches at most
        /// one of them. Any other type, such as CareerPlayoff, returns an empty string.
        /// </summary>
        public string ToExternalHTML(Enums.HtmlFormat htmltype, Enums.RecordType type, bool includePlayerName, int TeamID)
        {
            // Toggled before each row is written, so the first row gets tbline0 and rows alternate
            // from there.
            bool flag = false;
            StringBuilder builder = new StringBuilder();
            if (type == Enums.RecordType.Game)
            {
                // The game table has record, season, week, team, an optional player, opponent and
                // value columns. With includePlayerName it widens from 560 to 700 pixels to fit
                // the Player column.
                builder.Append("<div id='content_table' style='align:center'>");
                builder.Append(includePlayerName ? "<TABLE width='700px' cellSpacing=1 cellPadding=1 border=0 style='Z-INDEX: 0'>" : "<TABLE width='560px' cellSpacing=1 cellPadding=1 border=0 style='Z-INDEX: 0'>");
                builder.Append(@"<THEAD><TR><TH class='tbhead' width='220px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH><TH class='tbhead' width='35px'>Week</TH>");
                builder.Append(includePlayerName ? "<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH>" : "<TH class='tbhead' width='55px'>Team</TH>");
                builder.Append("<TH class='tbhead' width='55px'>Opponent</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                // Rows follow stored list order; nothing sorts by kind or value before rendering,
                // so the table mirrors the order left by PopulateRecords, InitRecords or
                // CleanupRecords.
                foreach (RecordDetail detail in this.GameRecords)
                {
                    flag = !flag;
                    builder.Append(flag ? "<TR class='tbline0'>" : "<TR class='tbline1'>");
                    if (includePlayerName)
                    {
                        // A linked name is used only when the id is positive and still resolves in
                        // the current league. Otherwise the name stored on the entry is printed,
                        // which covers entries with player id 0 and players the league no longer
                        // holds.
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            // The flag passed to ShortNameWithLink is true when the league's
                            // GetExportPlayers setting is on or the format is External. The value
                            // cell is styled red in every game row.
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD><div align=left>{4}</div></TD><TD align=center>{5}</TD><TD style='COLOR: red' align=center>{6}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, player.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.VsTeam, detail.RecordValue });
                        }
                        else
                        {
                            // Same seven cells as the linked row, with the entry's stored
                            // PlayerName in place of the link.
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD><div align=left>{4}</div></TD><TD align=center>{5}</TD><TD style='COLOR: red' align=center>{6}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, detail.PlayerName, detail.VsTeam, detail.RecordValue });
                        }
                    }
                    else
                    {
                        // Without the player column a game row has six cells, matching the six
                        // headers built when includePlayerName is false.
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD align=center>{4}</TD><TD style='COLOR: red' align=center>{5}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, detail.VsTeam, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                // Closes the table body, the table and the content_table div opened at the start
                // of this block.
                builder.Append("</TBODY></TABLE></div>");
            }
            // The season table has record, season, team, player and value columns;
            // includePlayerName only chooses between widths of 455 and 370 pixels.
            if (type == Enums.RecordType.Season)
            {
                builder.Append("<div id='content_table' style='align:center'>");
                if (includePlayerName)
                {
                    builder.Append("<TABLE width='455px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH>");
                }
                else
                {
                    builder.Append("<TABLE width='370px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH>");
                }
                builder.Append("<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                // Every season entry is listed, including ones never filled; PlayerToExternalHTML
                // is the variant that skips those.
                foreach (RecordDetail detail in this.SeasonRecords)
                {
                    flag = !flag;
                    builder.Append(flag ? "<TR class='tbline0'>" : "<TR class='tbline1'>");
                    if (includePlayerName)
                    {
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player2 = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            // Five cells: record, season, team, linked player and value.
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, player2.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.RecordValue });
                        }
                        else
                        {
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.PlayerName, detail.RecordValue });
                        }
                    }
                    else
                    {
                        // Four cells: record, season, team and value.
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD align=center>{3}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                builder.Append("</TBODY></TABLE></div>");
            }
            // Career entries show their Season field under the heading Final Season of Career.
            // EvaluateRecord overwrites that field with the season of each career update.
            if (type == Enums.RecordType.Career)
            {
                builder.Append("<div id='content_table' style='align:center'>");
                if (includePlayerName)
                {
                    builder.Append("<TABLE width='455px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Final Season of Career</TH>");
                }
                else
                {
                    builder.Append("<TABLE width='370px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Final Season of Career</TH>");
                }
                builder.Append("<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                // Career rows use the same cell layout as season rows.
                foreach (RecordDetail detail in this.CareerRecords)
                {
                    flag = !flag;
                    builder.Append(flag ? "<TR class='tbline0'>" : "<TR class='tbline1'>");
                    if (includePlayerName)
                    {
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player3 = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, player3.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.RecordValue });
                        }
                        else
                        {
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.PlayerName, detail.RecordValue });
                        }
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD align=center>{3}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                builder.Append("</TBODY></TABLE></div>");
            }
            // Playoff entries show their Season value under a Playoffs heading. No opponent column
            // is rendered, although EvaluateRecord stores one for playoff records.
            if (type == Enums.RecordType.Playoff)
            {
                builder.Append("<div id='content_table' style='align:center'>");
                if (includePlayerName)
                {
                    builder.Append("<TABLE width='455px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Playoffs</TH>");
                }
                else
                {
                    builder.Append("<TABLE width='370px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Playoffs</TH>");
                }
                builder.Append("<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                // Playoff rows use the same cell layout as season and career rows.
                foreach (RecordDetail detail in this.PlayoffRecords)
                {
                    flag = !flag;
                    builder.Append(flag ? "<TR class='tbline0'>" : "<TR class='tbline1'>");
                    if (includePlayerName)
                    {
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player4 = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, player4.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.RecordValue });
                        }
                        else
                        {
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.PlayerName, detail.RecordValue });
                        }
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD align=center>{3}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                builder.Append("</TBODY></TABLE></div>");
            }
            return builder.ToString();
        }

        /// <summary>
        /// Renders one record type as a full report page: the league's report text, then the team
        /// menu when TeamID names a team, then the table, then League.BuildReportHeader. Rows are
        /// coloured inline instead of with CSS classes. A darker blue marks entries whose team has
        /// CPURun false. TeamID 0 skips the team lookup, and a nonzero id that GetTeamById cannot
        /// resolve leaves the menu out.
        /// </summary>
        public string ToHTML(Enums.HtmlFormat htmltype, Enums.RecordType type, bool includePlayerName, int TeamID)
        {
            Team team = null;
            if (TeamID != 0)
            {
                team = SessionState.CurrentLeague.GetTeamById(TeamID);
            }
            // Starts false for each call, so every page begins on the odd-row colours.
            bool flag = false;
            StringBuilder builder = new StringBuilder();
            // The league's report text always comes first, built for the same html format as the
            // rest of the page.
            builder.Append(SessionState.CurrentLeague.BuildReportText(true, htmltype));
            if (team != null)
            {
                // The team menu sits between the league text and the table.
                builder.Append(team.TeamMenuHTML(htmltype));
            }
            // Table widths, headers and cells for each type match ToExternalHTML; only the row
            // styling and the surrounding page differ.
            if (type == Enums.RecordType.Game)
            {
                builder.Append("<div id='content_table' style='align:center'>");
                builder.Append(includePlayerName ? "<TABLE width='700px' cellSpacing=1 cellPadding=1 border=0 style='Z-INDEX: 0'>" : "<TABLE width='560px' cellSpacing=1 cellPadding=1 border=0 style='Z-INDEX: 0'>");
                builder.Append(@"<THEAD><TR><TH class='tbhead' width='220px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH><TH class='tbhead' width='35px'>Week</TH>");
                builder.Append(includePlayerName ? "<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH>" : "<TH class='tbhead' width='55px'>Team</TH>");
                builder.Append("<TH class='tbhead' width='55px'>Opponent</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                foreach (RecordDetail detail in this.GameRecords)
                {
                    flag = !flag;
                    // Odd rows use #93cdf5 or #eaf2ff and even rows #abd2f2 or white. The darker
                    // shade is chosen when the entry has a team whose CPURun is false. Entries
                    // with no team always get the lighter colour.
                    if (flag)
                    {
                        builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #93cdf5'>" : "<TR style='background-color: #eaf2ff'>");
                    }
                    else
                    {
                        builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #abd2f2'>" : "<TR style='background-color: #ffffff'>");
                    }
                    if (includePlayerName)
                    {
                        // The player link and fallback rules are the same as in ToExternalHTML.
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD><div align=left>{4}</div></TD><TD align=center>{5}</TD><TD style='COLOR: red' align=center>{6}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, player.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.VsTeam, detail.RecordValue });
                        }
                        else
                        {
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD><div align=left>{4}</div></TD><TD align=center>{5}</TD><TD style='COLOR: red' align=center>{6}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, detail.PlayerName, detail.VsTeam, detail.RecordValue });
                        }
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD align=center>{4}</TD><TD style='COLOR: red' align=center>{5}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, detail.VsTeam, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                builder.Append("</TBODY></TABLE></div>");
            }
            // Season rows follow the same colour and cell rules as the game block above.
            if (type == Enums.RecordType.Season)
            {
                builder.Append("<div id='content_table' style='align:center'>");
                if (includePlayerName)
                {
                    builder.Append("<TABLE width='455px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH>");
                }
                else
                {
                    builder.Append("<TABLE width='370px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH>");
                }
                builder.Append("<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                foreach (RecordDetail detail in this.SeasonRecords)
                {
                    flag = !flag;
                    if (flag)
                    {
                        builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #93cdf5'>" : "<TR style='background-color: #eaf2ff'>");
                    }
                    else
                    {
                        builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #abd2f2'>" : "<TR style='background-color: #ffffff'>");
                    }
                    if (includePlayerName)
                    {
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player2 = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, player2.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.RecordValue });
                        }
                        else
                        {
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.PlayerName, detail.RecordValue });
                        }
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD align=center>{3}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                builder.Append("</TBODY></TABLE></div>");
            }
            // Playoff is handled before Career in this method, which changes nothing since only
            // one block matches the requested type.
            if (type == Enums.RecordType.Playoff)
            {
                builder.Append("<div id='content_table' style='align:center'>");
                if (includePlayerName)
                {
                    builder.Append("<TABLE width='455px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Playoffs</TH>");
                }
                else
                {
                    builder.Append("<TABLE width='370px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Playoffs</TH>");
                }
                builder.Append("<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                foreach (RecordDetail detail in this.PlayoffRecords)
                {
                    flag = !flag;
                    if (flag)
                    {
                        builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #93cdf5'>" : "<TR style='background-color: #eaf2ff'>");
                    }
                    else
                    {
                        builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #abd2f2'>" : "<TR style='background-color: #ffffff'>");
                    }
                    if (includePlayerName)
                    {
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player3 = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, player3.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.RecordValue });
                        }
                        else
                        {
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.PlayerName, detail.RecordValue });
                        }
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD align=center>{3}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                builder.Append("</TBODY></TABLE></div>");
            }
            // Career rows reuse the season layout under the Final Season of Career heading.
            if (type == Enums.RecordType.Career)
            {
                builder.Append("<div id='content_table' style='align:center'>");
                if (includePlayerName)
                {
                    builder.Append("<TABLE width='455px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Final Season of Career</TH>");
                }
                else
                {
                    builder.Append("<TABLE width='370px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Final Season of Career</TH>");
                }
                builder.Append("<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                foreach (RecordDetail detail in this.CareerRecords)
                {
                    flag = !flag;
                    if (flag)
                    {
                        builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #93cdf5'>" : "<TR style='background-color: #eaf2ff'>");
                    }
                    else
                    {
                        builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #abd2f2'>" : "<TR style='background-color: #ffffff'>");
                    }
                    if (includePlayerName)
                    {
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player4 = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, player4.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.RecordValue });
                        }
                        else
                        {
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.PlayerName, detail.RecordValue });
                        }
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD align=center>{3}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                builder.Append("</TBODY></TABLE></div>");
            }
            // Placed after the table, at the very end of the returned text, for every type
            // including ones that produced no table.
            builder.Append(League.BuildReportHeader(htmltype));
            return builder.ToString();
        }

        /// <summary>
        /// Renders a player's game and season records as two tables on one report page, wrapped in
        /// the same league text, optional team menu and closing text as ToHTML. Playoff and career
        /// lists are not shown. There is no type parameter, so both tables always appear. A list
        /// with no entries produces just its header row.
        /// </summary>
        public string PlayerToHTML(Enums.HtmlFormat htmltype, bool includePlayerName, int TeamID)
        {
            Team team = null;
            if (TeamID != 0)
            {
                team = SessionState.CurrentLeague.GetTeamById(TeamID);
            }
            bool flag = false;
            StringBuilder builder = new StringBuilder();
            builder.Append(SessionState.CurrentLeague.BuildReportText(true, htmltype));
            if (team != null)
            {
                builder.Append(team.TeamMenuHTML(htmltype));
            }
            // The game table is built exactly as in ToHTML's Game block.
            builder.Append("<div id='content_table' style='align:center'>");
            builder.Append(includePlayerName ? "<TABLE width='700px' cellSpacing=1 cellPadding=1 border=0 style='Z-INDEX: 0'>" : "<TABLE width='560px' cellSpacing=1 cellPadding=1 border=0 style='Z-INDEX: 0'>");
            builder.Append(@"<THEAD><TR><TH class='tbhead' width='220px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH><TH class='tbhead' width='35px'>Week</TH>");
            builder.Append(includePlayerName ? "<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH>" : "<TH class='tbhead' width='55px'>Team</TH>");
            builder.Append("<TH class='tbhead' width='55px'>Opponent</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
            // The row flag is shared by both tables, so the season table's first colour depends on
            // how many game rows came before. Example: three game rows leave flag true, so the
            // first season row flips it to false and gets the even-row colour.
            foreach (RecordDetail detail in this.GameRecords)
            {
                flag = !flag;
                if (flag)
                {
                    builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #93cdf5'>" : "<TR style='background-color: #eaf2ff'>");
                }
                else
                {
                    builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #abd2f2'>" : "<TR style='background-color: #ffffff'>");
                }
                if (includePlayerName)
                {
                    if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                    {
                        Player player = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD><div align=left>{4}</div></TD><TD align=center>{5}</TD><TD style='COLOR: red' align=center>{6}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, player.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.VsTeam, detail.RecordValue });
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD><div align=left>{4}</div></TD><TD align=center>{5}</TD><TD style='COLOR: red' align=center>{6}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, detail.PlayerName, detail.VsTeam, detail.RecordValue });
                    }
                }
                else
                {
                    builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD align=center>{4}</TD><TD style='COLOR: red' align=center>{5}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, detail.VsTeam, detail.RecordValue });
                }
                builder.Append("</TR>");
            }
            builder.Append("</TBODY></TABLE></div>");
            // The second table opens straight after the first closes, with no reset of flag.
            builder.Append("<div id='content_table' style='align:center'>");
            if (includePlayerName)
            {
                builder.Append("<TABLE width='455px' cellSpacing=1 cellPadding=1 border=0>");
                builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH>");
            }
            else
            {
                builder.Append("<TABLE width='370px' cellSpacing=1 cellPadding=1 border=0>");
                builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH>");
            }
            builder.Append("<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
            // Season entries are listed unfiltered, as in ToHTML.
            foreach (RecordDetail detail in this.SeasonRecords)
            {
                flag = !flag;
                if (flag)
                {
                    builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #93cdf5'>" : "<TR style='background-color: #eaf2ff'>");
                }
                else
                {
                    builder.Append((detail.Team != null) && !detail.Team.CPURun ? "<TR style ='background-color: #abd2f2'>" : "<TR style='background-color: #ffffff'>");
                }
                if (includePlayerName)
                {
                    if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                    {
                        Player player2 = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, player2.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.RecordValue });
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.PlayerName, detail.RecordValue });
                    }
                }
                else
                {
                    builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD align=center>{3}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.RecordValue });
                }
                builder.Append("</TR>");
            }
            builder.Append("</TBODY></TABLE></div>");
            // Same closing text as ToHTML, after both tables.
            builder.Append(League.BuildReportHeader(htmltype));
            return builder.ToString();
        }

        /// <summary>
        /// Export rendering for a player's own records with CSS-class rows, skipping entries never
        /// filled. Game and season rows need Season above 0, and career and playoff rows need a
        /// value above 0. Playoff entries are rendered only when type is CareerPlayoff. Passing
        /// Playoff, or any type without a block, returns an empty string. No team lookup or page
        /// wrapping is done.
        /// </summary>
        public string PlayerToExternalHTML(Enums.HtmlFormat htmltype, Enums.RecordType type, bool includePlayerName)
        {
            bool flag = false;
            StringBuilder builder = new StringBuilder();
            if (type == Enums.RecordType.Game)
            {
                builder.Append("<div id='content_table' style='align:center'>");
                builder.Append(includePlayerName ? "<TABLE width='700px' cellSpacing=1 cellPadding=1 border=0 style='Z-INDEX: 0'>" : "<TABLE width='560px' cellSpacing=1 cellPadding=1 border=0 style='Z-INDEX: 0'>");
                builder.Append(@"<THEAD><TR><TH class='tbhead' width='220px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH><TH class='tbhead' width='35px'>Week</TH>");
                builder.Append(includePlayerName ? "<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH>" : "<TH class='tbhead' width='55px'>Team</TH>");
                builder.Append("<TH class='tbhead' width='55px'>Opponent</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                // Entries whose Season is not above 0 are left out. EvaluateRecord sets Season
                // from its argument whenever it takes over a game entry.
                foreach (RecordDetail detail in this.GameRecords.Where<RecordDetail>(a => (a.Season > 0)))
                {
                    flag = !flag;
                    builder.Append(flag ? "<TR class='tbline0'>" : "<TR class='tbline1'>");
                    if (includePlayerName)
                    {
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD><div align=left>{4}</div></TD><TD align=center>{5}</TD><TD style='COLOR: red' align=center>{6}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, player.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.VsTeam, detail.RecordValue });
                        }
                        else
                        {
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD><div align=left>{4}</div></TD><TD align=center>{5}</TD><TD style='COLOR: red' align=center>{6}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, detail.PlayerName, detail.VsTeam, detail.RecordValue });
                        }
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align = center>{2}</TD><TD align=center>{3}</TD><TD align=center>{4}</TD><TD style='COLOR: red' align=center>{5}</TD>", new object[] { detail.RecordName, detail.Season, detail.Week, detail.TeamMascot, detail.VsTeam, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                builder.Append("</TBODY></TABLE></div>");
            }
            if (type == Enums.RecordType.Season)
            {
                builder.Append("<div id='content_table' style='align:center'>");
                if (includePlayerName)
                {
                    builder.Append("<TABLE width='455px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH>");
                }
                else
                {
                    builder.Append("<TABLE width='370px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Season</TH>");
                }
                builder.Append("<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                // Same season filter as the game block; a season entry taken over with a positive
                // Season appears here.
                foreach (RecordDetail detail in this.SeasonRecords.Where<RecordDetail>(a => (a.Season > 0)))
                {
                    flag = !flag;
                    builder.Append(flag ? "<TR class='tbline0'>" : "<TR class='tbline1'>");
                    if (includePlayerName)
                    {
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player2 = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, player2.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.RecordValue });
                        }
                        else
                        {
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.PlayerName, detail.RecordValue });
                        }
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD align=center>{3}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                builder.Append("</TBODY></TABLE></div>");
            }
            if (type == Enums.RecordType.Career)
            {
                builder.Append("<div id='content_table' style='align:center'>");
                if (includePlayerName)
                {
                    builder.Append("<TABLE width='455px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Final Season of Career</TH>");
                }
                else
                {
                    builder.Append("<TABLE width='370px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Final Season of Career</TH>");
                }
                builder.Append("<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                // Career entries are filtered by value instead of season, so one with a positive
                // value shows even if its Season is 0.
                foreach (RecordDetail detail in this.CareerRecords.Where<RecordDetail>(a => (a.RecordValue > 0.0)))
                {
                    flag = !flag;
                    builder.Append(flag ? "<TR class='tbline0'>" : "<TR class='tbline1'>");
                    if (includePlayerName)
                    {
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player3 = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, player3.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.RecordValue });
                        }
                        else
                        {
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.PlayerName, detail.RecordValue });
                        }
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD align=center>{3}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                builder.Append("</TBODY></TABLE></div>");
            }
            // CareerPlayoff draws its rows from PlayoffRecords; this class has no separate
            // career-playoff list.
            if (type == Enums.RecordType.CareerPlayoff)
            {
                builder.Append("<div id='content_table' style='align:center'>");
                if (includePlayerName)
                {
                    builder.Append("<TABLE width='455px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Playoffs</TH>");
                }
                else
                {
                    builder.Append("<TABLE width='370px' cellSpacing=1 cellPadding=1 border=0>");
                    builder.Append("<THEAD><TR><TH class='tbhead' width='190px' align=left>Record</TH><TH class='tbhead' width='55px'>Playoffs</TH>");
                }
                builder.Append("<TH class='tbhead' width='55px'>Team</TH><TH class='tbhead' width='160px' align=left>Player</TH><TH class='tbhead' width='50px'>Record</TH></TR></THEAD><TBODY>");
                // Only playoff entries with a positive value are shown.
                foreach (RecordDetail detail in this.PlayoffRecords.Where<RecordDetail>(a => (a.RecordValue > 0.0)))
                {
                    flag = !flag;
                    builder.Append(flag ? "<TR class='tbline0'>" : "<TR class='tbline1'>");
                    if (includePlayerName)
                    {
                        if ((detail.PlayerID > 0) && (SessionState.CurrentLeague.FindPlayer(detail.PlayerID) != null))
                        {
                            Player player4 = SessionState.CurrentLeague.FindPlayer(detail.PlayerID);
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, player4.ShortNameWithLink(SessionState.CurrentLeague.GetExportPlayers() || (htmltype == Enums.HtmlFormat.External)), detail.RecordValue });
                        }
                        else
                        {
                            builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD><div align=left>{3}</div></TD><TD align=center>{4}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.PlayerName, detail.RecordValue });
                        }
                    }
                    else
                    {
                        builder.AppendFormat("<TD align = left>{0}</TD><TD align = center>{1}</TD><TD align=center>{2}</TD><TD align=center>{3}</TD>", new object[] { detail.RecordName, detail.Season, detail.TeamMascot, detail.RecordValue });
                    }
                    builder.Append("</TR>");
                }
                builder.Append("</TBODY></TABLE></div>");
            }
            // An empty string is returned when type matched no block or no table was written.
            return builder.ToString();
        }

        /// <summary>
        /// Compares one stat line against every stored entry of the given record type and takes
        /// over each entry it beats. A stat of zero never counts, ties keep the current holder, and
        /// several kinds have extra qualifying rules. When SaveToPlayerHistory is set and the entry
        /// already held a nonzero value, the player receives a PlayerHistory message naming
        /// RecordLocation. Career updates never send a message.
        /// </summary>
        public void EvaluateRecord(PlayerStats Stats, Enums.RecordType type, int TeamID, int VsTeamID, int WeekNumber, int Season, int PlayerID, bool SaveToPlayerHistory, string RecordLocation)
        {
            // Entries are chosen by their own RecordType across all four lists, so an entry tagged
            // with this type is considered even if it sits in another list. The filtered list is
            // built once before the loop, and entries are updated through it, not replaced.
            List<RecordDetail> list = this.AllRecords.Where<RecordDetail>(a => (a.RecordType == type)).ToList<RecordDetail>();
            foreach (RecordDetail detail in list)
            {
                // Captured before the entry changes: true when it held no value yet. A first fill
                // updates the entry but never produces a history message.
                bool flag = GameDataUtilities.IsApproximately(detail.RecordValue, 0.0);
                // Kinds GetPropertyValue has no case for come back as 0.0 and are dropped by the
                // next check.
                double propertyValue = GetPropertyValue(detail.Record, Stats);
                // A stat at or near zero never sets a record, even against an entry with no value,
                // so an empty stat line leaves everything unchanged.
                if (GameDataUtilities.IsApproximately(propertyValue, 0.0))
                {
                    continue;
                }
                // Every case ends each iteration with continue, so a type with no case here, such
                // as CareerPlayoff, updates nothing.
                switch (type)
                {
                    case Enums.RecordType.Game:
                        {
                            // The new value must be strictly higher; equalling a record keeps the
                            // existing holder. Example: an entry at 300 passing yards is replaced
                            // by 301 but not by 300.
                            if (propertyValue <= detail.RecordValue)
                            {
                                continue;
                            }
                            // The game branch is the only one that stores the week; it also stores
                            // the opponent team id.
                            detail.PlayerID = PlayerID;
                            detail.TeamID = TeamID;
                            detail.VsTeamID = VsTeamID;
                            detail.Week = WeekNumber;
                            detail.Season = Season;
                            detail.RecordValue = propertyValue;
                            // No message for ids at or below 0, when the caller turned history
                            // off, or when the entry was empty before this update.
                            if ((PlayerID <= 0) || !SaveToPlayerHistory || flag)
                            {
                                continue;
                            }
                            // The text carries the record name, the new value, RecordLocation and
                            // the record type.
                            Message message = new Message
                            {
                                Type = Enums.MessageType.PlayerHistory,
                                Text = string.Format("Achieved Game record for {0} with {1} by {2} ({3})", new object[] { detail.RecordName, propertyValue, RecordLocation, detail.RecordType })
                            };
                            // The message goes onto the player object found by id in the current
                            // league.
                            SessionState.CurrentLeague.FindPlayer(PlayerID).Messages.Add(message);
                            continue;
                        }

                    case Enums.RecordType.Season:
                        // The same strictly-higher rule as game records applies before any
                        // qualifying check.
                        if (propertyValue <= detail.RecordValue)
                        {
                            continue;
                        }
                        // Some season kinds must also qualify before the update is taken. Kinds
                        // that fail keep their old holder even though the value was higher.
                        switch (detail.Record)
                        {
                            case Enums.Records.PassingAttempts:
                            case Enums.Records.PassingCompletions:
                            case Enums.Records.PassCompletionPct:
                            case Enums.Records.PassingInterceptions:
                            case Enums.Records.PassingYards:
                            case Enums.Records.PassingTouchdowns:
                            case Enums.Records.PassingRating:
                                {
                                    // Passing kinds require Qualified on the stat line being
                                    // evaluated. An unqualified season leaves the entry untouched.
                                    if (!Stats.Qualified)
                                    {
                                        continue;
                                    }
                                    detail.PlayerID = PlayerID;
                                    detail.TeamID = TeamID;
                                    detail.Season = Season;
                                    detail.RecordValue = propertyValue;
                                    if ((PlayerID <= 0) || !SaveToPlayerHistory || flag)
                                    {
                                        continue;
                                    }
                                    // Season messages lead with the season number, then the same
                                    // fields as the game message.
                                    Message message2 = new Message
                                    {
                                        Type = Enums.MessageType.PlayerHistory,
                                        Text = string.Format("Achieved Season {0} record for {1} with {2} by {3} ({4})", new object[] { Season, detail.RecordName, propertyValue, RecordLocation, detail.RecordType })
                                    };
                                    SessionState.CurrentLeague.FindPlayer(PlayerID).Messages.Add(message2);
                                    continue;
                                }
                            case Enums.Records.XPPct:
                                {
                                    // Extra-point percentage counts only when the player's season
                                    // XPAttempted exceeds half the highest season XPAttempted
                                    // among team and draft players, using integer division.
                                    // Example: a maximum of 41 gives 41 / 2 = 20, so 21 attempts
                                    // qualify and 20 do not. Attempts are read from the league's
                                    // player, not from Stats. Max throws if the player sequence is
                                    // empty.
                                    int num = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Max<Player>(a => a.SeasonStats.XPAttempted);
                                    if (SessionState.CurrentLeague.FindPlayer(PlayerID).SeasonStats.XPAttempted <= (num / 2))
                                    {
                                        continue;
                                    }
                                    detail.PlayerID = PlayerID;
                                    detail.TeamID = TeamID;
                                    detail.Season = Season;
                                    detail.RecordValue = propertyValue;
                                    if ((PlayerID <= 0) || !SaveToPlayerHistory || flag)
                                    {
                                        continue;
                                    }
                                    Message message3 = new Message
                                    {
                                        Type = Enums.MessageType.PlayerHistory,
                                        Text = string.Format("Achieved Season {0} record for {1} with {2} by {3} ({4})", new object[] { Season, detail.RecordName, propertyValue, RecordLocation, detail.RecordType })
                                    };
                                    SessionState.CurrentLeague.FindPlayer(PlayerID).Messages.Add(message3);
                                    continue;
                                }
                            // Same half-of-the-leader rule as XPPct, applied to season
                            // FGAttempted.
                            case Enums.Records.FGPct:
                                {
                                    int num2 = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Max<Player>(a => a.SeasonStats.FGAttempted);
                                    if (SessionState.CurrentLeague.FindPlayer(PlayerID).SeasonStats.FGAttempted <= (num2 / 2))
                                    {
                                        continue;
                                    }
                                    detail.PlayerID = PlayerID;
                                    detail.TeamID = TeamID;
                                    detail.Season = Season;
                                    detail.RecordValue = propertyValue;
                                    if ((PlayerID <= 0) || !SaveToPlayerHistory || flag)
                                    {
                                        continue;
                                    }
                                    Message message4 = new Message
                                    {
                                        Type = Enums.MessageType.PlayerHistory,
                                        Text = string.Format("Achieved Season {0} record for {1} with {2} by {3} ({4})", new object[] { Season, detail.RecordName, propertyValue, RecordLocation, detail.RecordType })
                                    };
                                    SessionState.CurrentLeague.FindPlayer(PlayerID).Messages.Add(message4);
                                    continue;
                                }
                            // All other season kinds are taken as soon as the value is higher.
                            default:
                                {
                                    detail.PlayerID = PlayerID;
                                    detail.TeamID = TeamID;
                                    detail.Season = Season;
                                    detail.RecordValue = propertyValue;
                                    if ((PlayerID <= 0) || !SaveToPlayerHistory || flag)
                                    {
                                        continue;
                                    }
                                    Message message5 = new Message
                                    {
                                        Type = Enums.MessageType.PlayerHistory,
                                        Text = string.Format("Achieved Season {0} record for {1} with {2} by {3} ({4})", new object[] { Season, detail.RecordName, propertyValue, RecordLocation, detail.RecordType })
                                    };
                                    SessionState.CurrentLeague.FindPlayer(PlayerID).Messages.Add(message5);
                                    continue;
                                }
                        }

                    // Career records use the same qualifying rules as season ones, but the kicker
                    // thresholds read CareerStats. A career update never produces a message.
                    case Enums.RecordType.Career:
                        {
                            if (propertyValue <= detail.RecordValue)
                            {
                                continue;
                            }
                            // Set only when the record kind's qualifying rule passes; kinds
                            // without a rule always pass.
                            bool flag2 = false;
                            switch (detail.Record)
                            {
                                case Enums.Records.PassingAttempts:
                                case Enums.Records.PassingCompletions:
                                case Enums.Records.PassCompletionPct:
                                case Enums.Records.PassingInterceptions:
                                case Enums.Records.PassingYards:
                                case Enums.Records.PassingTouchdowns:
                                case Enums.Records.PassingRating:
                                    if (Stats.Qualified)
                                    {
                                        flag2 = true;
                                    }
                                    break;

                                // The player's career XPAttempted must exceed half the league's
                                // highest career XPAttempted. With a maximum of 300, 151 attempts
                                // qualify and 150 do not.
                                case Enums.Records.XPPct:
                                    {
                                        int num3 = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Max<Player>(a => a.CareerStats.XPAttempted);
                                        if (SessionState.CurrentLeague.FindPlayer(PlayerID).CareerStats.XPAttempted > (num3 / 2))
                                        {
                                            flag2 = true;
                                        }
                                        break;
                                    }
                                case Enums.Records.FGPct:
                                    {
                                        // Same rule on career field goal attempts.
                                        int num4 = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Max<Player>(a => a.CareerStats.FGAttempted);
                                        if (SessionState.CurrentLeague.FindPlayer(PlayerID).CareerStats.FGAttempted > (num4 / 2))
                                        {
                                            flag2 = true;
                                        }
                                        break;
                                    }
                                default:
                                    flag2 = true;
                                    break;
                            }
                            if (!flag2)
                            {
                                continue;
                            }
                            // Week and opponent are left unchanged for career entries.
                            detail.PlayerID = PlayerID;
                            detail.TeamID = TeamID;
                            detail.Season = Season;
                            detail.RecordValue = propertyValue;
                            continue;
                        }

                    // Playoff records have no qualifying rules. A higher value updates player,
                    // team, opponent, season and value, but not week.
                    case Enums.RecordType.Playoff:
                        if (propertyValue > detail.RecordValue)
                        {
                            detail.PlayerID = PlayerID;
                            detail.TeamID = TeamID;
                            detail.VsTeamID = VsTeamID;
                            detail.Season = Season;
                            detail.RecordValue = propertyValue;
                            // Same message conditions as the other branches; the text uses the
                            // season wording and includes the record type.
                            if ((PlayerID > 0) && (SaveToPlayerHistory && !flag))
                            {
                                Message message6 = new Message
                                {
                                    Type = Enums.MessageType.PlayerHistory,
                                    Text = string.Format("Achieved Season {0} record for {1} with {2} by {3} ({4})", new object[] { Season, detail.RecordName, propertyValue, RecordLocation, detail.RecordType })
                                };
                                SessionState.CurrentLeague.FindPlayer(PlayerID).Messages.Add(message6);
                            }
                        }
                        continue;
                }
            }
        }

        /// <summary>
        /// Maps a record kind to the matching field of the stats object as a double. Kinds without
        /// a case return 0.0, which EvaluateRecord treats as no value, so such kinds can never be
        /// set through it.
        /// </summary>
        public static double GetPropertyValue(Enums.Records record, PlayerStats stats)
        {
            switch (record)
            {
                case Enums.Records.PassingAttempts:
                    return (double)stats.PassingAttempts;

                case Enums.Records.PassingCompletions:
                    return (double)stats.PassingCompletions;

                case Enums.Records.PassingInterceptions:
                    return (double)stats.PassingInterceptions;

                case Enums.Records.PassingYards:
                    return (double)stats.PassingYards;

                case Enums.Records.PassingTouchdowns:
                    return (double)stats.PassingTouchdowns;

                case Enums.Records.PassingRating:
                    return stats.PassingRating;

                case Enums.Records.RushingYards:
                    return (double)stats.RushingYards;

                case Enums.Records.ReceivingYards:
                    return (double)stats.ReceivingYards;

                case Enums.Records.RushingAttempts:
                    return (double)stats.RushingAttempts;

                case Enums.Records.Catches:
                    return (double)stats.Catches;

                case Enums.Records.RushingTouchdowns:
                    return (double)stats.RushingTouchdowns;

                case Enums.Records.ReceivingTouchdowns:
                    return (double)stats.ReceivingTouchdowns;

                case Enums.Records.LongestRun:
                    return (double)stats.LongestRun;

                case Enums.Records.LongestPass:
                    return (double)stats.LongestPass;

                case Enums.Records.LongestCatch:
                    return (double)stats.LongestCatch;

                case Enums.Records.LongestPunt:
                    return (double)stats.LongestPunt;

                case Enums.Records.LongestKickoffReturn:
                    return (double)stats.LongestKickoffReturn;

                case Enums.Records.LongestPuntReturn:
                    return (double)stats.LongestPuntReturn;

                case Enums.Records.LongestFG:
                    return (double)stats.LongestFG;

                case Enums.Records.DefensiveTouchdowns:
                    return (double)stats.DefensiveTouchdowns;

                case Enums.Records.Interceptions:
                    return (double)stats.Interceptions;

                case Enums.Records.InterceptionReturnYards:
                    return (double)stats.InterceptionReturnYards;

                case Enums.Records.Fumbles:
                    return (double)stats.Fumbles;

                case Enums.Records.FumblesLost:
                    return (double)stats.FumblesLost;

                case Enums.Records.FumbleReturnYards:
                    return (double)stats.FumbleReturnYards;

                case Enums.Records.Tackles:
                    return (double)stats.Tackles;

                case Enums.Records.Sacks:
                    return stats.Sacks;

                case Enums.Records.ForcedFumbles:
                    return (double)stats.ForcedFumbles;

                case Enums.Records.RecoveredFumbles:
                    return (double)stats.RecoveredFumbles;

                case Enums.Records.PuntYards:
                    return (double)stats.PuntYards;

                case Enums.Records.PuntReturnYards:
                    return (double)stats.PuntReturnYards;

                case Enums.Records.PuntReturnTouchdowns:
                    return (double)stats.PuntReturnTouchdowns;

                case Enums.Records.KickoffReturnYards:
                    return (double)stats.KickoffReturnYards;

                case Enums.Records.KickoffReturnTouchdowns:
                    return (double)stats.KickoffReturnTouchdowns;

                case Enums.Records.FGAttempted:
                    return (double)stats.FGAttempted;

                case Enums.Records.FGMade:
                    return (double)stats.FGMade;

                case Enums.Records.XPAttempted:
                    return (double)stats.XPAttempted;

                case Enums.Records.XPMade:
                    return (double)stats.XPMade;

                case Enums.Records.PassCompletionPct:
                    return stats.PassCompletionPct;

                case Enums.Records.FGPct:
                    return stats.FGPct;

                case Enums.Records.XPPct:
                    return stats.XPPct;

                case Enums.Records.PuntAverage:
                    return stats.PuntAverage;

                case Enums.Records.Pancakes:
                    return (double)stats.Pancakes;

                case Enums.Records.SacksAllowed:
                    return (double)stats.SacksAllowed;

                case Enums.Records.TacklesForLoss:
                    return stats.TacklesForLoss;
            }
            // Reached for any kind not listed above, including any kind added to Enums.Records
            // without a case here.
            return 0.0;
        }

        /// <summary>
        /// Collects entries of the given type with a positive value from all four lists into a new
        /// PlayerList, in game, season, playoff, career order. Entries at zero or below are left
        /// out.
        /// </summary>
        public PlayerList<RecordDetail> GetRecordsList(Enums.RecordType type)
        {
            PlayerList<RecordDetail> list = new PlayerList<RecordDetail>();
            // The type filter is materialized first; the value filter is applied while iterating,
            // and matching entries are added one at a time.
            foreach (RecordDetail detail in from a in (from a in this.AllRecords
                where a.RecordType == type
                select a).ToList<RecordDetail>()
                where a.RecordValue > 0.0
                select a)
            {
                list.Add(detail);
            }
            return list;
        }

        /// <summary>
        /// Setters replace the list object outright and accept null. Only CareerRecords rebuilds
        /// itself when null, so a null game, season or playoff list fails on its next use.
        /// </summary>
        public List<RecordDetail> GameRecords
        {
            get
            {
                return this.m_GameRecords;
            }
            set
            {
                this.m_GameRecords = value;
            }
        }

        public List<RecordDetail> SeasonRecords
        {
            get
            {
                return this.m_SeasonRecords;
            }
            set
            {
                this.m_SeasonRecords = value;
            }
        }

        public List<RecordDetail> PlayoffRecords
        {
            get
            {
                return this.m_PlayoffRecords;
            }
            set
            {
                this.m_PlayoffRecords = value;
            }
        }

        /// <summary>
        /// When the field is null, the getter builds one career entry per Enums.Records value with
        /// player id 0 and stores it, so later reads return the same list. An empty but non-null
        /// list is returned as is.
        /// </summary>
        public List<RecordDetail> CareerRecords
        {
            get
            {
                if (this.m_CareerRecords == null)
                {
                    this.m_CareerRecords = new List<RecordDetail>();
                    foreach (Enums.Records records in Enum.GetValues(typeof(Enums.Records)))
                    {
                        this.m_CareerRecords.Add(new RecordDetail(records, Enums.RecordType.Career, 0));
                    }
                }
                return this.m_CareerRecords;
            }
            set
            {
                this.m_CareerRecords = value;
            }
        }
    }
}
