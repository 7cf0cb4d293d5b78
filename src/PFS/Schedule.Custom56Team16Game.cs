/*
 * Fills the schedule with a fixed regular season for 56 teams (ids 1 to 56) over 16 weeks, then
 * reorders whole weeks until two checks pass. BuildCustom56Team16GameSchedule first hands fresh
 * collections to the Set… members and appends 448 Game objects, 28 per week, with each of the 56
 * ids exactly once in every week. It then calls TallyTeamHomeAwayGames and repeatedly trades the
 * week numbers of two weeks drawn from NextIntBetween. The trade only reassigns WeekNumber, so
 * each game keeps its pairing and argument order; what changes is which week a block of 28 games
 * lands in. The loop returns once HasLongHomeStreak and HasBackToBackMatchup both return false,
 * raising the HasLongHomeStreak argument from 3 to 4 to 5 after 300 and 600 attempts, and it stops
 * after 1000 attempts in any case.
 */
using System.Collections.Generic;

namespace PFS
{
    public sealed partial class Schedule
    {
        /// <summary>
        /// Builds the whole regular season from fixed data. season is used only by SetSeason, and
        /// league only by TallyTeamHomeAwayGames and as the upper bound of the week draws. Every
        /// Game takes its teams from FindTeamById with ids 1 to 56, so that lookup must resolve all
        /// 56 ids when this runs. The fourth constructor argument is the starting week number, 1 to
        /// 16, and every game is created as Enums.GameType.RegularSeason. The playoff array is only
        /// allocated here; this method puts nothing into it.
        /// </summary>
        private void BuildCustom56Team16GameSchedule(int season, League league)
        {
            // season goes nowhere else in the method. The pairings below are the same for every
            // season passed in; only the week order drawn later can differ between calls.
            SetSeason(season);
            // The list has to be set before any game is added, because all 448 Add calls reach it
            // through GetGames(). If GetGames returns what SetGames stored, a rebuild starts from
            // an empty list and does not append to the games of an earlier build.
            SetGames(new List<Game>());
            // Eleven playoff Game objects are requested from CreateInstances with an empty
            // constructor-argument array, and the result is cast to Game[]. If the returned object
            // is not a Game array, the cast throws InvalidCastException before any regular-season
            // game is added. This method does not write to these eleven entries afterwards.
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(11, typeof(Game), new object[0]));
            // The offensive and defensive player-of-the-week lists and the two Pro Bowl lists each
            // get a new, empty List<int>. Nothing in this method adds to any of them.
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());
            // Week 1 pairs consecutive ids, 2k−1 against 2k for k from 1 to 28, with the lower id
            // always the first team argument. Each week below is a block of 28 Add calls, and in
            // every block each id from 1 to 56 appears exactly once. With 16 blocks, every team
            // gets 16 games and no week leaves a team idle. The only thing that ties a game to its
            // week is the number it carries, so the later shuffle moves each block of 28 as one
            // unit.
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(6), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(8), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(10), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(12), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(14), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(16), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(18), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(20), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(22), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(24), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(26), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(28), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(30), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(32), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(33), FindTeamById(34), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(35), FindTeamById(36), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(37), FindTeamById(38), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(39), FindTeamById(40), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(41), FindTeamById(42), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(43), FindTeamById(44), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(45), FindTeamById(46), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(47), FindTeamById(48), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(49), FindTeamById(50), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(51), FindTeamById(52), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(53), FindTeamById(54), Enums.GameType.RegularSeason, 1));
            // Team 55 is the first argument here, and as listed it stays the first argument in
            // each of weeks 1 to 8. That is the longest such run among the three teams traced in
            // these notes (1, 9 and 55). Reordering the weeks below is what can split a run like
            // this across the season.
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(56), Enums.GameType.RegularSeason, 1));
            // From week 2 on, the lower id is no longer always first (25 against 1, 43 against 2),
            // so argument position varies from game to game. Team 1 is the second argument here
            // after being first in week 1. Team 9 begins a first-argument run that lasts through
            // week 4. Any swap of week 2 with another week carries all 28 of these pairings
            // together.
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(48), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(17), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(33), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(32), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(52), FindTeamById(18), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(36), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(45), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(7), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(43), FindTeamById(2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(28), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(46), FindTeamById(21), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(51), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(39), FindTeamById(24), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(37), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(38), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(34), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(5), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(35), FindTeamById(50), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(54), FindTeamById(41), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(22), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(40), FindTeamById(47), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(19), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(15), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(44), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(49), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(42), FindTeamById(53), Enums.GameType.RegularSeason, 2));
            // In week 3, team 9 meets 24 and team 55 meets 3, both again as first argument. Teams
            // 1, 9 and 55 each face 16 different opponents across the 16 blocks. For those three
            // teams no opponent repeats at all, whatever order the weeks end up in.
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(13), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(50), FindTeamById(37), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(15), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(49), FindTeamById(7), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(39), FindTeamById(6), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(38), FindTeamById(22), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(18), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(10), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(16), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(45), FindTeamById(17), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(34), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(52), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(41), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(42), FindTeamById(8), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(47), FindTeamById(25), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(29), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(35), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(53), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(43), FindTeamById(51), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(24), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(36), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(46), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(54), FindTeamById(14), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(40), FindTeamById(33), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(44), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(48), Enums.GameType.RegularSeason, 3));
            // Week 4 is the last week of team 9's first run (weeks 1 to 4), and team 55's run
            // reaches four here. As a worked case, suppose one attempt swaps week 4 with week 13.
            // Team 55's week-4 slot then holds its game against 7, where it is the second
            // argument, so its listed run of weeks 1 to 8 breaks into weeks 1 to 3 and 5 to 8.
            GetGames().Add(new Game(FindTeamById(38), FindTeamById(42), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(35), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(37), FindTeamById(15), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(28), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(20), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(10), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(21), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(25), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(50), FindTeamById(53), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(22), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(39), FindTeamById(16), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(47), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(36), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(44), FindTeamById(27), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(49), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(34), FindTeamById(12), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(17), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(33), FindTeamById(18), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(54), FindTeamById(45), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(51), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(11), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(46), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(40), FindTeamById(31), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(52), FindTeamById(30), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(48), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(41), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(43), Enums.GameType.RegularSeason, 4));
            // Here 37 against 9 makes team 9 the second argument, ending its first run after four
            // weeks. Team 1 is the first argument for the third straight week (weeks 3 to 5), and
            // team 55 is first for the fifth week in a row.
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(23), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(39), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(33), FindTeamById(24), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(47), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(44), FindTeamById(29), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(6), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(50), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(40), FindTeamById(52), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(17), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(35), FindTeamById(13), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(42), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(43), FindTeamById(28), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(41), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(18), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(38), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(37), FindTeamById(9), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(45), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(34), FindTeamById(54), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(53), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(49), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(36), FindTeamById(25), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(19), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(46), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(48), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(14), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(51), Enums.GameType.RegularSeason, 5));
            // Team 1 is the second argument in each of weeks 6 to 9 as listed, against 9, 6, 23
            // and 47, which mirrors team 55's run. Team 9 starts a new first-argument run here
            // that lasts through week 8. Team 55's run reaches six with its game against 11.
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(11), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(42), FindTeamById(48), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(40), FindTeamById(53), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(41), FindTeamById(28), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(27), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(35), FindTeamById(19), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(12), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(25), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(46), FindTeamById(38), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(14), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(50), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(34), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(36), FindTeamById(52), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(5), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(39), FindTeamById(8), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(54), FindTeamById(2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(37), FindTeamById(22), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(45), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(43), FindTeamById(6), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(47), FindTeamById(21), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(49), FindTeamById(32), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(51), FindTeamById(33), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(31), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(16), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(13), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(44), Enums.GameType.RegularSeason, 6));
            // Week 7 continues all three traced runs: 6 against 1, 9 against 35, and 55 against
            // 28. Because every week holds all 56 ids once, swapping two weeks never gives a team
            // two games in one week or none in another. It only changes which weeks sit next to
            // each other.
            GetGames().Add(new Game(FindTeamById(43), FindTeamById(17), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(27), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(5), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(48), FindTeamById(32), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(29), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(46), FindTeamById(47), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(12), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(28), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(35), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(37), FindTeamById(23), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(50), FindTeamById(10), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(41), FindTeamById(36), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(42), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(31), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(39), FindTeamById(38), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(51), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(53), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(30), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(52), FindTeamById(20), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(54), FindTeamById(33), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(45), FindTeamById(44), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(56), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(8), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(49), FindTeamById(24), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(7), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(34), FindTeamById(4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(40), Enums.GameType.RegularSeason, 7));
            // Week 8 is the last listed week of team 55's eight-week run (55 against 31) and of
            // team 9's second run (9 against 20). Team 1 is the second argument for the third
            // straight week, against 23.
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(37), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(44), FindTeamById(54), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(50), FindTeamById(16), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(8), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(22), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(40), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(36), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(20), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(48), FindTeamById(35), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(47), FindTeamById(32), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(38), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(17), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(43), FindTeamById(39), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(53), FindTeamById(12), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(33), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(29), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(51), FindTeamById(46), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(7), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(31), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(42), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(34), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(45), FindTeamById(5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(10), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(30), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(41), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(49), FindTeamById(52), Enums.GameType.RegularSeason, 8));
            // Here 35 against 55 ends team 55's run, 45 against 9 makes team 9 the second argument
            // again, and 47 against 1 is team 1's fourth straight week as second argument. If one
            // attempt swapped weeks 8 and 9, team 55 would instead be first in weeks 1 to 7 and 9
            // to 12, with its second-argument game in week 8.
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(53), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(23), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(11), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(39), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(6), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(49), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(15), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(51), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(30), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(34), FindTeamById(7), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(42), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(36), FindTeamById(14), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(41), FindTeamById(8), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(43), FindTeamById(48), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(38), FindTeamById(12), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(54), FindTeamById(10), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(37), FindTeamById(28), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(33), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(44), FindTeamById(50), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(31), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(45), FindTeamById(9), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(47), FindTeamById(1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(46), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(35), FindTeamById(55), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(52), FindTeamById(27), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(40), FindTeamById(18), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(21), Enums.GameType.RegularSeason, 9));
            // Team 1 returns to first argument against 31, closing its run of weeks 6 to 9. Team 9
            // (against 6) and team 55 (against 19) both begin first-argument runs that last
            // through week 12 as listed.
            GetGames().Add(new Game(FindTeamById(46), FindTeamById(3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(52), FindTeamById(45), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(29), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(44), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(51), FindTeamById(16), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(43), FindTeamById(32), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(50), FindTeamById(12), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(31), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(54), FindTeamById(20), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(18), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(22), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(33), FindTeamById(4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(47), FindTeamById(39), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(24), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(19), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(41), FindTeamById(35), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(36), FindTeamById(17), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(26), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(21), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(53), FindTeamById(25), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(40), FindTeamById(2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(11), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(49), FindTeamById(23), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(42), FindTeamById(34), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(6), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(48), FindTeamById(37), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(38), Enums.GameType.RegularSeason, 10));
            // Week 11 keeps teams 9 and 55 in first position (9 against 17, 55 against 6), and
            // team 1 as well (1 against 44). As listed, all three traced teams therefore hold the
            // same position in weeks 10 and 11.
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(17), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(5), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(15), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(50), FindTeamById(41), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(51), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(53), FindTeamById(31), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(19), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(49), FindTeamById(35), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(30), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(36), FindTeamById(20), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(25), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(48), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(44), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(39), FindTeamById(32), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(40), FindTeamById(12), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(45), FindTeamById(13), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(6), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(23), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(47), FindTeamById(18), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(46), FindTeamById(10), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(38), FindTeamById(43), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(28), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(42), FindTeamById(54), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(34), FindTeamById(3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(33), FindTeamById(52), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(16), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(37), FindTeamById(26), Enums.GameType.RegularSeason, 11));
            // Week 12 ends the three-week first-argument runs that teams 9 and 55 began in week 10
            // (9 against 5, 55 against 24). Team 1 is the second argument once more, against 29.
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(36), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(50), FindTeamById(25), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(27), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(23), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(33), FindTeamById(21), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(41), FindTeamById(11), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(7), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(39), FindTeamById(31), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(49), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(8), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(35), FindTeamById(17), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(37), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(28), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(52), FindTeamById(43), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(44), FindTeamById(15), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(38), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(48), FindTeamById(34), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(53), FindTeamById(13), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(54), FindTeamById(3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(12), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(46), FindTeamById(2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(51), FindTeamById(40), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(47), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(45), FindTeamById(42), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(24), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(5), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(26), Enums.GameType.RegularSeason, 12));
            // Week 13 puts team 9 second (52 against 9) and team 55 second (7 against 55). Team 1
            // starts a first-argument run here against 54 that continues to the last listed week.
            GetGames().Add(new Game(FindTeamById(52), FindTeamById(9), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(14), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(50), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(35), FindTeamById(53), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(33), FindTeamById(27), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(54), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(45), FindTeamById(51), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(16), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(48), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(42), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(38), FindTeamById(8), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(15), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(49), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(39), FindTeamById(29), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(43), FindTeamById(24), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(36), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(40), FindTeamById(10), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(47), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(46), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(41), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(44), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(22), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(13), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(34), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(55), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(23), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(37), Enums.GameType.RegularSeason, 13));
            // Team 55 is the second argument again (49 against 55). As listed, weeks 13 and 14 are
            // the only consecutive pair in which team 55 is second. Team 1 stays first against 46,
            // and team 9 is first against 19.
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(10), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(49), FindTeamById(55), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(24), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(52), FindTeamById(42), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(39), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(19), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(48), FindTeamById(14), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(46), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(53), FindTeamById(5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(32), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(40), FindTeamById(17), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(50), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(26), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(33), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(44), FindTeamById(56), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(18), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(15), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(47), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(43), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(25), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(41), FindTeamById(34), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(36), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(37), FindTeamById(35), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(23), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(38), FindTeamById(51), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(54), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(45), Enums.GameType.RegularSeason, 14));
            // Week 15 holds 12 against 9, 55 against 2 and 1 against 16. Across all 16 blocks,
            // teams 9 and 55 are each the first argument in 12 games and team 1 in 10. The shuffle
            // changes when those games fall, but never how many games each team has in either
            // position.
            GetGames().Add(new Game(FindTeamById(43), FindTeamById(5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(18), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(25), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(37), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(47), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(9), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(36), FindTeamById(42), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(46), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(39), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(53), FindTeamById(52), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(8), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(35), FindTeamById(33), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(40), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(54), FindTeamById(11), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(16), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(22), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(41), FindTeamById(51), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(6), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(49), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(32), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(45), FindTeamById(38), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(55), FindTeamById(2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(23), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(48), FindTeamById(20), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(44), FindTeamById(3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(50), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(34), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(21), Enums.GameType.RegularSeason, 15));
            // The last block is written as week 16 and brings the total to 448 games (16 weeks
            // times 28). In this listing team 1 is the first argument in weeks 13 to 16, four in a
            // row, and 27 against 55 leaves team 55 second in the final listed week.
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(26), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(6), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(56), FindTeamById(25), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(53), FindTeamById(37), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(39), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(49), FindTeamById(8), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(31), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(20), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(44), FindTeamById(41), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(42), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(51), FindTeamById(35), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(22), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(45), FindTeamById(24), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(48), FindTeamById(16), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(10), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(55), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(14), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(50), FindTeamById(23), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(47), FindTeamById(13), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(34), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(38), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(52), FindTeamById(28), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(54), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(36), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(33), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(40), FindTeamById(43), Enums.GameType.RegularSeason, 16));
            // List order is fixed from here on. The shuffle rewrites WeekNumber values but never
            // moves games within the list, so after any effective swap a game's list position no
            // longer follows its week.
            GetGames().Add(new Game(FindTeamById(46), FindTeamById(17), Enums.GameType.RegularSeason, 16));
            // Runs once, after all 448 games exist and before any week is swapped. The literal 16
            // matches the sixteen week blocks written above. The loop that follows only assigns
            // WeekNumber, so each game's teams, argument order and game type stay as they are when
            // this call runs.
            TallyTeamHomeAwayGames(league, 16);
            // Each pass is one attempt, not a season week: it first checks the current order, then
            // swaps two drawn weeks. At most 1000 attempts run. If none passes, the method falls
            // out of the loop after the swap made in attempt 999, which no check has seen, and
            // keeps whatever order that leaves.
            for (int weeks = 0; weeks < 1000; weeks++)
            {
                // No check runs in attempts 0 to 5, so at least six pairs of weeks are drawn
                // before the first return is possible. From attempt 6 on, the method returns as
                // soon as HasLongHomeStreak(3) and HasBackToBackMatchup both return false.
                if (weeks > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup()) return;
                // After 300 attempts, a second test with argument 4 is added. It runs after the
                // test with 3 in the same attempt, so from then on either test can end the method,
                // provided HasBackToBackMatchup is false at that point. The test with 3 is never
                // dropped; it is only joined by tests with larger arguments.
                if (weeks > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup()) return;
                // After 600 attempts, a third test with argument 5 is added, giving up to three
                // chances to return in each attempt. HasBackToBackMatchup can therefore be called
                // up to three times in one attempt, and it must return false in whichever test
                // succeeds.
                if (weeks > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup()) return;
                // Both weeks come from NextIntBetween with bounds 1 and
                // league.GetRegularSeasonWeeks(). The two draws are independent and can be equal.
                // In that case the foreach maps the week onto itself and the attempt changes
                // nothing.
                int firstWeek = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());
                // Drawn the same way as firstWeek. Which of the two is drawn first makes no
                // difference, because trading week a with week b gives the same result as trading
                // b with a.
                int secondWeek = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());
                // All 448 games are visited in every attempt. Assigning WeekNumber changes an
                // element, not the List itself. So foreach does not throw the collection-modified
                // InvalidOperationException here, as it would if games were added or removed
                // during the loop.
                foreach (Game g in GetGames())
                {
                    // The else matters: a game just moved from firstWeek to secondWeek must not
                    // match the second test and move back. With firstWeek 3 and secondWeek 7, a
                    // week-3 game becomes 7 and stays there, while a week-7 game becomes 3.
                    // Without the else, the week-3 game would turn into 7 and then straight back
                    // into 3, leaving week 3 with 56 games and week 7 with none. As written, the
                    // two week numbers simply trade their 28 games.
                    if (g.WeekNumber == firstWeek) g.WeekNumber = secondWeek;
                    else if (g.WeekNumber == secondWeek) g.WeekNumber = firstWeek;
                }
            }
        }
    }
}
