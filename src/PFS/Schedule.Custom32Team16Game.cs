/*
 * Builds a fixed 16-week regular season for teams numbered 1 to 32, then reorders whole weeks at
 * random. The method resets the season's collections and appends sixteen games per week with
 * hard-coded team ids, so each team appears exactly once in every week and plays sixteen games.
 * Teams fall into groups of four (1-4, 5-8, up to 29-32) and halves (1-16 and 17-32). Each team
 * meets its three group rivals twice, six teams from other groups of its own half once, and teams
 * of the other half in four weeks. Home and away games are tallied before the shuffle, which only
 * renumbers weeks, so the tally still matches the final order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PFS
{
    [Serializable]
    [ProtoContract]
    public sealed partial class Schedule
    {
        /// <summary>
        /// Replaces whatever season data the instance held with a new schedule for the given year.
        /// The games come from a fixed table, not from the league argument. The league is used only
        /// to tally home and away games and to bound the week numbers drawn during the shuffle. The
        /// only randomness is the order in which the sixteen week blocks end up.
        /// </summary>
        private void BuildCustom32Team16GameSchedule(int year, League league)
        {
            // The season year is set before any game is created. Every collection below is
            // replaced with a new empty one, so calling this again discards the earlier schedule
            // instead of appending to it.
            SetSeason(year);
            SetGames(new List<Game>());
            // The playoff slots are an eleven-element Game array made by
            // GameDataUtilities.CreateInstances with an empty argument list. Its games are
            // placeholders here; none of the regular-season logic below reads them.
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(11, typeof(Game), new object[0]));
            // The player-of-the-week and all-star lists start empty so that later stages can
            // append to them week by week.
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // Weeks 1 to 3 pair teams inside their own group of four. Within group 1-4, week 1 is
            // 1-3 and 4-2, week 2 is 2-1 and 3-4, and week 3 is 1-4 and 3-2, so each team meets
            // every group rival once. Every other group repeats this pattern with its ids raised
            // by four per group.
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(7), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(6), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(11), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(10), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(15), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(14), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(19), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(18), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(23), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(22), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(27), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(26), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(31), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(30), Enums.GameType.RegularSeason, 1));

            // In week 2 each team faces the group rival it did not meet in week 1 or week 3. In
            // group 1-4 these are 2-1 and 3-4; weeks 1 to 3 together cover all six pairs of the
            // group.
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(5), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(8), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(9), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(12), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(13), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(16), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(17), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(20), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(21), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(24), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(25), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(28), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(29), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(32), Enums.GameType.RegularSeason, 2));

            // Week 3 completes the first group round. Each of these pairs comes back in week 16
            // with the two teams in the opposite order, for example 1-4 here and 4-1 there.
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(8), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(6), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(12), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(10), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(16), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(14), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(20), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(18), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(24), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(22), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(28), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(26), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(32), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(30), Enums.GameType.RegularSeason, 3));

            // Weeks 4 to 9 match teams from different groups within the same half, so ids 1-16
            // only meet ids 1-16 and ids 17-32 only meet ids 17-32. Each of these weeks still
            // lists every id in its half exactly once. For team 1 the opponents over weeks 4 to 9
            // are 7, 10, 13, 16, 5 and 11, one or more from each other group of its half.
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(14), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(9), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(11), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(13), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(15), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(30), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(21), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(25), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(17), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(27), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(29), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(31), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(19), Enums.GameType.RegularSeason, 4));

            // In week 5 no pair joins two teams of the same group. For example, 1-10 joins groups
            // 1-4 and 9-12, and 14-3 joins groups 13-16 and 1-4.
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(10), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(8), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(9), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(6), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(13), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(7), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(26), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(24), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(25), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(22), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(29), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(19), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(23), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(20), Enums.GameType.RegularSeason, 5));

            // In week 6 the pattern of cross-group pairs within each half continues. Checked id by
            // id, the left column and right column together name each of the sixteen ids of a half
            // exactly once.
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(5), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(12), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(16), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(14), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(7), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(11), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(21), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(28), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(32), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(30), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(23), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(18), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(17), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(27), Enums.GameType.RegularSeason, 6));

            // In week 7 teams of the first half pair as 1-16, 2-12 and so on, and the second half
            // mirrors this with its own ids. No game crosses between the halves.
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(16), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(12), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(10), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(15), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(13), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(6), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(32), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(28), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(26), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(19), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(20), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(31), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(29), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(22), Enums.GameType.RegularSeason, 7));

            // In week 8 each half again pairs teams from different groups. Team 1 appears second
            // here (5-1), whereas in week 7 it appeared first.
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(9), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(11), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(14), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(16), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(7), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(8), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(25), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(27), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(17), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(18), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(30), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(32), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(23), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(24), Enums.GameType.RegularSeason, 8));

            // Week 9 is the last week that stays inside the halves. After it, each team has six
            // intra-half, cross-group games in addition to its six group games.
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(11), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(15), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(12), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(10), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(5), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(9), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(27), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(19), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(28), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(26), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(20), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(21), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(18), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(25), Enums.GameType.RegularSeason, 9));

            // Weeks 10 to 13 pair every team with a team from the other half. In week 10 every
            // game joins an id from 1-16 with an id from 17-32, for example 1-29 and 18-6, and
            // still covers all 32 ids once.
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(29), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(31), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(17), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(21), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(22), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(23), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(24), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(6), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(7), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(8), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(13), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(14), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(15), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(16), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(4), Enums.GameType.RegularSeason, 10));

            // Week 11 pairs id i with id i+16 for i from 1 to 16. For example, 1 meets 17 and 16
            // meets 32, with the lower id always listed first.
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(17), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(18), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(19), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(20), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(21), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(22), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(23), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(24), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(25), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(26), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(27), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(28), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(29), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(30), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(31), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(32), Enums.GameType.RegularSeason, 11));

            // Week 12 shifts the cross-half pairing with the higher id listed first. Ids 17-24
            // meet 9-16 (17-9 up to 24-16) and ids 25-32 meet 1-8 (25-1 up to 32-8), so no pair
            // from week 11 repeats.
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(9), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(10), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(11), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(12), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(13), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(14), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(15), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(16), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(5), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(6), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(7), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(8), Enums.GameType.RegularSeason, 12));

            // Week 13 is the fourth and last cross-half week, again mixing which side is listed
            // first, for example 3-22 but 21-1. Every id from both halves appears once.
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(22), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(24), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(18), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(20), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(26), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(30), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(28), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(32), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(31), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(8), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(10), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(6), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(12), Enums.GameType.RegularSeason, 13));

            // Weeks 14 to 16 replay the group pairs of weeks 1 to 3 with the two teams swapped.
            // Week 1 has 1-3 and 4-2, while week 14 has 3-1 and 2-4. If a shuffle places one of
            // these weeks right after its week 1 to 3 partner, the same two teams meet in
            // consecutive weeks.
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(3), FindTeamById(1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(8), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(7), FindTeamById(5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(12), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(11), FindTeamById(9), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(16), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(15), FindTeamById(13), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(20), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(19), FindTeamById(17), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(24), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(23), FindTeamById(21), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(28), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(27), FindTeamById(25), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(32), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamById(31), FindTeamById(29), Enums.GameType.RegularSeason, 14));

            // In week 15 the pairs of week 2 return reversed: 2-1 becomes 1-2 and 3-4 becomes 4-3
            // within group 1-4, and the same holds in every group.
            GetGames().Add(new Game(FindTeamById(1), FindTeamById(2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(5), FindTeamById(6), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(7), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(9), FindTeamById(10), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(11), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(13), FindTeamById(14), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(15), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(17), FindTeamById(18), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(19), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(21), FindTeamById(22), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(23), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(25), FindTeamById(26), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(27), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(29), FindTeamById(30), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(31), Enums.GameType.RegularSeason, 15));

            // In week 16 the pairs of week 3 return reversed: 1-4 becomes 4-1 and 3-2 becomes 2-3.
            // After this week every team has played exactly sixteen games.
            GetGames().Add(new Game(FindTeamById(2), FindTeamById(3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(4), FindTeamById(1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(6), FindTeamById(7), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(8), FindTeamById(5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(10), FindTeamById(11), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(12), FindTeamById(9), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(14), FindTeamById(15), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(16), FindTeamById(13), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(18), FindTeamById(19), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(20), FindTeamById(17), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(22), FindTeamById(23), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(24), FindTeamById(21), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(26), FindTeamById(27), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(28), FindTeamById(25), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(30), FindTeamById(31), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamById(32), FindTeamById(29), Enums.GameType.RegularSeason, 16));

            // The tally runs once, over sixteen weeks, before the reordering. The loop below
            // changes only WeekNumber and never which team is listed first or second. The per-team
            // counts therefore do not need to be recomputed after the shuffle.
            TallyTeamHomeAwayGames(league, 16);

            // Each pass first tests whether the current week order is acceptable, and otherwise
            // swaps the numbers of two randomly chosen weeks. At most 1000 swaps are made. If no
            // test passes by then, the order left by the final swap is kept, and that final swap
            // is not tested again.
            for (int n = 0; n < 1000; n++)
            {
                // Because of the n > 5 guard, passes 0 to 5 always swap, so at least six swaps are
                // attempted before the loop can exit. From pass 6 onward the order is accepted
                // once HasLongHomeStreak(3) and HasBackToBackMatchup both return false.
                if (n > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
                    break;

                // After 300 passes the limit passed to HasLongHomeStreak rises from 3 to 4. The
                // order is still rejected whenever a back-to-back matchup exists. The stricter
                // test above runs first, so an order that passes it still exits at once.
                if (n > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
                    break;

                // After 600 passes the limit rises again, to 5. The rule against back-to-back
                // matchups never loosens. Without these later tiers, a table that never meets the
                // strictest test would always run all 1000 swaps.
                if (n > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    break;

                // Both weeks are drawn independently with GameDataUtilities.NextIntBetween, using
                // league.GetRegularSeasonWeeks() as the upper bound. The two draws can be equal.
                // For example, weekOne = 4 and weekTwo = 4 make both branches below assign 4, so
                // that pass leaves the schedule unchanged.
                int weekOne = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());
                int weekTwo = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());
                // The swap walks the game list once and relabels games in place, so every game of
                // one week moves together. Each team therefore still plays exactly once per week
                // number after any number of swaps.
                foreach (Game game in GetGames())
                {
                    // The else-if keeps a game from being moved twice in the same pass. With
                    // weekOne = 3 and weekTwo = 10, a week-3 game is set to 10 and the else branch
                    // is skipped, while a week-10 game fails the first test and is set to 3. Two
                    // separate if statements would have moved the week-3 games to 10 and then
                    // straight back to 3.
                    if (game.WeekNumber == weekOne)
                        game.WeekNumber = weekTwo;
                    else if (game.WeekNumber == weekTwo)
                        game.WeekNumber = weekOne;
                }
            }
        }
    }
}
