/*
 * Builds a fixed regular-season table for a league split into two conferences. It first sets the
 * season and replaces the game, playoff, weekly-award and all-star lists with new empty ones. It
 * then appends 175 hard-coded Game rows and ends by passing the league to TallyTeamHomeAwayGames
 * with a count of 14. No row stores a team directly: each one resolves its teams at build time
 * through FindTeamInDivision, using a division read from SessionState.CurrentLeague and a position
 * number. The result therefore depends on how that league orders its conferences, divisions and
 * teams when the method runs. The setters must run before the first Add, because every row goes
 * into the list installed by SetGames.
 */
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Deployment.Application;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

using Ionic.Zip;
using Microsoft.AspNet.SignalR.Client;
using Microsoft.AspNet.SignalR.Client.Transports;

namespace PFS
{
    public sealed partial class Schedule
    {
        /// <summary>
        /// Turns a season number and a league into a complete regular-season table. The season
        /// argument goes only to SetSeason. The league argument goes only to the final tally call,
        /// while the teams themselves come from SessionState.CurrentLeague. Each Game is built from
        /// a first team, a second team, a game type and a week number. The table lists every one of
        /// the 25 teams first in exactly seven rows. The 16 teams of conference 0 appear only in
        /// weeks 3 to 16, while the 9 teams of conference 1 use weeks 1 to 17.
        /// </summary>
        private void BuildAflNfl1967Schedule(int season, League league)
        {
            this.SetSeason(season);

            // Installing a fresh list, rather than adding to whatever GetGames returned before,
            // means a second call rebuilds the table from nothing. Without it, the earlier 175
            // rows would stay and each pairing would appear twice.
            this.SetGames(new List<Game>());
            // Sets up seven playoff slots through CreateInstances, with an empty
            // constructor-argument array, and casts the result to Game[]. Nothing later in this
            // method writes to these slots.
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            // The two weekly-award lists and the two all-star lists start empty here. No step
            // below adds anything to them, so they hold no entries when this method returns.
            this.SetOffensivePlayerOfWeek(new List<int>());
            this.SetDefensivePlayerOfWeek(new List<int>());
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());

            // Only index positions are used, so conference 0 must expose at least four divisions
            // and conference 1 at least two. An index past the end of either would fail before any
            // game is added. The order of divisions inside each conference decides which real
            // teams fill every row below.
            Division divisionA1 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            Division divisionA2 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
            Division divisionA3 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2];
            Division divisionA4 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[3];
            // Rows use positions 1 to 5 with divisionB1 and 1 to 4 with divisionB2 and with all
            // four conference 0 divisions. A division with fewer teams than the highest position
            // used leaves FindTeamInDivision to deal with a position it cannot match.
            Division divisionB1 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            Division divisionB2 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];

            // Games are grouped by home team and sorted by week within each group. The weeks used
            // run from 1 to 17, and every game has the RegularSeason type.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 2));
            // Tracing divisionB1 team 1 across the whole table gives 7 rows where it is listed
            // first (weeks 2, 3, 4, 5, 7, 10, 12) and 7 where it is second (weeks 6, 9, 11, 13,
            // 14, 15, 17). It meets every other divisionB1 team twice, once in each role. It meets
            // divisionB2 teams 2 and 4 twice and teams 1 and 3 once. That makes 8 division games
            // plus 6 cross-division games, with no game in weeks 1, 8 and 16.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 12));

            // Only six rows listing divisionB1 team 2 first sit in this group. Its seventh such
            // row, against divisionB2 team 3 in week 2, sits in the group built around divisionB2
            // team 3. Moving or deleting that row changes this team's count, not that of
            // divisionB2 team 3.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 15));

            // Weeks inside a group rise from row to row, but across groups they do not. Any search
            // of the table by week has to scan all rows rather than rely on the list being in week
            // order.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 15));

            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 17));

            // divisionB1 team 5 is listed first against only three divisionB1 teams: 1, 2 and 4.
            // It meets team 3 once, as the second team, in week 7. Its total still comes to 14:
            // seven games inside divisionB1 and seven against divisionB2, where it plays teams 1,
            // 3 and 4 twice and team 2 once.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 16));

            // divisionB2 team 1 meets each other divisionB2 team twice, once in each role, for 6
            // division games. Against divisionB1 it plays 8 games: teams 3, 4 and 5 twice, team 1
            // only as the second team and team 2 only as the first. That again adds up to 14.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 14));

            // Within divisionB2 every pair appears exactly twice with the roles swapped. Each of
            // the four teams is listed first against the other three, as the groups for teams 1 to
            // 4 show.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 16));
            // Week 17 has three rows in total: this one, divisionB1 team 4 against team 5, and
            // divisionB2 team 3 against divisionB1 team 3. That leaves divisionB1 team 2 and
            // divisionB2 teams 1 and 4 without a game that week.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 17));

            // Week 2 has four rows in total: this one, divisionB1 team 1 against team 3,
            // divisionB1 team 5 against divisionB2 team 1, and divisionB2 team 2 against team 4.
            // Eight of the nine conference 1 teams play, and divisionB1 team 4 sits out.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 17));

            // This is the only row in the table with week 1, so just two teams play that week and
            // the other 23 do not appear.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 16));

            // Rows for conference 0 begin here and use weeks 3 to 16 only. Tracing divisionA1 team
            // 1 gives one game in every one of those 14 weeks. It plays each divisionA1 opponent
            // twice, once in each role, and each team of divisionA2 and divisionA3 once. That is 6
            // division games plus 8 cross-division games.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 15));

            // Within divisionA1 each of the six pairs appears twice, once with each team listed
            // first, so every team here has six division rows. The same holds for divisionA2,
            // divisionA3 and divisionA4.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 16));

            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 16));

            // No divisionA1 team ever meets a divisionA4 team. In conference 0, divisionA1 and
            // divisionA4 play only divisionA2 and divisionA3 teams outside their own division, and
            // divisionA2 and divisionA3 likewise never meet each other.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 13));

            // The groups run in the order divisionA1, divisionA4, divisionA2, divisionA3, not in
            // index order. Tracing divisionA4 team 1 gives 7 rows as first team and 7 as second,
            // one in each week from 3 to 16. It plays every divisionA2 and divisionA3 team exactly
            // once.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 1), this.FindTeamInDivision(divisionA4, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 1), this.FindTeamInDivision(divisionA4, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 1), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 1), this.FindTeamInDivision(divisionA4, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 1), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 1), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 1), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 16));

            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 2), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 2), this.FindTeamInDivision(divisionA4, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 2), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 2), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 2), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 2), this.FindTeamInDivision(divisionA4, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 2), this.FindTeamInDivision(divisionA4, 3), Enums.GameType.RegularSeason, 15));

            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 3), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 3), this.FindTeamInDivision(divisionA4, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 3), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 3), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 3), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 3), this.FindTeamInDivision(divisionA4, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 3), this.FindTeamInDivision(divisionA4, 1), Enums.GameType.RegularSeason, 14));

            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 4), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 4), this.FindTeamInDivision(divisionA4, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 4), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 4), this.FindTeamInDivision(divisionA4, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 4), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 4), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA4, 4), this.FindTeamInDivision(divisionA4, 3), Enums.GameType.RegularSeason, 16));

            // divisionA2 teams take their eight cross-division games from divisionA1 and
            // divisionA4. For example, team 1 is listed first against divisionA1 teams 1 and 3 and
            // divisionA4 teams 2 and 3. It is the second team at divisionA1 team 2 and at
            // divisionA4 teams 1, 3 and 4.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA4, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA4, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 14));

            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA4, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA4, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 15));

            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA4, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA4, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 15));

            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA4, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA4, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 16));

            // divisionA3 follows the same pattern as divisionA2: six division rows per team, with
            // cross-division opponents drawn only from divisionA1 and divisionA4.
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionA4, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionA4, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 15));

            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionA4, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionA4, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 16));

            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionA4, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionA4, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 16));

            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionA4, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionA4, 2), Enums.GameType.RegularSeason, 16));
            // Called once, after the last row, so it sees the full list of 175 games. The 14
            // passed here matches the per-team total from the traces above: for example,
            // divisionB1 team 1 has 7 rows as first team and 7 as second. The league passed is the
            // method's argument, even though every team above was resolved through
            // SessionState.CurrentLeague.
            this.TallyTeamHomeAwayGames(league, 14);
        }
    }
}
