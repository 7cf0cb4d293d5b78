/*
 * Builds a season's regular-season schedule in one of three ways, and each way first resets the
 * season number, the game list, the playoff slots and the award lists through the class's setters.
 * The division builder appends a fixed 18-week table of games between teams found by position in
 * four divisions. The other two builders create games from pairs of teams and then place them into
 * weeks greedily, using FindOpenWeek. All three then swap whole weeks at random until
 * HasLongHomeStreak and HasBackToBackMatchup report false, or until 1000 tries are used. Every
 * step reads and changes the one list returned by GetGames, so SetGames must run before any game
 * is added.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ProtoBuf;

namespace PFS
{
    public sealed partial class Schedule
    {
        /// <summary>
        /// Takes its four divisions from SessionState.CurrentLeague, not from Owner, which is only
        /// passed to TallyTeamHomeAwayGames. Conferences 0 and 1 must each have at least two
        /// divisions. FindTeamInDivision must resolve positions 1 to 4 in NY and Buffalo and
        /// positions 1 to 5 in Miami and Tampa, which is 18 teams in all.
        /// </summary>
        private void BuildDivisionSchedule(int year, League Owner)
        {
            // SetGames has to come before the first GetGames().Add below, because every game is
            // appended to the list it installs; the other setters clear whatever a previous build
            // left.
            SetSeason(year);
            SetGames(new List<Game>());
            // Makes seven playoff Game objects with an empty constructor argument array, where the
            // UFL builder makes three.
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // The local names only label positions: Buffalo and Miami are divisions 0 and 1 of
            // conference 0, and Tampa and NY are divisions 0 and 1 of conference 1.
            var Buffalo = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            var Miami = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
            var Tampa = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            var NY = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];

            // Each week block in this table holds nine games, enough for all 18 teams to play
            // once. The fourth argument is the week number. A change to the table should keep each
            // team to one game per week, because the shuffle below moves whole weeks and never
            // fixes single games.
            GetGames().Add(new Game(FindTeamInDivision(NY, 1), FindTeamInDivision(NY, 3), Enums.GameType.RegularSeason, 1)); //Week 1
            GetGames().Add(new Game(FindTeamInDivision(Miami, 1), FindTeamInDivision(Buffalo, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 4), FindTeamInDivision(Buffalo, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 3), FindTeamInDivision(Miami, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 4), FindTeamInDivision(Buffalo, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(NY, 2), FindTeamInDivision(NY, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 5), FindTeamInDivision(Buffalo, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 2), FindTeamInDivision(Tampa, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 2), FindTeamInDivision(Tampa, 5), Enums.GameType.RegularSeason, 1));

            // Weeks 2 through 10 follow the same nine-game layout, and each week number appears
            // only in its own block.
            GetGames().Add(new Game(FindTeamInDivision(NY, 2), FindTeamInDivision(Miami, 2), Enums.GameType.RegularSeason, 2)); //Week 2
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 4), FindTeamInDivision(NY, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 2), FindTeamInDivision(Buffalo, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 5), FindTeamInDivision(Buffalo, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(NY, 1), FindTeamInDivision(Miami, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 4), FindTeamInDivision(Tampa, 5), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(NY, 4), FindTeamInDivision(Miami, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 4), FindTeamInDivision(Buffalo, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 3), FindTeamInDivision(Tampa, 1), Enums.GameType.RegularSeason, 2));

            GetGames().Add(new Game(FindTeamInDivision(Miami, 2), FindTeamInDivision(Miami, 5), Enums.GameType.RegularSeason, 3)); //Week 3
            GetGames().Add(new Game(FindTeamInDivision(NY, 3), FindTeamInDivision(Tampa, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 3), FindTeamInDivision(Miami, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 5), FindTeamInDivision(Tampa, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 4), FindTeamInDivision(Tampa, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(NY, 4), FindTeamInDivision(NY, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 2), FindTeamInDivision(Buffalo, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 3), FindTeamInDivision(Miami, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(NY, 2), FindTeamInDivision(Buffalo, 4), Enums.GameType.RegularSeason, 3));

            GetGames().Add(new Game(FindTeamInDivision(Tampa, 3), FindTeamInDivision(NY, 1), Enums.GameType.RegularSeason, 4)); //Week 4
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 5), FindTeamInDivision(Tampa, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 1), FindTeamInDivision(Miami, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(NY, 3), FindTeamInDivision(Miami, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 1), FindTeamInDivision(Buffalo, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 4), FindTeamInDivision(Buffalo, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 1), FindTeamInDivision(NY, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 2), FindTeamInDivision(NY, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 5), FindTeamInDivision(Miami, 3), Enums.GameType.RegularSeason, 4));

            GetGames().Add(new Game(FindTeamInDivision(Tampa, 3), FindTeamInDivision(NY, 4), Enums.GameType.RegularSeason, 5)); //Week 5
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 3), FindTeamInDivision(Buffalo, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(NY, 2), FindTeamInDivision(Tampa, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(NY, 1), FindTeamInDivision(Miami, 5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 4), FindTeamInDivision(NY, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 3), FindTeamInDivision(Tampa, 5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 2), FindTeamInDivision(Buffalo, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 1), FindTeamInDivision(Tampa, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 2), FindTeamInDivision(Miami, 1), Enums.GameType.RegularSeason, 5));

            GetGames().Add(new Game(FindTeamInDivision(Tampa, 4), FindTeamInDivision(Tampa, 1), Enums.GameType.RegularSeason, 6)); //Week 6
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 4), FindTeamInDivision(Tampa, 5), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 4), FindTeamInDivision(Miami, 5), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(NY, 3), FindTeamInDivision(NY, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(NY, 1), FindTeamInDivision(Buffalo, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 1), FindTeamInDivision(Miami, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 3), FindTeamInDivision(NY, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 2), FindTeamInDivision(Tampa, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 1), FindTeamInDivision(Miami, 3), Enums.GameType.RegularSeason, 6));

            GetGames().Add(new Game(FindTeamInDivision(Tampa, 5), FindTeamInDivision(Tampa, 3), Enums.GameType.RegularSeason, 7)); //Week 7
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 4), FindTeamInDivision(Tampa, 2), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 5), FindTeamInDivision(Miami, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 2), FindTeamInDivision(NY, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(NY, 2), FindTeamInDivision(Buffalo, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 3), FindTeamInDivision(Buffalo, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 2), FindTeamInDivision(Miami, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(NY, 3), FindTeamInDivision(NY, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 1), FindTeamInDivision(Buffalo, 4), Enums.GameType.RegularSeason, 7));

            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 4), FindTeamInDivision(Tampa, 4), Enums.GameType.RegularSeason, 8)); //Week 8
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 3), FindTeamInDivision(NY, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(NY, 1), FindTeamInDivision(Miami, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 5), FindTeamInDivision(Tampa, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 2), FindTeamInDivision(NY, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 2), FindTeamInDivision(Miami, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 1), FindTeamInDivision(Tampa, 5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 3), FindTeamInDivision(Miami, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(NY, 4), FindTeamInDivision(Tampa, 1), Enums.GameType.RegularSeason, 8));

            GetGames().Add(new Game(FindTeamInDivision(Miami, 5), FindTeamInDivision(Miami, 4), Enums.GameType.RegularSeason, 9)); //Week 9
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 5), FindTeamInDivision(NY, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 1), FindTeamInDivision(NY, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 1), FindTeamInDivision(Tampa, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 3), FindTeamInDivision(NY, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 3), FindTeamInDivision(Buffalo, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 3), FindTeamInDivision(Buffalo, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(NY, 4), FindTeamInDivision(Buffalo, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 2), FindTeamInDivision(Miami, 2), Enums.GameType.RegularSeason, 9));

            // Week 10 ends the first half, so 90 games have been added at this point.
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 1), FindTeamInDivision(Miami, 3), Enums.GameType.RegularSeason, 10)); //Week 10
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 4), FindTeamInDivision(Miami, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 4), FindTeamInDivision(Buffalo, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(NY, 2), FindTeamInDivision(Tampa, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 2), FindTeamInDivision(Buffalo, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(NY, 3), FindTeamInDivision(Miami, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 2), FindTeamInDivision(Tampa, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 5), FindTeamInDivision(NY, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 1), FindTeamInDivision(NY, 1), Enums.GameType.RegularSeason, 10));

            //Started Second half

            GetGames().Add(new Game(FindTeamInDivision(NY, 1), FindTeamInDivision(Buffalo, 3), Enums.GameType.RegularSeason, 11)); //Week 11
            // The second half uses the same layout for weeks 11 to 18, which gives 162 games
            // before the week-19 pass.
            GetGames().Add(new Game(FindTeamInDivision(NY, 4), FindTeamInDivision(NY, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 5), FindTeamInDivision(Miami, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 1), FindTeamInDivision(Buffalo, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 2), FindTeamInDivision(Tampa, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 2), FindTeamInDivision(Tampa, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 4), FindTeamInDivision(Miami, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 3), FindTeamInDivision(Tampa, 5), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 3), FindTeamInDivision(NY, 2), Enums.GameType.RegularSeason, 11));

            GetGames().Add(new Game(FindTeamInDivision(NY, 3), FindTeamInDivision(Tampa, 5), Enums.GameType.RegularSeason, 12)); //Week 12
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 4), FindTeamInDivision(Buffalo, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 4), FindTeamInDivision(Tampa, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 1), FindTeamInDivision(Miami, 5), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 3), FindTeamInDivision(Tampa, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 1), FindTeamInDivision(NY, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 3), FindTeamInDivision(Tampa, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(NY, 4), FindTeamInDivision(NY, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 2), FindTeamInDivision(Tampa, 4), Enums.GameType.RegularSeason, 12));

            GetGames().Add(new Game(FindTeamInDivision(Tampa, 1), FindTeamInDivision(Tampa, 4), Enums.GameType.RegularSeason, 13)); //Week 13
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 5), FindTeamInDivision(Miami, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(NY, 4), FindTeamInDivision(Miami, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(NY, 2), FindTeamInDivision(NY, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 1), FindTeamInDivision(Miami, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(NY, 1), FindTeamInDivision(Tampa, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 2), FindTeamInDivision(Miami, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 4), FindTeamInDivision(Tampa, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 2), FindTeamInDivision(Buffalo, 3), Enums.GameType.RegularSeason, 13));

            GetGames().Add(new Game(FindTeamInDivision(Miami, 4), FindTeamInDivision(Miami, 2), Enums.GameType.RegularSeason, 14)); //Week 14
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 3), FindTeamInDivision(NY, 3), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 5), FindTeamInDivision(Tampa, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(NY, 1), FindTeamInDivision(NY, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 4), FindTeamInDivision(NY, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 3), FindTeamInDivision(Miami, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 2), FindTeamInDivision(Buffalo, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 3), FindTeamInDivision(Buffalo, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 5), FindTeamInDivision(Buffalo, 2), Enums.GameType.RegularSeason, 14));

            GetGames().Add(new Game(FindTeamInDivision(Miami, 4), FindTeamInDivision(Miami, 3), Enums.GameType.RegularSeason, 15)); //Week 15
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 3), FindTeamInDivision(Tampa, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(NY, 4), FindTeamInDivision(Miami, 5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 4), FindTeamInDivision(Tampa, 5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 2), FindTeamInDivision(Buffalo, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(NY, 3), FindTeamInDivision(Tampa, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 1), FindTeamInDivision(NY, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 4), FindTeamInDivision(NY, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 1), FindTeamInDivision(Buffalo, 3), Enums.GameType.RegularSeason, 15));

            GetGames().Add(new Game(FindTeamInDivision(NY, 3), FindTeamInDivision(Buffalo, 1), Enums.GameType.RegularSeason, 16)); //Week 16
            GetGames().Add(new Game(FindTeamInDivision(NY, 2), FindTeamInDivision(Miami, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(NY, 4), FindTeamInDivision(Tampa, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 2), FindTeamInDivision(Miami, 4), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 2), FindTeamInDivision(Miami, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 4), FindTeamInDivision(NY, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 1), FindTeamInDivision(Tampa, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 1), FindTeamInDivision(Buffalo, 4), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 3), FindTeamInDivision(Tampa, 3), Enums.GameType.RegularSeason, 16));
            // Week 17 starts here with no blank line before it, but it is still its own nine-game
            // block.
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 1), FindTeamInDivision(Buffalo, 4), Enums.GameType.RegularSeason, 17)); //Week 17
            GetGames().Add(new Game(FindTeamInDivision(Miami, 3), FindTeamInDivision(Miami, 5), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 5), FindTeamInDivision(NY, 2), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(NY, 1), FindTeamInDivision(NY, 4), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 2), FindTeamInDivision(NY, 3), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 3), FindTeamInDivision(Miami, 2), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 4), FindTeamInDivision(Miami, 1), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 1), FindTeamInDivision(Tampa, 3), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 2), FindTeamInDivision(Tampa, 4), Enums.GameType.RegularSeason, 17));

            // Week 18 is the highest week in the table, and the random swaps below draw only
            // between 1 and 18.
            GetGames().Add(new Game(FindTeamInDivision(NY, 3), FindTeamInDivision(NY, 4), Enums.GameType.RegularSeason, 18)); //Week 18
            GetGames().Add(new Game(FindTeamInDivision(Miami, 5), FindTeamInDivision(Buffalo, 3), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(NY, 2), FindTeamInDivision(NY, 1), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(Miami, 1), FindTeamInDivision(Miami, 2), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 5), FindTeamInDivision(Tampa, 2), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 4), FindTeamInDivision(Miami, 3), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(Buffalo, 1), FindTeamInDivision(Buffalo, 2), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 3), FindTeamInDivision(Tampa, 4), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(Tampa, 1), FindTeamInDivision(Miami, 4), Enums.GameType.RegularSeason, 18));

            // Called with Owner and 18, which is the number of weeks in the table above.
            TallyTeamHomeAwayGames(Owner, 18);

            // Randomly rearranges whole weeks. Games only change week number together with the
            // rest of their week, so a team that plays once per week still does after any number
            // of swaps.
            for (var i = 0; i < 1000; i++)
            {
                // The && operators bind before the || operators, so this is three alternative
                // tests whose streak limit loosens over time. From i = 6 a HasLongHomeStreak(3) of
                // false is enough, after 300 a limit of 4 is accepted, and after 600 a limit of 5.
                // HasBackToBackMatchup must be false in every case. Because the test runs before
                // each swap, at least six swaps happen first. If no test passes, the loop ends
                // after 1000 swaps and keeps the last arrangement.
                if (i > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup() || i > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup() ||
                    i > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    break;

                // When both draws give the same week, the loop below sets each game of that week
                // to its own number again, so that try changes nothing.
                var week1 = GameDataUtilities.NextIntBetween(1, 18);
                var week2 = GameDataUtilities.NextIntBetween(1, 18);
                foreach (var game in GetGames())
                {
                    // The else matters here. Without it, a game just moved from week1 to week2
                    // would match week2 on the same pass and be moved back. Example: week1 = 3 and
                    // week2 = 7 turns every week-3 game into week 7 and every week-7 game into
                    // week 3.
                    if (game.WeekNumber == week1)
                        game.WeekNumber = week2;
                    else if (game.WeekNumber == week2)
                        game.WeekNumber = week1;
                }
            }

            // Runs two passes over weeks 12 down to 2, moving at most one game per week per pass
            // into week 19, so up to 22 games move there. Week 1 and weeks 13 to 18 never give up
            // a game. After the shuffle, these numbers refer to whatever weeks now carry those
            // labels.
            for (var i = 0; i < 2; i++)
            {
                for (var j = 12; j >= 2; j--)
                {
                    // The loop bound comes from the games field, while each element is read
                    // through GetGames().
                    for (var g = 0; g < games.Count; g++)
                    {
                        var game = GetGames()[g];
                        if (game.WeekNumber == j)
                        {
                            // A game moves only when HasGameInWeek reports false for its two teams
                            // in week 19. Both teams are then left without a game in week j. The
                            // break leaves only this g loop, so the j loop goes on to the next
                            // lower week.
                            if (!HasGameInWeek(game.HomeTeamID, game.AwayTeamID, 19))
                            {
                                game.WeekNumber = 19;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds every same-division pairing and every cross-conference pairing in both home and
        /// away directions. It places these games into weeks with FindOpenWeek until none is left
        /// for the filter, then shuffles whole weeks as the division builder does.
        /// </summary>
        private void BuildUflSchedule(int year, League Owner)
        {
            SetSeason(year);
            SetGames(new List<Game>());
            // Only three playoff games are created here, against seven in the other two builders.
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(3, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // Teams come from Owner, while the week range for the final shuffle comes from
            // SessionState.CurrentLeague.
            var volGuys = Owner.GetTeams();

            // The GetTeamIdD order sets the order in which games are appended, and so the order
            // they hold in the list before the placement sort.
            var teams = (from tm in volGuys orderby GetTeamIdD(tm) ascending select tm).ToList<Team>();
            // Goes over every ordered pair, so each pair of distinct teams in the same division
            // and conference gives two games, one at each home. Example: a four-team division
            // gives 4 × 3 = 12 games, and each team plays three at home and three away.
            foreach (var team in teams)
                foreach (var opp in teams)
                    if (opp.TeamID != team.TeamID && opp.Division == team.Division && opp.Conference == team.Conference)
                    {
                        // WeekNumber is not set here; the placement loop below assigns it.
                        var g = new Game
                                    {
                                        HomeTeamID = team.TeamID,
                                        AwayTeamID = opp.TeamID,
                                        GameType = Enums.GameType.RegularSeason
                                    };
                        GetGames().Add(g);
                    }
            // Called with Owner and 6, after the division games only and before any
            // cross-conference game exists.
            TallyTeamHomeAwayGames(Owner, 6);
            // Each ordered pair from different conferences also gives a home game and an away
            // game. Example: with four teams in the other conference, a team gets 8 such games,
            // four at home.
            foreach (var team in teams)
                foreach (var opp in teams)
                    if (opp.TeamID != team.TeamID && opp.Conference != team.Conference)
                    {
                        var g = new Game
                                    {
                                        HomeTeamID = team.TeamID,
                                        AwayTeamID = opp.TeamID,
                                        GameType = Enums.GameType.RegularSeason
                                    };
                        GetGames().Add(g);
                    }
            // Called again, this time with 14, once both kinds of games are in the list.
            TallyTeamHomeAwayGames(Owner, 14);


            // Places games into weeks greedily. The loop has no iteration cap, and it ends only
            // after a pass in which the filtered query yields no game.
            var iterations = 0;
            var anotherLoop = true;
            while (anotherLoop)
            {
                iterations++;
                // Every tenth pass sets every week number back to 0, including those already
                // placed, so placement starts again from scratch after nine passes that did not
                // finish.
                if (iterations % 10 == 0)
                    foreach (var game in GetGames())
                        game.WeekNumber = 0;
                anotherLoop = false;
                var games1 = GetGames();
                // OrderBy sorts the whole list once, when the foreach starts, but Where tests
                // IsPreseasonWeekF on each game only as it is reached. Weeks assigned earlier in
                // the same pass therefore affect which later games are yielded. Only WeekNumber
                // changes, not the list itself, so assigning during enumeration does not disturb
                // the enumerator.
                var gamesGrouped =
                    (from gm in games1 orderby GetGameSeedE(gm) ascending where IsPreseasonWeekF(gm) select gm);
                foreach (var game in gamesGrouped)
                {
                    var minTeams = game.HomeTeamID;
                    var plusTeams = game.AwayTeamID;
                    // This is set for every yielded game, even one that fails to place, so any
                    // game the filter still yields forces another pass.
                    anotherLoop = true;
                    var week = FindOpenWeek(minTeams, plusTeams);
                    // All over an empty set is true, so a week with no games always accepts. If
                    // either team already plays in the week FindOpenWeek returned, the game keeps
                    // its current week number and waits for a later pass.
                    var canPlace = GetGames().Where(gm => gm.WeekNumber == week).All(
                        gm =>
                        gm.HomeTeamID != minTeams && gm.AwayTeamID != minTeams && gm.HomeTeamID != plusTeams &&
                        gm.AwayTeamID != plusTeams);
                    if (canPlace)
                        game.WeekNumber = week;
                }
            }

            // Uses the same three-step stopping test and whole-week swap as the division builder,
            // but draws weeks up to the league's GetRegularSeasonWeeks(). Nothing follows this
            // loop, so return has the same effect as break. There is no week-19 pass in this
            // builder.
            for (var i = 0; i < 1000; i++)
            {
                if (i > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup() || i > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup() ||
                    i > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    return;

                var week1 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                var week2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                foreach (var game in GetGames())
                {
                    if (game.WeekNumber == week1)
                        game.WeekNumber = week2;
                    else if (game.WeekNumber == week2)
                        game.WeekNumber = week1;
                }
            }
        }

        /// <summary>
        /// Builds same-division games in both directions and then adds cross-conference games until
        /// the minimum-game checks stop them. The home side of each cross-conference game depends
        /// on the parity of the league's current season. Placement and the week shuffle match the
        /// UFL builder.
        /// </summary>
        private void BuildAlternatingSchedule(int year, League Owner)
        {
            SetSeason(year);
            SetGames(new List<Game>());
            // Seven playoff slots, the same as the division builder.
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());
            var volGuys = Owner.GetTeams();

            // GetTeamIdE sets the order in which the division games are appended.
            var teams = (from tm in volGuys orderby GetTeamIdE(tm) ascending select tm).ToList<Team>();
            // Each ordered pair in the same division and conference gives one game, so every such
            // pair meets twice, with each team at home once.
            foreach (var team in teams)
                foreach (var opp in teams)
                    if (opp.TeamID != team.TeamID && opp.Division == team.Division && opp.Conference == team.Conference)
                    {
                        var g = new Game
                                    {
                                        HomeTeamID = team.TeamID,
                                        AwayTeamID = opp.TeamID,
                                        GameType = Enums.GameType.RegularSeason
                                    };
                        GetGames().Add(g);
                    }
            // Called with Owner and 8, after the division games only.
            TallyTeamHomeAwayGames(Owner, 8);


            // Uses the parity of SessionState.CurrentLeague.GetCurrentSeason(), not the year
            // argument. Example: a current season of 4 takes the first branch and 5 takes the
            // second.
            if (SessionState.CurrentLeague.GetCurrentSeason() % 2 == 0)
            {
                // The outer team is at home. The outer order is sorted once, but the inner OrderBy
                // runs again for each outer team. Each check reads the list as it grows, so every
                // game added changes the HasMatchup and minimum-game answers for later pairs.
                // Teams early in the GetTeamIdF order choose opponents first.
                foreach (
                    var team in teams.OrderBy(tm => GetTeamIdF(tm)))
                    foreach (
                        var opp in teams.OrderBy(tm => GetTeamIdG(tm)))
                        if (opp.TeamID != team.TeamID && opp.Conference != team.Conference && !HasMatchup(opp.TeamID, team.TeamID) &&
                            !HasMinimumTeamGames(team.TeamID, 7) && !HasMinimumOpponentGames(opp.TeamID, 7))
                        {
                            var g = new Game
                                        {
                                            HomeTeamID = team.TeamID,
                                            AwayTeamID = opp.TeamID,
                                            GameType = Enums.GameType.RegularSeason
                                        };
                            GetGames().Add(g);
                        }
            }
            else
            {
                // This mirrors the even branch: the inner team is at home and the outer team is
                // away. The minimum-game checks swap their arguments too, so HasMinimumTeamGames
                // still tests the home side and HasMinimumOpponentGames the away side.
                foreach (var team in teams.OrderBy(
                    tm => GetTeamIdH(tm)))
                    foreach (var opp in
                        teams.OrderBy(tm => GetTeamIdI(tm)))
                        if (opp.TeamID != team.TeamID && opp.Conference != team.Conference && !HasMatchup(opp.TeamID, team.TeamID) &&
                            !HasMinimumTeamGames(opp.TeamID, 7) && !HasMinimumOpponentGames(team.TeamID, 7))
                        {
                            var g = new Game
                                        {
                                            HomeTeamID = opp.TeamID,
                                            AwayTeamID = team.TeamID,
                                            GameType = Enums.GameType.RegularSeason
                                        };
                            GetGames().Add(g);
                        }
            }
            // Called with 13 once the cross-conference games are in the list; how many such games
            // were added depends on the checks above.
            TallyTeamHomeAwayGames(Owner, 13);

            // Uses the same greedy placement as the UFL builder, ordered by GetGameSeedF and
            // filtered by IsPreseasonWeekG. It also resets all weeks every tenth pass and has no
            // cap.
            var iterations = 0;
            var anotherLoop = true;
            while (anotherLoop)
            {
                iterations++;
                if (iterations % 10 == 0)
                    foreach (var game in GetGames())
                        game.WeekNumber = 0;
                anotherLoop = false;
                var games1 = GetGames();
                var gamesGrouped =
                    (from gm in games1 orderby GetGameSeedF(gm) ascending where IsPreseasonWeekG(gm) select gm);
                foreach (var game in gamesGrouped)
                {
                    var minTeams = game.HomeTeamID;
                    var plusTeams = game.AwayTeamID;
                    anotherLoop = true;
                    var week = FindOpenWeek(minTeams, plusTeams);
                    // An empty week always accepts. A game whose two teams clash with one already
                    // in the chosen week stays unplaced until a later pass.
                    var canPlace = GetGames().Where(gm => gm.WeekNumber == week).All(
                        gm =>
                        gm.HomeTeamID != minTeams && gm.AwayTeamID != minTeams && gm.HomeTeamID != plusTeams &&
                        gm.AwayTeamID != plusTeams);
                    if (canPlace)
                        game.WeekNumber = week;
                }
            }

            // Uses the same shuffle and loosening stopping test as the other builders, with week
            // bounds from the league's GetRegularSeasonWeeks().
            for (var i = 0; i < 1000; i++)
            {
                if (i > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup() || i > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup() ||
                    i > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    return;

                var week1 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                var week2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                foreach (var game in GetGames())
                {
                    // The else keeps a game moved from week1 to week2 from being sent straight
                    // back by the second test.
                    if (game.WeekNumber == week1)
                        game.WeekNumber = week2;
                    else if (game.WeekNumber == week2)
                        game.WeekNumber = week1;
                }
            }
        }
    }
}
