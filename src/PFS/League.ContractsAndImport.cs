/*
 * Builds two HTML report strings from the league held in SessionState.CurrentLeague, and imports
 * players into that league from two comma-separated file layouts. BuildSummaryReport and
 * BuildContractReport join fixed fragments fetched from StringTable.efe by numeric key with league
 * data, adding some parts only in certain league states or when the salary engine is on. Both
 * importers first reset SessionState.ImportedItemCount, SalaryByRank and BonusByRank, then load
 * the file into an untyped DataTable. Each row then becomes a Player that is updated in place,
 * added to a team, or added to the free agents. A row that throws anywhere in that conversion is
 * dropped silently and is not counted.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Resources;
using Microsoft.AspNet.SignalR.Client;
using ProtoBuf;
using System.Xml.Serialization;
using System.Data;
using System.Data.OleDb;
using System.Runtime.Remoting.Messaging;
using System.Collections.Concurrent;
using HtmlAgilityPack;

namespace PFS
{
    public sealed partial class League
    {
        /// <summary>
        /// Returns the whole page as one string. Most links follow one pattern: the shared prefix
        /// fragment 805445489, then GetWebRootAlias(), then a suffix fragment that differs per
        /// link. The fragment 805444494 is appended after each group of links, and the key that
        /// follows it starts the next group. After the fixed groups, the teams of every conference
        /// are listed.
        /// </summary>
        public string BuildSummaryReport()
        {
            // The page is grown with += from an empty start. Each step builds a new string, which
            // stays cheap only because the number of appends is fixed apart from the team list.
            string html = string.Empty;
            // Opening fragments come before any link. Keep them first, because every later append
            // assumes they are already in place.
            html += StringTable.efe(805445607);
            html += StringTable.efe(805445416);
            // GetWebRootAlias() is called again for every link rather than once. If it could
            // change during the call, links in one page could point at different roots.
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805445450);
            // The forum link is added only when GetForumLink returns a non-empty value. The method
            // is called twice, once to test and once to append.
            if (!string.IsNullOrEmpty(SessionState.CurrentLeague.GetForumLink()))
            {
                html += StringTable.efe(805445293) + SessionState.CurrentLeague.GetForumLink() + StringTable.efe(805445255);
            }
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805445357);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805445181);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805445143);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805445214);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805444008);
            // This link is added in any of four states: Playoffs, ProBowl, EndOfYearAwards or
            // EndOfSeason. Any other state omits it. GetState is re-read for each comparison.
            if (SessionState.CurrentLeague.GetState() == Enums.LeagueState.Playoffs || SessionState.CurrentLeague.GetState() == Enums.LeagueState.ProBowl || SessionState.CurrentLeague.GetState() == Enums.LeagueState.EndOfYearAwards || SessionState.CurrentLeague.GetState() == Enums.LeagueState.EndOfSeason)
            {
                html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805444091);
            }
            // These links exist only at EndOfSeason. The second one embeds the GameID taken from
            // FindFirstSchedule().GetFirstMatchingGame(), so it needs that schedule to be present at this state.
            if (SessionState.CurrentLeague.GetState() == Enums.LeagueState.EndOfSeason)
            {
                // First of the two end-of-season-only links. It uses the same prefix-alias-suffix
                // pattern as the unconditional links.
                html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805444046);
                html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805546152) + SessionState.CurrentLeague.FindFirstSchedule().GetFirstMatchingGame().GameID + StringTable.efe(805443860);
            }
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805443948);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805443761);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805443712);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805443785);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805443605);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805443684);
            // This link appears only when the league uses the salary engine. With the engine off,
            // the group closes right after the previous link.
            if (SessionState.CurrentLeague.GetUseSalaryEngine())
            {
                html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805444543);
            }
            // Closes the first link group. The fragment after it opens the second group.
            html += StringTable.efe(805444494);
            html += StringTable.efe(805444593);

            // Second group of unconditional links, built with the same pattern. It has no state or
            // setting checks.
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805444409);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805444366);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805444427);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805444233);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805444313);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805444137);
            html += StringTable.efe(805444494);
            html += StringTable.efe(805444208);

            // Third group of four unconditional links.
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447096);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447063);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447130);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805446959);
            html += StringTable.efe(805444494);
            html += StringTable.efe(805447019);

            // Fourth group. Unlike the earlier groups, its closing fragment (87) is followed by a
            // single opener (88) and then eight more links before the next close at 97.
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805446838);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805446905);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805446856);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805446687);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805446752);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447603);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447554);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447616);
            html += StringTable.efe(805444494);
            html += StringTable.efe(805447436);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447497);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447324);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447395);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447210);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447283);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805447238);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805446029);
            html += StringTable.efe(805445489) + GetWebRootAlias() + StringTable.efe(805446095);
            html += StringTable.efe(805444494);

            // For each conference, a heading with its name is written, followed by the teams of
            // all its divisions as one sorted list. The conferences appear in the order
            // GetConferences yields them.
            foreach (Conference conference in SessionState.CurrentLeague.GetConferences())
            {
                html += StringTable.efe(805445903) + conference.GetName() + StringTable.efe(805445990);

                // SelectMany with SelectDivisionTeamsThird flattens the divisions into one team
                // sequence. OrderBy with SelectTeamMascot sorts it by that string key. Aggregate
                // then folds each team into the page, with html as the seed. BuildTeamLabel
                // therefore receives the page so far and must return it with the team's label
                // appended; if it returned only the label, everything before it would be lost. A
                // conference with no teams adds only its heading and closing fragment.
                html = conference.GetDivisions()
                    .SelectMany<Division, Team>(SelectDivisionTeamsThird)
                    .OrderBy<Team, string>(SelectTeamMascot)
                    .Aggregate<Team, string>(html, BuildTeamLabel);
                // Closes this conference's block before the next conference heading.
                html += StringTable.efe(805444494);
            }
            // Final closing fragment, appended once after all conferences.
            html += StringTable.efe(805445975);
            return html;
        }

        /// <summary>
        /// Lists each free agent who has at least one contract bid, showing the highest bidder and
        /// the other bidders. The output starts with BuildReportText(true, format) and table
        /// opening fragments. BuildReportHeader(format) is appended last, after the closing
        /// fragment of the table. A StringBuilder is used because the number of rows depends on the
        /// data.
        /// </summary>
        public string BuildContractReport(Enums.HtmlFormat format)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(SessionState.CurrentLeague.BuildReportText(true, format));
            builder.Append(StringTable.efe(805527815));
            builder.Append(StringTable.efe(805445820));
            builder.Append(StringTable.efe(805445885));
            // Toggled before each written row, so the first row uses fragment 805527670 and the
            // second 805527553, alternating from there. Players without bids never toggle it, so
            // skipping them does not break the alternation.
            bool teamRowAlt = false;

            // ToList copies the free-agent sequence into a new list, so the ordering below does
            // not reorder the league's own collection.
            List<Player> players = SessionState.CurrentLeague.GetFreeAgents().ToList<Player>();
            List<ContractBid> bids = new List<ContractBid>();
            // Bids from every team go into one pool, so the same player can appear with bids from
            // several teams. A bid whose PlayerID matches no free agent is never shown.
            foreach (Team team in SessionState.CurrentLeague.GetTeams())
            {
                bids.AddRange(team.ContractBids);
            }
            // Free agents are visited in order of the key from SelectPlayerShortName.
            foreach (Player player in from candidate in players
                                      orderby SelectPlayerShortName(candidate)
                                      select candidate)
            {
                // The ID is copied to a local for the query below, which is run once per free
                // agent over the whole bid pool.
                int plID = player.PlayerID;
                // Selects this player's bids from the pool, highest SelectBidValue first. Ordering
                // in LINQ to Objects is stable, so equal values keep their pool order, which is
                // the order of GetTeams.
                List<ContractBid> playerBids = (from bid in bids
                                                where bid.PlayerID == plID
                                                orderby SelectBidValue(bid) descending
                                                select bid).ToList<ContractBid>();
                // Players with no bids produce no row at all.
                if (playerBids.Count > 0)
                {
                    teamRowAlt = !teamRowAlt;
                    builder.Append(teamRowAlt ? StringTable.efe(805527670) : StringTable.efe(805527553));
                    // The first bid after sorting is the highest, so its team's mascot is the top
                    // bidder. Example: bids of 5 from team A, 8 from team B and 3 from team C give
                    // top bidder B and others "A", separator, "C".
                    string topBidder = playerBids[0].Team.Mascot;
                    string otherBidders = string.Empty;
                    // With only one bid, otherBidders stays empty and the third format argument is
                    // an empty string.
                    if (playerBids.Count > 1)
                    {
                        for (int i = 1; i < playerBids.Count; i++)
                        {
                            // The separator fragment goes only between names, never before the
                            // first one. The remaining bidders keep their descending bid order.
                            if (otherBidders.Length > 0)
                            {
                                otherBidders += StringTable.efe(805551255);
                            }
                            otherBidders += playerBids[i].Team.Mascot;
                        }
                    }
                    // Fragment 805445667 is used as a composite format string with three
                    // arguments: the player's linked short name, the top bidder's mascot, and the
                    // list of other bidders.
                    builder.AppendFormat(StringTable.efe(805445667), player.ShortNameWithLink(true), topBidder, otherBidders);
                }
            }
            // Closing fragment for the table; it is written even when no player had a bid.
            builder.Append(StringTable.efe(805527646));
            builder.Append(BuildReportHeader(format));
            return builder.ToString();
        }

        /// <summary>
        /// Reads the narrow layout: one player per line, fields split on every comma with no quote
        /// handling. Columns are read by position: 0 first name, 1 last name, 2 number, 3 position
        /// code, 4 height, 5 weight, 6 age, 7 experience, 8 college, 9 photo, 10 to 24 fifteen
        /// ratings, 25 contract years, 26 salary, 28 player ID. If the ID matches an existing
        /// player, that player is updated in place. Otherwise a new player is created. The path
        /// must not be null, because its Length is read before any check.
        /// </summary>
        public void ImportPlayerCsv(string path, bool loadContracts)
        {
            // The counter and both rank dictionaries are reset even if the file turns out not to
            // exist.
            SessionState.ImportedItemCount = 0;
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();
            // An empty path or a missing file ends the method here with nothing imported.
            if (path.Length != 0 && File.Exists(path))
            {
                DataTable datag = new DataTable();
                // Encoding.Default is the system's default code page on .NET Framework, so the
                // file must be saved in that encoding for names to read correctly.
                StreamReader streamReader = new StreamReader(path, Encoding.Default);
                // The first line only sets the column count and is never imported as a player. An
                // empty file leaves the table with no columns and no rows.
                string fileLine = streamReader.ReadLine();
                if (fileLine != null)
                {
                    // One column per field in the first line, that is, its comma count plus one.
                    // Example: a first line with 29 fields gives columns 0 to 28, enough for the
                    // player ID read from column 28.
                    for (int i = 0; i < fileLine.Split(new char[] { ',' }).Length; i++)
                    {
                        datag.Columns.Add(new DataColumn());
                    }
                }
                while ((fileLine = streamReader.ReadLine()) != null)
                {
                    try
                    {
                        DataRow dataRow = datag.NewRow();
                        // ItemArray.Length here is the table's column count, not the field count
                        // of this line, so the test is the same for every row. Below 27 columns,
                        // each row is added empty. A line with more fields than there are columns
                        // throws on assignment, and the catch drops that line.
                        if (dataRow.ItemArray.Length >= 27)
                        {
                            dataRow.ItemArray = fileLine.Split(new char[] { ',' });
                        }
                        // The row is added whether or not values were assigned, so tables narrower
                        // than 27 columns yield empty rows that later fail or produce empty
                        // players.
                        datag.Rows.Add(dataRow);
                    }
                    catch
                    {
                    }
                }
                streamReader.Close();


                // Each row is converted inside its own try. Any exception, such as an unknown
                // position or a missing team, skips only that row and leaves ImportedItemCount
                // unchanged.
                foreach (DataRow row in datag.Rows)
                {
                    try
                    {
                        string firstname = row[0].ToString().Trim();
                        string lastname = row[1].ToString().Trim();
                        int number = ParseInt(row[2].ToString());
                        string pos = row[3].ToString();
                        // The code is normalized by Draft.NormalizePositionCode and then parsed by
                        // name with Enum.Parse, which is case-sensitive. A code that is not a
                        // Position member throws and drops the row.
                        pos = Draft.NormalizePositionCode(pos);
                        Enums.Position positionEnum = (Enums.Position)Enum.Parse(typeof(Enums.Position), pos);
                        int height;
                        // When column 4 contains the marker fragment, it is read as feet and
                        // inches. The apostrophe becomes a comma and a second fragment is removed,
                        // so "6,2" is left, giving 6 × 12 + 2 = 74. Any parse failure here,
                        // including a missing inches part, sets height to 0.
                        if (row[4].ToString().Contains(StringTable.efe(805528014)))
                        {
                            try
                            {
                                string str = row[4].ToString().Replace('\'', ',').Replace(StringTable.efe(805523526), string.Empty);
                                height = int.Parse(str.Split(new char[]
                                {
                                    ','
                                })[0]) * 12;
                                height += int.Parse(str.Split(new char[]
                                {
                                    ','
                                })[1]);
                            }
                            catch
                            {
                                height = 0;
                            }
                        }
                        else if (!int.TryParse(row[4].ToString(), out height))
                        {
                            height = 0;
                        }
                        int intHeight = height;
                        int weight;
                        // Weight, age and experience each fall back to 0 when the column does not
                        // parse as an integer.
                        if (!int.TryParse(row[5].ToString(), out weight))
                        {
                            weight = 0;
                        }
                        int age;
                        if (!int.TryParse(row[6].ToString(), out age))
                        {
                            age = 0;
                        }
                        int exp;
                        if (!int.TryParse(row[7].ToString(), out exp))
                        {
                            exp = 0;
                        }
                        string collegeName = row[8].ToString();
                        string photoNum = row[9].ToString();
                        // Stays 0 unless column 28 exists and parses. The try below also absorbs
                        // an index error on a table narrower than 29 columns.
                        int playerID = 0;
                        // Columns 10 to 24 are read in order into att1 to att15. Any exception
                        // from ParseInt here drops the whole row, unlike the guarded contract
                        // fields below.
                        int att1 = ParseInt(row[10].ToString());
                        int att2 = ParseInt(row[11].ToString());
                        int att3 = ParseInt(row[12].ToString());
                        int att4 = ParseInt(row[13].ToString());
                        int att5 = ParseInt(row[14].ToString());
                        int att6 = ParseInt(row[15].ToString());
                        int att7 = ParseInt(row[16].ToString());
                        int att8 = ParseInt(row[17].ToString());
                        int att9 = ParseInt(row[18].ToString());
                        int att10 = ParseInt(row[19].ToString());
                        int att11 = ParseInt(row[20].ToString());
                        int att12 = ParseInt(row[21].ToString());
                        int att13 = ParseInt(row[22].ToString());
                        int att14 = ParseInt(row[23].ToString());
                        int att15 = ParseInt(row[24].ToString());
                        int contractYears = 0;
                        double salary = 0.0;
                        // Contract years and salary are each read in their own try, so a bad or
                        // missing column 25 or 26 leaves that value at 0 without dropping the row.
                        try
                        {
                            contractYears = ParseInt(row[25].ToString());
                        }
                        catch
                        {
                        }
                        try
                        {
                            salary = ParseDouble(row[26].ToString());
                        }
                        catch
                        {
                        }

                        try
                        {
                            playerID = ParseInt(row[28].ToString());
                        }
                        catch
                        {
                        }

                        // Each rating is clamped to 1..100 before use. Example: 0 becomes 1, 140
                        // becomes 100, and 73 is unchanged.
                        int att16 = Math.Max(1, Math.Min(100, att1));
                        int att17 = Math.Max(1, Math.Min(100, att2));
                        int att18 = Math.Max(1, Math.Min(100, att3));
                        int att19 = Math.Max(1, Math.Min(100, att4));
                        int att20 = Math.Max(1, Math.Min(100, att5));
                        int att21 = Math.Max(1, Math.Min(100, att6));
                        int att22 = Math.Max(1, Math.Min(100, att7));
                        int att23 = Math.Max(1, Math.Min(100, att8));
                        int att24 = Math.Max(1, Math.Min(100, att9));
                        int att25 = Math.Max(1, Math.Min(100, att10));
                        int att26 = Math.Max(1, Math.Min(100, att11));
                        int att27 = Math.Max(1, Math.Min(100, att12));
                        int att28 = Math.Max(1, Math.Min(100, att13));
                        int att29 = Math.Max(1, Math.Min(100, att14));
                        int att30 = Math.Max(1, Math.Min(100, att15));
                        // An existing player found by ID is updated in place. Photo, TeamID,
                        // salary and contract length are left as they were, and the contract
                        // columns are ignored on this path.
                        Player playerByID = SessionState.CurrentLeague.FindPlayer(playerID);
                        if (playerByID != null)
                        {
                            playerByID.Number = number;
                            playerByID.FirstName = firstname;
                            playerByID.LastName = lastname;
                            // Position is written before the kicker test below, so that test uses
                            // the position from the file, not the old one.
                            playerByID.Position = positionEnum;
                            playerByID.Age = age;
                            playerByID.Weight = weight;
                            playerByID.Height = intHeight;
                            playerByID.Experience = exp;
                            playerByID.College = collegeName;
                            // Column-to-rating mapping on update: 10 Strength, 11 Agility, 12 Arm,
                            // 13 Speed, 14 Hands, 15 Accuracy, 16 RunBlocking, 17 PassBlocking, 18
                            // Intelligence, 19 Endurance, 20 Tackling.
                            playerByID.Attributes.Strength = att16;
                            playerByID.Attributes.Agility = att17;
                            playerByID.Attributes.Arm = att18;
                            playerByID.Attributes.Speed = att19;
                            playerByID.Attributes.Hands = att20;
                            playerByID.Attributes.Intelligence = att24;
                            playerByID.Attributes.Accuracy = att21;
                            playerByID.Attributes.RunBlocking = att22;
                            playerByID.Attributes.PassBlocking = att23;
                            playerByID.Attributes.Tackling = att26;
                            playerByID.Attributes.Endurance = att25;
                            // Kickers take their kicking ratings from columns 21 and 22. Every
                            // other position takes them from columns 23 and 24, so each position
                            // uses only one of the two pairs on update.
                            if (playerByID.Position == Enums.Position.K)
                            {
                                playerByID.Attributes.KickDistance = att27;
                                playerByID.Attributes.KickAccuracy = att28;
                            }
                            else
                            {
                                playerByID.Attributes.KickDistance = att29;
                                playerByID.Attributes.KickAccuracy = att30;
                            }
                            SessionState.ImportedItemCount++;
                        }
                        else
                        {
                            // A new player gets all fifteen clamped ratings in the Player
                            // constructor's argument order, which is not column order: att26
                            // (column 20) comes before att25 (column 19). Both kicking pairs are
                            // passed. Keep this order in step with the update branch when changing
                            // either.
                            Player player2 = new Player(StringTable.efe(805529257), SessionState.CurrentLeague.GetCurrentSeason(), photoNum, number, firstname, lastname, positionEnum, age, weight, intHeight, exp, collegeName, att16, att17, att18, att19, att20, att21, att22, att23, att24, att26, att25, att27, att28, att29, att30, Enums.PlayerFlags.None);

                            // Without loadContracts, every new player becomes a free agent with
                            // TeamID 0. No column of the row is ever assigned to TeamID, so the
                            // team used below is whatever the constructor set.
                            if (!loadContracts)
                            {
                                player2.TeamID = 0;
                                SessionState.CurrentLeague.GetFreeAgents().Add(player2);
                            }
                            else if (player2.TeamID != 0)
                            {
                                // If GetTeamById finds no team, the Add below throws and the row
                                // is dropped uncounted.
                                Team team = SessionState.CurrentLeague.GetTeamById(player2.TeamID);
                                // A contract is applied only when salary is positive, years is
                                // non-zero and the salary engine is on. Salary is clamped to
                                // GetMinSalaryDraft..GetMaxSalary and years to 1..7. Example: 10
                                // years becomes 7, and −2 years passes the check and becomes 1.
                                if (salary > 0.0 && contractYears != 0 && SessionState.CurrentLeague.GetUseSalaryEngine())
                                {
                                    player2.Salary = Math.Max(Math.Min(salary, SessionState.CurrentLeague.GetMaxSalary()), SessionState.CurrentLeague.GetMinSalaryDraft());
                                    player2.ContractYears = Math.Max(Math.Min(contractYears, 7), 1);
                                }
                                team.Players.Add(player2);
                            }
                            else
                            {
                                // With loadContracts on but TeamID 0, the player goes to the free
                                // agents.
                                SessionState.CurrentLeague.GetFreeAgents().Add(player2);
                            }
                            // New players are counted whether they went to a team or to the free
                            // agents. No duplicate check by name is made, so re-importing a file
                            // without IDs adds the same people again.
                            SessionState.ImportedItemCount++;
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Reads the wide layout: at least 57 comma-separated fields per line, with ratings
        /// translated through position-specific columns. Columns used: 0 last name, 1 first name, 2
        /// numeric position code, 3 height, 4 weight, 5 a value subtracted from the current season
        /// to get age, 6 numeric college code. A new player is always created, with no ID lookup,
        /// photo, number or experience. The path must not be null.
        /// </summary>
        public void ImportPlayerCsvWide(string path, bool loadContracts)
        {
            SessionState.ImportedItemCount = 0;
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();
            if (path.Length != 0 && File.Exists(path))
            {
                DataTable datag = new DataTable();
                StreamReader streamReader = new StreamReader(path, Encoding.Default);
                string fileLine = streamReader.ReadLine();
                // Leading blank lines are skipped, so the first non-empty line sets the column
                // count.
                while (fileLine != null && fileLine.Length == 0)
                {
                    fileLine = streamReader.ReadLine();
                }
                // An empty file, or one with only blank lines, closes the reader and returns after
                // the counters were already reset.
                if (fileLine == null)
                {
                    streamReader.Close();
                    return;
                }
                for (int i = 0; i < fileLine.Split(new char[]
                    {
                        ','
                    }).Length; i++)
                {
                    datag.Columns.Add(new DataColumn());
                }

                // Unlike the narrow layout, the first line can also be a player. Its field count
                // always equals the column count, so the assignment cannot throw.
                DataRow dataRow1 = datag.NewRow();
                dataRow1.ItemArray = fileLine.Split(new char[]
                    {
                        ','
                    });
                // ItemArray.Length is the table's column count, so the first line is kept as data
                // only when it has exactly 57 fields. With any other count it serves only to size
                // the table.
                if (dataRow1.ItemArray.Length == 57)
                {
                    datag.Rows.Add(dataRow1);
                }
                while ((fileLine = streamReader.ReadLine()) != null)
                {
                    try
                    {
                        DataRow dataRow = datag.NewRow();
                        dataRow.ItemArray = fileLine.Split(new char[]
                            {
                                ','
                            });
                        // Again this tests the column count, not the line. If the first line had
                        // fewer than 57 fields, every later row is discarded. A later line with
                        // more fields than columns throws on assignment and is skipped.
                        if (dataRow.ItemArray.Length >= 57)
                        {
                            datag.Rows.Add(dataRow);
                        }
                    }
                    catch
                    {
                    }
                }
                streamReader.Close();
                foreach (DataRow row in datag.Rows)
                {
                    try
                    {
                        string firstname2 = row[1].ToString().Trim();
                        string lastname2 = row[0].ToString().Trim();
                        // The position comes from a numeric code through GetPositionForCode. A
                        // non-numeric column 2 makes int.Parse throw and drops the row.
                        Enums.Position positionEnum2 = GetPositionForCode(int.Parse(row[2].ToString()));
                        int height2;
                        if (!int.TryParse(row[3].ToString(), out height2))
                        {
                            height2 = 0;
                        }
                        int intHeight2 = height2;
                        int weight2;
                        if (!int.TryParse(row[4].ToString(), out weight2))
                        {
                            weight2 = 0;
                        }
                        int age2;
                        // With season S and column value Y, age is S − Y. An unparsable value, or
                        // a Y larger than S, gives a random age from NextIntBetween(20, 24)
                        // instead.
                        if (!int.TryParse(row[5].ToString(), out age2))
                        {
                            age2 = GameDataUtilities.NextIntBetween(20, 24);
                        }
                        else
                        {
                            age2 = SessionState.CurrentLeague.GetCurrentSeason() - age2;
                        }
                        if (age2 < 0)
                        {
                            age2 = GameDataUtilities.NextIntBetween(20, 24);
                        }
                        // The college is looked up from a numeric code through GetLabelForCode and
                        // trimmed.
                        string college2 = GetLabelForCode(ParseInt(row[6].ToString())).Trim();
                        // Each of the fifteen raw values starts at 375, and any attribute the
                        // position's case below does not read keeps it. These values are later
                        // passed through GetDraftValueAdjustment.
                        int attr = 375;
                        int attr2 = 375;
                        int attr3 = 375;
                        int attr4 = 375;
                        int attr5 = 375;
                        int attr6 = 375;
                        int attr7 = 375;
                        int attr8 = 375;
                        int attr9 = 375;
                        int attr10 = 375;
                        int attr11 = 375;
                        int attr12 = 375;
                        int attr13 = 375;
                        int attr14 = 375;
                        int attr15 = 375;
                        // Base ratings come from GetBaseAttributeRating for this position. The
                        // local names do not follow attribute order, so go by the attribute named
                        // in each call: att22 is Intelligence, att24 Accuracy, att21 RunBlocking,
                        // att25 Tackling and att26 Endurance.
                        int att16 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.Strength, Enums.PlayerFlags.None);
                        int att17 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.Agility, Enums.PlayerFlags.None);
                        int att18 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.Arm, Enums.PlayerFlags.None);
                        int att19 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.Speed, Enums.PlayerFlags.None);
                        int att20 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.Hands, Enums.PlayerFlags.None);
                        int att22 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.Intelligence, Enums.PlayerFlags.None);
                        int att24 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.Accuracy, Enums.PlayerFlags.None);
                        int att23 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.PassBlocking, Enums.PlayerFlags.None);
                        int att21 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.RunBlocking, Enums.PlayerFlags.None);
                        int att25 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.Tackling, Enums.PlayerFlags.None);
                        int att28 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.KickDistance, Enums.PlayerFlags.None);
                        int att27 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.KickAccuracy, Enums.PlayerFlags.None);
                        int att26 = GameDataUtilities.GetBaseAttributeRating(positionEnum2, Enums.PlayerAttribute.Endurance, Enums.PlayerFlags.None);
                        // The case fills raw values from position-specific columns. In every case
                        // attr10 (Endurance) comes from column 47, and for all non-kickers attr7
                        // and attr8 (run and pass blocking) come from columns 39 and 40. A
                        // position not named here keeps 375 for everything.
                        switch (positionEnum2)
                        {
                            // Quarterbacks take agility and speed from column 13, and arm,
                            // accuracy and intelligence from column 7. Strength and hands stay
                            // 375.
                            case Enums.Position.QB:
                                attr = 375;
                                attr2 = ParseInt(row[13].ToString());
                                attr3 = ParseInt(row[7].ToString());
                                attr4 = ParseInt(row[13].ToString());
                                attr5 = 375;
                                attr6 = ParseInt(row[7].ToString());
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = ParseInt(row[7].ToString());
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = 375;
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            // Running backs: strength 19, agility 22, speed 18, hands 23,
                            // intelligence 21. Fullbacks below match this except that intelligence
                            // stays 375.
                            case Enums.Position.RB:
                                attr = ParseInt(row[19].ToString());
                                attr2 = ParseInt(row[22].ToString());
                                attr3 = 375;
                                attr4 = ParseInt(row[18].ToString());
                                attr5 = ParseInt(row[23].ToString());
                                attr6 = 375;
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = ParseInt(row[21].ToString());
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = 375;
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            case Enums.Position.FB:
                                attr = ParseInt(row[19].ToString());
                                attr2 = ParseInt(row[22].ToString());
                                attr3 = 375;
                                attr4 = ParseInt(row[18].ToString());
                                attr5 = ParseInt(row[23].ToString());
                                attr6 = 375;
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = 375;
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = 375;
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            // Receivers: strength 19, agility 25, speed 24, hands 23. Tight ends
                            // below match this except that strength comes from column 27.
                            case Enums.Position.WR:
                                attr = ParseInt(row[19].ToString());
                                attr2 = ParseInt(row[25].ToString());
                                attr3 = 375;
                                attr4 = ParseInt(row[24].ToString());
                                attr5 = ParseInt(row[23].ToString());
                                attr6 = 375;
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = 375;
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = 375;
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            case Enums.Position.TE:
                                attr = ParseInt(row[27].ToString());
                                attr2 = ParseInt(row[25].ToString());
                                attr3 = 375;
                                attr4 = ParseInt(row[24].ToString());
                                attr5 = ParseInt(row[23].ToString());
                                attr6 = 375;
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = 375;
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = 375;
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            // All three line positions share one mapping. Strength comes from
                            // column 39, the same column used for run blocking.
                            case Enums.Position.G:
                            case Enums.Position.T:
                            case Enums.Position.C:
                                attr = ParseInt(row[39].ToString());
                                attr2 = ParseInt(row[25].ToString());
                                attr3 = 375;
                                attr4 = ParseInt(row[24].ToString());
                                attr5 = ParseInt(row[23].ToString());
                                attr6 = 375;
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = 375;
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = 375;
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            // Defensive tackles take strength, agility and tackling from column 41
                            // and keep speed at 375. Defensive ends and linebackers below also
                            // take speed from column 41.
                            case Enums.Position.DT:
                                attr = ParseInt(row[41].ToString());
                                attr2 = ParseInt(row[41].ToString());
                                attr3 = 375;
                                attr4 = 375;
                                attr5 = 375;
                                attr6 = 375;
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = 375;
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = ParseInt(row[41].ToString());
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            case Enums.Position.DE:
                                attr = ParseInt(row[41].ToString());
                                attr2 = ParseInt(row[41].ToString());
                                attr3 = 375;
                                attr4 = ParseInt(row[41].ToString());
                                attr5 = 375;
                                attr6 = 375;
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = 375;
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = ParseInt(row[41].ToString());
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            case Enums.Position.LB:
                                attr = ParseInt(row[41].ToString());
                                attr2 = ParseInt(row[41].ToString());
                                attr3 = 375;
                                attr4 = ParseInt(row[41].ToString());
                                attr5 = 375;
                                attr6 = 375;
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = 375;
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = ParseInt(row[41].ToString());
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            // The three secondary positions share one mapping: strength and
                            // tackling from 41, agility and speed from 43, hands from 45.
                            case Enums.Position.CB:
                                attr = ParseInt(row[41].ToString());
                                attr2 = ParseInt(row[43].ToString());
                                attr3 = 375;
                                attr4 = ParseInt(row[43].ToString());
                                attr5 = ParseInt(row[45].ToString());
                                attr6 = 375;
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = 375;
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = ParseInt(row[41].ToString());
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            case Enums.Position.FS:
                                attr = ParseInt(row[41].ToString());
                                attr2 = ParseInt(row[43].ToString());
                                attr3 = 375;
                                attr4 = ParseInt(row[43].ToString());
                                attr5 = ParseInt(row[45].ToString());
                                attr6 = 375;
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = 375;
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = ParseInt(row[41].ToString());
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            case Enums.Position.SS:
                                attr = ParseInt(row[41].ToString());
                                attr2 = ParseInt(row[43].ToString());
                                attr3 = 375;
                                attr4 = ParseInt(row[43].ToString());
                                attr5 = ParseInt(row[45].ToString());
                                attr6 = 375;
                                attr7 = ParseInt(row[39].ToString());
                                attr8 = ParseInt(row[40].ToString());
                                attr9 = 375;
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = ParseInt(row[41].ToString());
                                attr12 = 375;
                                attr13 = 375;
                                attr14 = 375;
                                attr15 = 375;
                                break;
                            // Kickers take hands, intelligence and the first kicking-accuracy
                            // value from column 37. The first kicking-distance value comes from
                            // 35, and the second pair from 32 and 34. Run and pass blocking stay
                            // 375.
                            case Enums.Position.K:
                                attr = 375;
                                attr2 = 375;
                                attr3 = 375;
                                attr4 = 375;
                                attr5 = ParseInt(row[37].ToString());
                                attr6 = 375;
                                attr7 = 375;
                                attr8 = 375;
                                attr9 = ParseInt(row[37].ToString());
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = 375;
                                attr12 = ParseInt(row[35].ToString());
                                attr13 = ParseInt(row[37].ToString());
                                attr14 = ParseInt(row[32].ToString());
                                attr15 = ParseInt(row[34].ToString());
                                break;
                            // Punters use the kicker's kicking columns, but take hands and
                            // intelligence from column 34 instead of 37.
                            case Enums.Position.P:
                                attr = 375;
                                attr2 = 375;
                                attr3 = 375;
                                attr4 = 375;
                                attr5 = ParseInt(row[34].ToString());
                                attr6 = 375;
                                attr7 = 375;
                                attr8 = 375;
                                attr9 = ParseInt(row[34].ToString());
                                attr10 = ParseInt(row[47].ToString());
                                attr11 = 375;
                                attr12 = ParseInt(row[35].ToString());
                                attr13 = ParseInt(row[37].ToString());
                                attr14 = ParseInt(row[32].ToString());
                                attr15 = ParseInt(row[34].ToString());
                                break;
                        }
                        // Each final rating is a random value between base + adjustment − 25 and
                        // base + adjustment, then clamped to 1..100. Example: base 60 with
                        // adjustment 10 draws from NextIntBetween(45, 70). Pairings: attr9 with
                        // the Intelligence base, attr6 with Accuracy, attr7 with RunBlocking,
                        // attr8 with PassBlocking, attr11 with Tackling, and attr10 with
                        // Endurance.
                        int att31 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att16 + GetDraftValueAdjustment(attr) - 25, att16 + GetDraftValueAdjustment(attr))));
                        int att32 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att17 + GetDraftValueAdjustment(attr2) - 25, att17 + GetDraftValueAdjustment(attr2))));
                        int att33 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att18 + GetDraftValueAdjustment(attr3) - 25, att18 + GetDraftValueAdjustment(attr3))));
                        int att34 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att19 + GetDraftValueAdjustment(attr4) - 25, att19 + GetDraftValueAdjustment(attr4))));
                        int att35 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att20 + GetDraftValueAdjustment(attr5) - 25, att20 + GetDraftValueAdjustment(attr5))));
                        int att36 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att22 + GetDraftValueAdjustment(attr9) - 25, att22 + GetDraftValueAdjustment(attr9))));
                        int att37 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att24 + GetDraftValueAdjustment(attr6) - 25, att24 + GetDraftValueAdjustment(attr6))));
                        int att38 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att23 + GetDraftValueAdjustment(attr8) - 25, att23 + GetDraftValueAdjustment(attr8))));
                        int att39 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att21 + GetDraftValueAdjustment(attr7) - 25, att21 + GetDraftValueAdjustment(attr7))));
                        int att40 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att25 + GetDraftValueAdjustment(attr11) - 25, att25 + GetDraftValueAdjustment(attr11))));
                        // Both kicking pairs start from the same two base ratings. att41 and att44
                        // use the KickDistance base with attr12 and attr14. att42 and att45 use
                        // the KickAccuracy base with attr13 and attr15.
                        int att41 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att28 + GetDraftValueAdjustment(attr12) - 25, att28 + GetDraftValueAdjustment(attr12))));
                        int att42 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att27 + GetDraftValueAdjustment(attr13) - 25, att27 + GetDraftValueAdjustment(attr13))));
                        int att43 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att26 + GetDraftValueAdjustment(attr10) - 25, att26 + GetDraftValueAdjustment(attr10))));
                        int att44 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att28 + GetDraftValueAdjustment(attr14) - 25, att28 + GetDraftValueAdjustment(attr14))));
                        int att45 = Math.Max(1, Math.Min(100, GameDataUtilities.NextIntBetween(att27 + GetDraftValueAdjustment(attr15) - 25, att27 + GetDraftValueAdjustment(attr15))));
                        // Arguments follow the same Player constructor order as ImportPlayerCsv:
                        // five physical ratings, then Accuracy, RunBlocking, PassBlocking,
                        // Intelligence, Tackling, Endurance and the two kicking pairs. Number,
                        // experience and photo are fixed at 0, 0 and empty.
                        Player player10 = new Player(StringTable.efe(805529257), SessionState.CurrentLeague.GetCurrentSeason(), string.Empty, 0, firstname2, lastname2, positionEnum2, age2, weight2, intHeight2, 0, college2, att31, att32, att33, att34, att35, att37, att39, att38, att36, att40, att43, att41, att42, att44, att45, Enums.PlayerFlags.None);
                        // As in the narrow importer, TeamID is never read from the file. Without
                        // loadContracts, the player is forced to TeamID 0 and goes to the free
                        // agents.
                        if (!loadContracts)
                        {
                            player10.TeamID = 0;
                            SessionState.CurrentLeague.GetFreeAgents().Add(player10);
                        }
                        else if (player10.TeamID != 0)
                        {
                            // A TeamID with no matching team makes the Add below throw, so the row
                            // is dropped uncounted.
                            Team team2 = SessionState.CurrentLeague.GetTeamById(player10.TeamID);
                            // With the salary engine on, team players get the minimum draft salary
                            // and a one-year contract. No contract columns are read from the wide
                            // layout.
                            if (SessionState.CurrentLeague.GetUseSalaryEngine())
                            {
                                player10.Salary = SessionState.CurrentLeague.GetMinSalaryDraft();
                                player10.ContractYears = 1;
                            }
                            team2.Players.Add(player10);
                        }
                        else
                        {
                            SessionState.CurrentLeague.GetFreeAgents().Add(player10);
                        }
                        // Counted once per player created, whether they joined a team or the free
                        // agents.
                        SessionState.ImportedItemCount++;
                    }
                    catch
                    {
                    }
                }
            }
        }

    }
}
