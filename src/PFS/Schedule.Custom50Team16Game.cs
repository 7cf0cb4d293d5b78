/*
 * Builds a fixed regular season for conferences whose teams are numbered 1 to 25, then reorders
 * whole weeks at random until two checks pass. BuildCustom50Team16GameSchedule first resets the
 * season's game, playoff and award lists. Then, for each conference of SessionState.CurrentLeague,
 * it passes the conference name and a number to FindTeamByName and appends 200 hard-coded Game
 * objects spread over weeks 1 to 17. TallyTeamHomeAwayGames then runs with a count of 16, which is
 * the number of games each team gets from the table. The closing loop swaps pairs of week numbers
 * across all games, so each week's pairings stay together, and stops once HasLongHomeStreak and
 * HasBackToBackMatchup both return false under a streak limit that grows with the number of
 * attempts.
 */
using System.Collections.Generic;

namespace PFS
{
    public sealed partial class Schedule
    {
        /// <summary>
        /// The conferences are read from SessionState.CurrentLeague rather than from l. l supplies
        /// GetRegularSeasonWeeks for the week shuffle and is passed to TallyTeamHomeAwayGames, so
        /// the games and the week range come from two different sources.
        /// </summary>
        private void BuildCustom50Team16GameSchedule(int year, League l)
        {
            // The season year is recorded before any games are created.
            this.SetSeason(year);

            // A fresh list replaces the previous one, so a second call rebuilds the schedule
            // instead of appending another season to the old games.
            this.SetGames(new List<Game>());
            // Eleven playoff Game objects are requested up front with an empty constructor
            // argument array; the rest of this method adds only regular-season games and leaves
            // these slots as they were created.
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(11, typeof(Game), new object[0]));
            // The weekly award lists and both pro bowl lists start empty for the new season, and
            // nothing later in this method adds to them.
            this.SetOffensivePlayerOfWeek(new List<int>());
            this.SetDefensivePlayerOfWeek(new List<int>());
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());
            // Each conference gets the same table, resolved against its own name. With two
            // conferences, for example, the list ends with 400 games, and both conferences use the
            // same week numbers.
            foreach (Conference c in SessionState.CurrentLeague.GetConferences())
            {
                // Weeks 1 to 16 follow one rotation: in week k, the numbers of each pair add up to
                // 2k or to 2k plus or minus 25, so team k has no partner and sits out. Week 1:
                // 2+25 = 24+3 = ... = 14+13 = 27, which is 2 plus 25, so team 1 rests. Each sum
                // points to exactly one week, so no two teams meet twice in weeks 1 to 16.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 2), FindTeamByName(c.GetName(), 25), Enums.GameType.RegularSeason, 1));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 24), FindTeamByName(c.GetName(), 3), Enums.GameType.RegularSeason, 1));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 4), FindTeamByName(c.GetName(), 23), Enums.GameType.RegularSeason, 1));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 22), FindTeamByName(c.GetName(), 5), Enums.GameType.RegularSeason, 1));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 6), FindTeamByName(c.GetName(), 21), Enums.GameType.RegularSeason, 1));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 20), FindTeamByName(c.GetName(), 7), Enums.GameType.RegularSeason, 1));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 8), FindTeamByName(c.GetName(), 19), Enums.GameType.RegularSeason, 1));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 18), FindTeamByName(c.GetName(), 9), Enums.GameType.RegularSeason, 1));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 10), FindTeamByName(c.GetName(), 17), Enums.GameType.RegularSeason, 1));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 16), FindTeamByName(c.GetName(), 11), Enums.GameType.RegularSeason, 1));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 12), FindTeamByName(c.GetName(), 15), Enums.GameType.RegularSeason, 1));
                // Twelve games per week use 24 of the 25 teams; this pair closes week 1.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 14), FindTeamByName(c.GetName(), 13), Enums.GameType.RegularSeason, 1));

                // Week 2 uses sums 4 or 29: 3+1 = 4, and the other eleven pairs, from 25+4 through
                // 15+14, add up to 29, which leaves team 2 idle.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 3), FindTeamByName(c.GetName(), 1), Enums.GameType.RegularSeason, 2));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 25), FindTeamByName(c.GetName(), 4), Enums.GameType.RegularSeason, 2));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 5), FindTeamByName(c.GetName(), 24), Enums.GameType.RegularSeason, 2));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 23), FindTeamByName(c.GetName(), 6), Enums.GameType.RegularSeason, 2));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 7), FindTeamByName(c.GetName(), 22), Enums.GameType.RegularSeason, 2));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 21), FindTeamByName(c.GetName(), 8), Enums.GameType.RegularSeason, 2));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 9), FindTeamByName(c.GetName(), 20), Enums.GameType.RegularSeason, 2));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 19), FindTeamByName(c.GetName(), 10), Enums.GameType.RegularSeason, 2));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 11), FindTeamByName(c.GetName(), 18), Enums.GameType.RegularSeason, 2));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 17), FindTeamByName(c.GetName(), 12), Enums.GameType.RegularSeason, 2));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 13), FindTeamByName(c.GetName(), 16), Enums.GameType.RegularSeason, 2));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 15), FindTeamByName(c.GetName(), 14), Enums.GameType.RegularSeason, 2));

                // Week 3 uses sums 6 or 31: 4+2 and 1+5 give 6, and the rest give 31, so team 3
                // sits out. A team's argument position changes from week to week: team 2 is listed
                // first against 25 in week 1, second against 4 here, and first again against 6 in
                // week 4.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 4), FindTeamByName(c.GetName(), 2), Enums.GameType.RegularSeason, 3));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 1), FindTeamByName(c.GetName(), 5), Enums.GameType.RegularSeason, 3));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 6), FindTeamByName(c.GetName(), 25), Enums.GameType.RegularSeason, 3));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 24), FindTeamByName(c.GetName(), 7), Enums.GameType.RegularSeason, 3));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 8), FindTeamByName(c.GetName(), 23), Enums.GameType.RegularSeason, 3));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 22), FindTeamByName(c.GetName(), 9), Enums.GameType.RegularSeason, 3));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 10), FindTeamByName(c.GetName(), 21), Enums.GameType.RegularSeason, 3));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 20), FindTeamByName(c.GetName(), 11), Enums.GameType.RegularSeason, 3));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 12), FindTeamByName(c.GetName(), 19), Enums.GameType.RegularSeason, 3));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 18), FindTeamByName(c.GetName(), 13), Enums.GameType.RegularSeason, 3));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 14), FindTeamByName(c.GetName(), 17), Enums.GameType.RegularSeason, 3));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 16), FindTeamByName(c.GetName(), 15), Enums.GameType.RegularSeason, 3));

                // Week 4 uses sums 8 or 33, with team 4 left out: 5+3, 2+6 and 7+1 give 8, and
                // 25+8 through 17+16 give 33.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 5), FindTeamByName(c.GetName(), 3), Enums.GameType.RegularSeason, 4));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 2), FindTeamByName(c.GetName(), 6), Enums.GameType.RegularSeason, 4));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 7), FindTeamByName(c.GetName(), 1), Enums.GameType.RegularSeason, 4));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 25), FindTeamByName(c.GetName(), 8), Enums.GameType.RegularSeason, 4));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 9), FindTeamByName(c.GetName(), 24), Enums.GameType.RegularSeason, 4));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 23), FindTeamByName(c.GetName(), 10), Enums.GameType.RegularSeason, 4));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 11), FindTeamByName(c.GetName(), 22), Enums.GameType.RegularSeason, 4));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 21), FindTeamByName(c.GetName(), 12), Enums.GameType.RegularSeason, 4));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 13), FindTeamByName(c.GetName(), 20), Enums.GameType.RegularSeason, 4));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 19), FindTeamByName(c.GetName(), 14), Enums.GameType.RegularSeason, 4));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 15), FindTeamByName(c.GetName(), 18), Enums.GameType.RegularSeason, 4));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 17), FindTeamByName(c.GetName(), 16), Enums.GameType.RegularSeason, 4));

                // Week 5 uses sums 10 or 35: 6+4, 3+7, 8+2 and 1+9 give 10, and 10+25 through
                // 18+17 give 35, so team 5 rests.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 6), FindTeamByName(c.GetName(), 4), Enums.GameType.RegularSeason, 5));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 3), FindTeamByName(c.GetName(), 7), Enums.GameType.RegularSeason, 5));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 8), FindTeamByName(c.GetName(), 2), Enums.GameType.RegularSeason, 5));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 1), FindTeamByName(c.GetName(), 9), Enums.GameType.RegularSeason, 5));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 10), FindTeamByName(c.GetName(), 25), Enums.GameType.RegularSeason, 5));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 24), FindTeamByName(c.GetName(), 11), Enums.GameType.RegularSeason, 5));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 12), FindTeamByName(c.GetName(), 23), Enums.GameType.RegularSeason, 5));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 22), FindTeamByName(c.GetName(), 13), Enums.GameType.RegularSeason, 5));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 14), FindTeamByName(c.GetName(), 21), Enums.GameType.RegularSeason, 5));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 20), FindTeamByName(c.GetName(), 15), Enums.GameType.RegularSeason, 5));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 16), FindTeamByName(c.GetName(), 19), Enums.GameType.RegularSeason, 5));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 18), FindTeamByName(c.GetName(), 17), Enums.GameType.RegularSeason, 5));

                // Week 6 uses sums 12 or 37: five pairs from 7+5 to 11+1 give 12, and 25+12
                // through 19+18 give 37, which leaves team 6 without a game.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 7), FindTeamByName(c.GetName(), 5), Enums.GameType.RegularSeason, 6));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 4), FindTeamByName(c.GetName(), 8), Enums.GameType.RegularSeason, 6));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 9), FindTeamByName(c.GetName(), 3), Enums.GameType.RegularSeason, 6));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 2), FindTeamByName(c.GetName(), 10), Enums.GameType.RegularSeason, 6));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 11), FindTeamByName(c.GetName(), 1), Enums.GameType.RegularSeason, 6));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 25), FindTeamByName(c.GetName(), 12), Enums.GameType.RegularSeason, 6));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 13), FindTeamByName(c.GetName(), 24), Enums.GameType.RegularSeason, 6));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 23), FindTeamByName(c.GetName(), 14), Enums.GameType.RegularSeason, 6));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 15), FindTeamByName(c.GetName(), 22), Enums.GameType.RegularSeason, 6));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 21), FindTeamByName(c.GetName(), 16), Enums.GameType.RegularSeason, 6));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 17), FindTeamByName(c.GetName(), 20), Enums.GameType.RegularSeason, 6));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 19), FindTeamByName(c.GetName(), 18), Enums.GameType.RegularSeason, 6));

                // Week 7 uses sums 14 or 39, such as 8+6 and 14+25 with 20+19 last, so team 7 is
                // the one left out.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 8), FindTeamByName(c.GetName(), 6), Enums.GameType.RegularSeason, 7));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 5), FindTeamByName(c.GetName(), 9), Enums.GameType.RegularSeason, 7));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 10), FindTeamByName(c.GetName(), 4), Enums.GameType.RegularSeason, 7));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 3), FindTeamByName(c.GetName(), 11), Enums.GameType.RegularSeason, 7));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 12), FindTeamByName(c.GetName(), 2), Enums.GameType.RegularSeason, 7));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 1), FindTeamByName(c.GetName(), 13), Enums.GameType.RegularSeason, 7));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 14), FindTeamByName(c.GetName(), 25), Enums.GameType.RegularSeason, 7));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 24), FindTeamByName(c.GetName(), 15), Enums.GameType.RegularSeason, 7));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 16), FindTeamByName(c.GetName(), 23), Enums.GameType.RegularSeason, 7));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 22), FindTeamByName(c.GetName(), 17), Enums.GameType.RegularSeason, 7));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 18), FindTeamByName(c.GetName(), 21), Enums.GameType.RegularSeason, 7));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 20), FindTeamByName(c.GetName(), 19), Enums.GameType.RegularSeason, 7));

                // Week 8 uses sums 16 or 41, from 9+7 and 15+1 to 25+16 and 21+20, so team 8 sits
                // out.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 9), FindTeamByName(c.GetName(), 7), Enums.GameType.RegularSeason, 8));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 6), FindTeamByName(c.GetName(), 10), Enums.GameType.RegularSeason, 8));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 11), FindTeamByName(c.GetName(), 5), Enums.GameType.RegularSeason, 8));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 4), FindTeamByName(c.GetName(), 12), Enums.GameType.RegularSeason, 8));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 13), FindTeamByName(c.GetName(), 3), Enums.GameType.RegularSeason, 8));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 2), FindTeamByName(c.GetName(), 14), Enums.GameType.RegularSeason, 8));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 15), FindTeamByName(c.GetName(), 1), Enums.GameType.RegularSeason, 8));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 25), FindTeamByName(c.GetName(), 16), Enums.GameType.RegularSeason, 8));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 17), FindTeamByName(c.GetName(), 24), Enums.GameType.RegularSeason, 8));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 23), FindTeamByName(c.GetName(), 18), Enums.GameType.RegularSeason, 8));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 19), FindTeamByName(c.GetName(), 22), Enums.GameType.RegularSeason, 8));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 21), FindTeamByName(c.GetName(), 20), Enums.GameType.RegularSeason, 8));

                // Week 9 uses sums 18 or 43, such as 1+17 and 18+25, so team 9 rests.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 10), FindTeamByName(c.GetName(), 8), Enums.GameType.RegularSeason, 9));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 7), FindTeamByName(c.GetName(), 11), Enums.GameType.RegularSeason, 9));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 12), FindTeamByName(c.GetName(), 6), Enums.GameType.RegularSeason, 9));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 5), FindTeamByName(c.GetName(), 13), Enums.GameType.RegularSeason, 9));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 14), FindTeamByName(c.GetName(), 4), Enums.GameType.RegularSeason, 9));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 3), FindTeamByName(c.GetName(), 15), Enums.GameType.RegularSeason, 9));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 16), FindTeamByName(c.GetName(), 2), Enums.GameType.RegularSeason, 9));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 1), FindTeamByName(c.GetName(), 17), Enums.GameType.RegularSeason, 9));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 18), FindTeamByName(c.GetName(), 25), Enums.GameType.RegularSeason, 9));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 24), FindTeamByName(c.GetName(), 19), Enums.GameType.RegularSeason, 9));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 20), FindTeamByName(c.GetName(), 23), Enums.GameType.RegularSeason, 9));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 22), FindTeamByName(c.GetName(), 21), Enums.GameType.RegularSeason, 9));

                // Week 10 uses sums 20 or 45, such as 19+1 and 25+20, with 23+22 last, which
                // leaves team 10 idle.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 11), FindTeamByName(c.GetName(), 9), Enums.GameType.RegularSeason, 10));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 8), FindTeamByName(c.GetName(), 12), Enums.GameType.RegularSeason, 10));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 13), FindTeamByName(c.GetName(), 7), Enums.GameType.RegularSeason, 10));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 6), FindTeamByName(c.GetName(), 14), Enums.GameType.RegularSeason, 10));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 15), FindTeamByName(c.GetName(), 5), Enums.GameType.RegularSeason, 10));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 4), FindTeamByName(c.GetName(), 16), Enums.GameType.RegularSeason, 10));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 17), FindTeamByName(c.GetName(), 3), Enums.GameType.RegularSeason, 10));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 2), FindTeamByName(c.GetName(), 18), Enums.GameType.RegularSeason, 10));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 19), FindTeamByName(c.GetName(), 1), Enums.GameType.RegularSeason, 10));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 25), FindTeamByName(c.GetName(), 20), Enums.GameType.RegularSeason, 10));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 21), FindTeamByName(c.GetName(), 24), Enums.GameType.RegularSeason, 10));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 23), FindTeamByName(c.GetName(), 22), Enums.GameType.RegularSeason, 10));

                // Week 11 uses sums 22 or 47: ten pairs from 12+10 to 1+21 give 22, and 22+25 and
                // 24+23 give 47, so team 11 sits out.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 12), FindTeamByName(c.GetName(), 10), Enums.GameType.RegularSeason, 11));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 9), FindTeamByName(c.GetName(), 13), Enums.GameType.RegularSeason, 11));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 14), FindTeamByName(c.GetName(), 8), Enums.GameType.RegularSeason, 11));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 7), FindTeamByName(c.GetName(), 15), Enums.GameType.RegularSeason, 11));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 16), FindTeamByName(c.GetName(), 6), Enums.GameType.RegularSeason, 11));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 5), FindTeamByName(c.GetName(), 17), Enums.GameType.RegularSeason, 11));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 18), FindTeamByName(c.GetName(), 4), Enums.GameType.RegularSeason, 11));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 3), FindTeamByName(c.GetName(), 19), Enums.GameType.RegularSeason, 11));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 20), FindTeamByName(c.GetName(), 2), Enums.GameType.RegularSeason, 11));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 1), FindTeamByName(c.GetName(), 21), Enums.GameType.RegularSeason, 11));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 22), FindTeamByName(c.GetName(), 25), Enums.GameType.RegularSeason, 11));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 24), FindTeamByName(c.GetName(), 23), Enums.GameType.RegularSeason, 11));

                // Week 12 uses sums 24 or 49; only 25+24 reaches 49, and the other eleven pairs
                // give 24, which leaves team 12 without a game.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 13), FindTeamByName(c.GetName(), 11), Enums.GameType.RegularSeason, 12));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 10), FindTeamByName(c.GetName(), 14), Enums.GameType.RegularSeason, 12));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 15), FindTeamByName(c.GetName(), 9), Enums.GameType.RegularSeason, 12));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 8), FindTeamByName(c.GetName(), 16), Enums.GameType.RegularSeason, 12));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 17), FindTeamByName(c.GetName(), 7), Enums.GameType.RegularSeason, 12));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 6), FindTeamByName(c.GetName(), 18), Enums.GameType.RegularSeason, 12));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 19), FindTeamByName(c.GetName(), 5), Enums.GameType.RegularSeason, 12));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 4), FindTeamByName(c.GetName(), 20), Enums.GameType.RegularSeason, 12));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 21), FindTeamByName(c.GetName(), 3), Enums.GameType.RegularSeason, 12));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 2), FindTeamByName(c.GetName(), 22), Enums.GameType.RegularSeason, 12));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 23), FindTeamByName(c.GetName(), 1), Enums.GameType.RegularSeason, 12));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 25), FindTeamByName(c.GetName(), 24), Enums.GameType.RegularSeason, 12));

                // From week 13 on, 2k is above 25. Here all twelve pairs sum to 26, since 26 minus
                // 25 is too small for any two teams, and the last pair, 1+25, also gives 26. Team
                // 13 rests.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 14), FindTeamByName(c.GetName(), 12), Enums.GameType.RegularSeason, 13));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 11), FindTeamByName(c.GetName(), 15), Enums.GameType.RegularSeason, 13));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 16), FindTeamByName(c.GetName(), 10), Enums.GameType.RegularSeason, 13));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 9), FindTeamByName(c.GetName(), 17), Enums.GameType.RegularSeason, 13));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 18), FindTeamByName(c.GetName(), 8), Enums.GameType.RegularSeason, 13));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 7), FindTeamByName(c.GetName(), 19), Enums.GameType.RegularSeason, 13));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 20), FindTeamByName(c.GetName(), 6), Enums.GameType.RegularSeason, 13));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 5), FindTeamByName(c.GetName(), 21), Enums.GameType.RegularSeason, 13));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 22), FindTeamByName(c.GetName(), 4), Enums.GameType.RegularSeason, 13));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 3), FindTeamByName(c.GetName(), 23), Enums.GameType.RegularSeason, 13));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 24), FindTeamByName(c.GetName(), 2), Enums.GameType.RegularSeason, 13));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 1), FindTeamByName(c.GetName(), 25), Enums.GameType.RegularSeason, 13));

                // Week 14 uses sums 28 or 3: only 2+1 gives 3, and the other pairs give 28, so
                // team 14 is the one left out.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 15), FindTeamByName(c.GetName(), 13), Enums.GameType.RegularSeason, 14));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 12), FindTeamByName(c.GetName(), 16), Enums.GameType.RegularSeason, 14));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 17), FindTeamByName(c.GetName(), 11), Enums.GameType.RegularSeason, 14));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 10), FindTeamByName(c.GetName(), 18), Enums.GameType.RegularSeason, 14));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 19), FindTeamByName(c.GetName(), 9), Enums.GameType.RegularSeason, 14));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 8), FindTeamByName(c.GetName(), 20), Enums.GameType.RegularSeason, 14));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 21), FindTeamByName(c.GetName(), 7), Enums.GameType.RegularSeason, 14));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 6), FindTeamByName(c.GetName(), 22), Enums.GameType.RegularSeason, 14));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 23), FindTeamByName(c.GetName(), 5), Enums.GameType.RegularSeason, 14));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 4), FindTeamByName(c.GetName(), 24), Enums.GameType.RegularSeason, 14));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 25), FindTeamByName(c.GetName(), 3), Enums.GameType.RegularSeason, 14));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 2), FindTeamByName(c.GetName(), 1), Enums.GameType.RegularSeason, 14));

                // Week 15 uses sums 30 or 5: 1+4 and 3+2 give 5, and 16+14 through 5+25 give 30,
                // so team 15 sits out.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 16), FindTeamByName(c.GetName(), 14), Enums.GameType.RegularSeason, 15));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 13), FindTeamByName(c.GetName(), 17), Enums.GameType.RegularSeason, 15));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 18), FindTeamByName(c.GetName(), 12), Enums.GameType.RegularSeason, 15));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 11), FindTeamByName(c.GetName(), 19), Enums.GameType.RegularSeason, 15));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 20), FindTeamByName(c.GetName(), 10), Enums.GameType.RegularSeason, 15));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 9), FindTeamByName(c.GetName(), 21), Enums.GameType.RegularSeason, 15));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 22), FindTeamByName(c.GetName(), 8), Enums.GameType.RegularSeason, 15));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 7), FindTeamByName(c.GetName(), 23), Enums.GameType.RegularSeason, 15));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 24), FindTeamByName(c.GetName(), 6), Enums.GameType.RegularSeason, 15));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 5), FindTeamByName(c.GetName(), 25), Enums.GameType.RegularSeason, 15));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 1), FindTeamByName(c.GetName(), 4), Enums.GameType.RegularSeason, 15));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 3), FindTeamByName(c.GetName(), 2), Enums.GameType.RegularSeason, 15));

                // Week 16 uses sums 32 or 7: 6+1, 2+5 and 4+3 give 7, and the rest give 32, which
                // leaves team 16 idle.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 17), FindTeamByName(c.GetName(), 15), Enums.GameType.RegularSeason, 16));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 14), FindTeamByName(c.GetName(), 18), Enums.GameType.RegularSeason, 16));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 19), FindTeamByName(c.GetName(), 13), Enums.GameType.RegularSeason, 16));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 12), FindTeamByName(c.GetName(), 20), Enums.GameType.RegularSeason, 16));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 21), FindTeamByName(c.GetName(), 11), Enums.GameType.RegularSeason, 16));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 10), FindTeamByName(c.GetName(), 22), Enums.GameType.RegularSeason, 16));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 23), FindTeamByName(c.GetName(), 9), Enums.GameType.RegularSeason, 16));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 8), FindTeamByName(c.GetName(), 24), Enums.GameType.RegularSeason, 16));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 25), FindTeamByName(c.GetName(), 7), Enums.GameType.RegularSeason, 16));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 6), FindTeamByName(c.GetName(), 1), Enums.GameType.RegularSeason, 16));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 2), FindTeamByName(c.GetName(), 5), Enums.GameType.RegularSeason, 16));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 4), FindTeamByName(c.GetName(), 3), Enums.GameType.RegularSeason, 16));

                // Week 17 has only eight games and uses teams 1 to 16, so teams 17 to 25 have no
                // game. Teams 1 to 16 each miss one of weeks 1 to 16 and play here, while teams 17
                // to 25 play in every one of weeks 1 to 16. As a result, every team ends with 16
                // games. Of the first four pairs here, 15-16 and 13-14 already met in weeks 3 and
                // 1 with the listing order reversed, while 11-12 and 9-10 have not met before.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 15), FindTeamByName(c.GetName(), 16), Enums.GameType.RegularSeason, 17));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 13), FindTeamByName(c.GetName(), 14), Enums.GameType.RegularSeason, 17));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 11), FindTeamByName(c.GetName(), 12), Enums.GameType.RegularSeason, 17));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 9), FindTeamByName(c.GetName(), 10), Enums.GameType.RegularSeason, 17));
                // These last four pairs continue the rotation for k = 17: 1+8 = 7+2 = 3+6 = 5+4 =
                // 9, which is 34 minus 25.
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 1), FindTeamByName(c.GetName(), 8), Enums.GameType.RegularSeason, 17));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 7), FindTeamByName(c.GetName(), 2), Enums.GameType.RegularSeason, 17));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 3), FindTeamByName(c.GetName(), 6), Enums.GameType.RegularSeason, 17));
                GetGames().Add(new Game(FindTeamByName(c.GetName(), 5), FindTeamByName(c.GetName(), 4), Enums.GameType.RegularSeason, 17));
            }
            // The 16 here equals the per-team game count worked out from the table. The tally can
            // run before the shuffle because the shuffle only changes week numbers; it never
            // changes who plays whom or the order of the two teams in a game.
            this.TallyTeamHomeAwayGames(l, 16);
            {
                {
                    {
                        int x;
                        // The loop runs at most 1000 rounds. If no round passes the checks, the
                        // loop ends and the method returns with the order left by the last swap.
                        for (x = 0; x < 1000; x++)
                        {
                            // No check runs while x is 0 to 5, so at least six swaps happen before
                            // the first possible return at x = 6. From then on, the schedule is
                            // accepted when HasLongHomeStreak(3) and HasBackToBackMatchup both
                            // return false.
                            if (x > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
                                return;
                            // From x = 301, the schedule also passes if HasLongHomeStreak returns
                            // false for 4, so the streak limit gets looser as attempts go by.
                            if (x > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
                                return;
                            // From x = 601, a limit of 5 is also accepted. Every one of these
                            // conditions still needs HasBackToBackMatchup to be false, so that
                            // check is never relaxed.
                            if (x > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                                return;

                            // p and r are drawn independently within the range NextIntBetween
                            // gives for 1 and GetRegularSeasonWeeks(). When they are equal, the
                            // pass changes nothing and only uses up a round.
                            int p = GameDataUtilities.NextIntBetween(1, l.GetRegularSeasonWeeks());
                            int r = GameDataUtilities.NextIntBetween(1, l.GetRegularSeasonWeeks());
                            // Every game of every conference is renumbered. Each week's pairings,
                            // including the team that sits out, move as one block, so a team can
                            // never end up with two games in the same week.
                            foreach (Game g in GetGames())
                            {
                                // The if/else if makes this a swap. With p = 3 and r = 9, week-3
                                // games become week 9 and week-9 games become week 3, and no game
                                // is moved twice in one pass.
                                if (g.WeekNumber == p)
                                    g.WeekNumber = r;
                                else if (g.WeekNumber == r)
                                    g.WeekNumber = p;
                            }
                        }
                    }
                }
            }
        }
    }
}
