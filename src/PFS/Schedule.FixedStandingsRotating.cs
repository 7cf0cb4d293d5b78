/*
 * Fills the season's game list in one of three ways, and each method starts the same way. It sets
 * the season, replaces the game list with an empty one, creates a fixed-size playoff game array
 * and empty player-of-week and pro bowl lists, then appends regular-season games.
 * BuildCustom20Team16GameSchedule writes out a sixteen-week table for four divisions of five
 * teams, with each game's week given up front. BuildStandingsSchedule and BuildRotatingSchedule
 * derive pairings from conference membership and LastYearStandings, place the games into weeks
 * with FindOpenWeek over repeated passes, then swap whole weeks at random until HasLongHomeStreak
 * and HasBackToBackMatchup both report false or 1000 tries run out. All three read divisions
 * through SessionState.CurrentLeague, while the lyear argument only reaches
 * TallyTeamHomeAwayGames.
 */
using System.Collections.Generic;
using System.Linq;
using PFS;

namespace PFS
{
    public sealed partial class Schedule
    {
        #region class methods

		#region create schedule / Gm Create Schedule
        /// <summary>
        /// Builds the regular season from a fixed table: 16 weeks of 10 games, and in every week
        /// each of the 20 teams appears exactly once. Within a division every pair meets twice with
        /// the two team arguments swapped, for example North 1 v 2 in week 1 and North 2 v 1 in
        /// week 16, which gives each team 8 division games. Weeks 8 and 13 pair equal slot numbers
        /// across conferences. Each team's other 6 games are against the other division of its
        /// conference: twice against the equal-numbered team and once against each of the other
        /// four.
        /// </summary>
        private void BuildCustom20Team16GameSchedule(int year, League lyear)
        {

            // create new season
            SetSeason(year);

            // create blank list object for games
            SetGames(new List<Game>());

            // create blank array object
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));

            // create new lists
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());



            /* WEEK 1 */

            // setup week one schedule
            Division North = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            // The fixed indexes require the current league to have two conferences with two
            // divisions each. North and East come from the first conference and West and Central
            // from the second, so every North–East or West–Central game stays inside one
            // conference.
            Division East = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
            Division West = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            Division Central = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];

            // In week 1 each division plays two internal games, and slot 5 of North and East meet
            // each other (as do slot 5 of West and Central), because five teams cannot all be
            // paired inside their own division. Each Game receives its two teams, the
            // RegularSeason type and the week number as its last argument.
            GetGames().Add(new Game(FindTeamInDivision(North, 1), FindTeamInDivision(North, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(North, 3), FindTeamInDivision(North, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(North, 5), FindTeamInDivision(East, 5), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(East, 1), FindTeamInDivision(East, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(East, 3), FindTeamInDivision(East, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(West, 1), FindTeamInDivision(West, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(West, 3), FindTeamInDivision(West, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(West, 5), FindTeamInDivision(Central, 5), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(Central, 1), FindTeamInDivision(Central, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(Central, 3), FindTeamInDivision(Central, 4), Enums.GameType.RegularSeason, 1));


             /* WEEK 2 */

            GetGames().Add(new Game(FindTeamInDivision(North, 3), FindTeamInDivision(North, 1), Enums.GameType.RegularSeason, 2));
            // Week 2 pairs 3 v 1 and 5 v 4 inside each division and sends slot 2 across, so the
            // team that leaves its division changes from week to week. The reversed meetings 1 v 3
            // and 4 v 5 come in week 10.
            GetGames().Add(new Game(FindTeamInDivision(North, 5), FindTeamInDivision(North, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(East, 2), FindTeamInDivision(North, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(East, 3), FindTeamInDivision(East, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(East, 5), FindTeamInDivision(East, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(West, 3), FindTeamInDivision(West, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(West, 5), FindTeamInDivision(West, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(Central, 2), FindTeamInDivision(West, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(Central, 3), FindTeamInDivision(Central, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(Central, 5), FindTeamInDivision(Central, 4), Enums.GameType.RegularSeason, 2));

            /* WEEK 3 */

            GetGames().Add(new Game(FindTeamInDivision(North, 1), FindTeamInDivision(East, 2), Enums.GameType.RegularSeason, 3));
            // Week 3 has no division games: North plays East and West plays Central. In every week
            // except 8 and 13, the West/Central games use the same slot numbers as the North/East
            // games.
            GetGames().Add(new Game(FindTeamInDivision(North, 2), FindTeamInDivision(East, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(North, 4), FindTeamInDivision(East, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(East, 1), FindTeamInDivision(North, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(East, 4), FindTeamInDivision(North, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(West, 1), FindTeamInDivision(Central, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(West, 2), FindTeamInDivision(Central, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(West, 4), FindTeamInDivision(Central, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(Central, 1), FindTeamInDivision(West, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(Central, 4), FindTeamInDivision(West, 3), Enums.GameType.RegularSeason, 3));

             /* WEEK 4 */

            GetGames().Add(new Game(FindTeamInDivision(North, 2), FindTeamInDivision(North, 5), Enums.GameType.RegularSeason, 4));
            // In week 4, slot 3 crosses over (East 3 v North 3). The division pairings 2 v 5 and 4
            // v 1 meet again in reverse order in week 11.
            GetGames().Add(new Game(FindTeamInDivision(North, 4), FindTeamInDivision(North, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(East, 2), FindTeamInDivision(East, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(East, 3), FindTeamInDivision(North, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(East, 4), FindTeamInDivision(East, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(West, 2), FindTeamInDivision(West, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(West, 4), FindTeamInDivision(West, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(Central, 2), FindTeamInDivision(Central, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(Central, 3), FindTeamInDivision(West, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(Central, 4), FindTeamInDivision(Central, 1), Enums.GameType.RegularSeason, 4));


             /* WEEK 5 */
            GetGames().Add(new Game(FindTeamInDivision(North, 1), FindTeamInDivision(North, 5), Enums.GameType.RegularSeason, 5));
            // In week 5, slot 4 crosses over. The pairings 1 v 5 and 3 v 2 return in reverse order
            // in week 12.
            GetGames().Add(new Game(FindTeamInDivision(North, 3), FindTeamInDivision(North, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(North, 4), FindTeamInDivision(East, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(East, 1), FindTeamInDivision(East, 5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(East, 3), FindTeamInDivision(East, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(West, 1), FindTeamInDivision(West, 5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(West, 3), FindTeamInDivision(West, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(West, 4), FindTeamInDivision(Central, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(Central, 1), FindTeamInDivision(Central, 5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(Central, 3), FindTeamInDivision(Central, 2), Enums.GameType.RegularSeason, 5));


           /* WEEK 6 */
            GetGames().Add(new Game(FindTeamInDivision(North, 1), FindTeamInDivision(East, 1), Enums.GameType.RegularSeason, 6));
            // In week 6, slot 1 crosses over, giving North 1 v East 1 and West 1 v Central 1. The
            // pairings 2 v 4 and 5 v 3 return in reverse in week 15.
            GetGames().Add(new Game(FindTeamInDivision(North, 2), FindTeamInDivision(North, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(North, 5), FindTeamInDivision(North, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(East, 2), FindTeamInDivision(East, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(East, 5), FindTeamInDivision(East, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(West, 1), FindTeamInDivision(Central, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(West, 2), FindTeamInDivision(West, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(West, 5), FindTeamInDivision(West, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(Central, 2), FindTeamInDivision(Central, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(Central, 5), FindTeamInDivision(Central, 3), Enums.GameType.RegularSeason, 6));

            /* WEEK 7 */
            GetGames().Add(new Game(FindTeamInDivision(North, 3), FindTeamInDivision(East, 1), Enums.GameType.RegularSeason, 7));
            // Week 7 is again cross-division only, with slot pairings that differ from week 3's.
            // Across weeks 3, 7, 9 and 14, each North team meets each East team with a different
            // number exactly once.
            GetGames().Add(new Game(FindTeamInDivision(North, 5), FindTeamInDivision(East, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(East, 2), FindTeamInDivision(North, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(East, 4), FindTeamInDivision(North, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(East, 5), FindTeamInDivision(North, 2), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(West, 3), FindTeamInDivision(Central, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(West, 5), FindTeamInDivision(Central, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(Central, 2), FindTeamInDivision(West, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(Central, 4), FindTeamInDivision(West, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(Central, 5), FindTeamInDivision(West, 2), Enums.GameType.RegularSeason, 7));

            /* WEEK 8 */
            GetGames().Add(new Game(FindTeamInDivision(North, 1), FindTeamInDivision(West, 1), Enums.GameType.RegularSeason, 8));
            // Week 8 sets every team against the equal-numbered team of the other conference:
            // North against West, and East against Central.
            GetGames().Add(new Game(FindTeamInDivision(North, 2), FindTeamInDivision(West, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(North, 3), FindTeamInDivision(West, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(North, 4), FindTeamInDivision(West, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(North, 5), FindTeamInDivision(West, 5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(East, 1), FindTeamInDivision(Central, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(East, 2), FindTeamInDivision(Central, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(East, 3), FindTeamInDivision(Central, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(East, 4), FindTeamInDivision(Central, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(East, 5), FindTeamInDivision(Central, 5), Enums.GameType.RegularSeason, 8));

            /* WEEK 9 */
            GetGames().Add(new Game(FindTeamInDivision(North, 2), FindTeamInDivision(East, 4), Enums.GameType.RegularSeason, 9));
            // Week 9 is the third cross-division-only week. None of its five North–East pairings
            // repeats a pairing from week 3 or week 7.
            GetGames().Add(new Game(FindTeamInDivision(North, 4), FindTeamInDivision(East, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(East, 2), FindTeamInDivision(North, 5), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(East, 3), FindTeamInDivision(North, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(East, 5), FindTeamInDivision(North, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(West, 2), FindTeamInDivision(Central, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(West, 4), FindTeamInDivision(Central, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(Central, 2), FindTeamInDivision(West, 5), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(Central, 3), FindTeamInDivision(West, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(Central, 5), FindTeamInDivision(West, 3), Enums.GameType.RegularSeason, 9));


            /* WEEK 10 */
            GetGames().Add(new Game(FindTeamInDivision(North, 1), FindTeamInDivision(North, 3), Enums.GameType.RegularSeason, 10));
            // Slot 2 crosses for the second time here (North 2 v East 2, after East 2 v North 2 in
            // week 2). The week-2 division pairings return with the order reversed.
            GetGames().Add(new Game(FindTeamInDivision(North, 2), FindTeamInDivision(East, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(North, 4), FindTeamInDivision(North, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(East, 1), FindTeamInDivision(East, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(East, 4), FindTeamInDivision(East, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(West, 1), FindTeamInDivision(West, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(West, 2), FindTeamInDivision(Central, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(West, 4), FindTeamInDivision(West, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Central, 1), FindTeamInDivision(Central, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Central, 4), FindTeamInDivision(Central, 5), Enums.GameType.RegularSeason, 10));

            /* WEEK 11 */
            GetGames().Add(new Game(FindTeamInDivision(North, 1), FindTeamInDivision(North, 4), Enums.GameType.RegularSeason, 11));
            // Slot 3 meets across for the second time, after week 4. The pairings 1 v 4 and 5 v 2
            // reverse those of week 4.
            GetGames().Add(new Game(FindTeamInDivision(North, 3), FindTeamInDivision(East, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(North, 5), FindTeamInDivision(North, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(East, 1), FindTeamInDivision(East, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(East, 5), FindTeamInDivision(East, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(West, 1), FindTeamInDivision(West, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(West, 3), FindTeamInDivision(Central, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(West, 5), FindTeamInDivision(West, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Central, 1), FindTeamInDivision(Central, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Central, 5), FindTeamInDivision(Central, 2), Enums.GameType.RegularSeason, 11));

            /* WEEK 12 */
            GetGames().Add(new Game(FindTeamInDivision(North, 2), FindTeamInDivision(North, 3), Enums.GameType.RegularSeason, 12));
            // Slot 4 crosses again (East 4 v North 4, after North 4 v East 4 in week 5). The
            // pairings 2 v 3 and 5 v 1 reverse those of week 5.
            GetGames().Add(new Game(FindTeamInDivision(North, 5), FindTeamInDivision(North, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(East, 2), FindTeamInDivision(East, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(East, 4), FindTeamInDivision(North, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(East, 5), FindTeamInDivision(East, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(West, 2), FindTeamInDivision(West, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(West, 5), FindTeamInDivision(West, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Central, 2), FindTeamInDivision(Central, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Central, 4), FindTeamInDivision(West, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Central, 5), FindTeamInDivision(Central, 1), Enums.GameType.RegularSeason, 12));

            /* WEEK 13 */
            GetGames().Add(new Game(FindTeamInDivision(West, 1), FindTeamInDivision(East, 1), Enums.GameType.RegularSeason, 13));
            // Week 13 is the second cross-conference week: West against East and Central against
            // North. Each team thereby meets the equal-numbered team of the other conference's
            // remaining division.
            GetGames().Add(new Game(FindTeamInDivision(West, 2), FindTeamInDivision(East, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(West, 3), FindTeamInDivision(East, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(West, 4), FindTeamInDivision(East, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(West, 5), FindTeamInDivision(East, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Central, 1), FindTeamInDivision(North, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Central, 2), FindTeamInDivision(North, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Central, 3), FindTeamInDivision(North, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Central, 4), FindTeamInDivision(North, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Central, 5), FindTeamInDivision(North, 5), Enums.GameType.RegularSeason, 13));

            /* WEEK 14 */
            GetGames().Add(new Game(FindTeamInDivision(North, 1), FindTeamInDivision(East, 5), Enums.GameType.RegularSeason, 14));
            // Week 14 completes the once-each meetings between differently numbered teams of the
            // two divisions in each conference.
            GetGames().Add(new Game(FindTeamInDivision(North, 3), FindTeamInDivision(East, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(North, 5), FindTeamInDivision(East, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(East, 1), FindTeamInDivision(North, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(East, 3), FindTeamInDivision(North, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(West, 1), FindTeamInDivision(Central, 5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(West, 3), FindTeamInDivision(Central, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(West, 5), FindTeamInDivision(Central, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Central, 1), FindTeamInDivision(West, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Central, 3), FindTeamInDivision(West, 4), Enums.GameType.RegularSeason, 14));


            /* WEEK 15 */
            GetGames().Add(new Game(FindTeamInDivision(North, 3), FindTeamInDivision(North, 5), Enums.GameType.RegularSeason, 15));
            // Slot 1 crosses for the second time (East 1 v North 1, after week 6). The pairings 3
            // v 5 and 4 v 2 reverse those of week 6.
            GetGames().Add(new Game(FindTeamInDivision(North, 4), FindTeamInDivision(North, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(East, 1), FindTeamInDivision(North, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(East, 3), FindTeamInDivision(East, 5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(East, 4), FindTeamInDivision(East, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(West, 3), FindTeamInDivision(West, 5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(West, 4), FindTeamInDivision(West, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Central, 1), FindTeamInDivision(West, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Central, 3), FindTeamInDivision(Central, 5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Central, 4), FindTeamInDivision(Central, 2), Enums.GameType.RegularSeason, 15));

             /* WEEK 16 */
            GetGames().Add(new Game(FindTeamInDivision(North, 2), FindTeamInDivision(North, 1), Enums.GameType.RegularSeason, 16));
            // Week 16 reverses every week-1 division game, and slot 5 meets across for the second
            // time.
            GetGames().Add(new Game(FindTeamInDivision(North, 4), FindTeamInDivision(North, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(East, 2), FindTeamInDivision(East, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(East, 4), FindTeamInDivision(East, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(East, 5), FindTeamInDivision(North, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(West, 2), FindTeamInDivision(West, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(West, 4), FindTeamInDivision(West, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Central, 2), FindTeamInDivision(Central, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Central, 4), FindTeamInDivision(Central, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Central, 5), FindTeamInDivision(West, 5), Enums.GameType.RegularSeason, 16));

            // Runs once, after all 160 games are in the list. It is passed 16, which equals the
            // number of games each team has in this table.
            TallyTeamHomeAwayGames(lyear, 16);
        }
        #endregion

        #region create
        /// <summary>
        /// Builds the season from rules instead of a table. Every ordered pair of distinct
        /// same-conference teams yields one game, then every ordered pair from different
        /// conferences with equal LastYearStandings yields one more. Because both orders are added,
        /// each pairing produces two games with home and away swapped. For example, a conference of
        /// 3 teams gives 6 games and 4 games per team, and two teams from different conferences
        /// that share a standing add 2 games between them. The placement passes below only pick up
        /// games whose WeekNumber is 0.
        /// </summary>
        private void BuildStandingsSchedule(int year, League lyear)
        {
            // create new season
            SetSeason(year);

            // create blank list object for games
            SetGames(new List<Game>());

            // create blank array object
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(3, typeof(Game), new object[0]));

            // create new lists
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // Flattens conferences into (conference, division) pairs; only the division part is
            // used afterwards.
            var allDivisions = SessionState.CurrentLeague.GetConferences()
                               .SelectMany(conference => conference.GetDivisions(), (conference, division) => new { conference, division });
            // Lists each division's SortedTeams in conference-then-division order. ToList runs the
            // query once, so the nested loops below iterate a fixed list.
            var allTeams =  allDivisions.SelectMany(t => t.division.SortedTeams, (t, team) => team).ToList();

            // Match Team Against Other Teams in its Correct Conference
            foreach (var team in allTeams)
            {
                // For every team, each other team with the same Conference value becomes its away
                // opponent, and the TeamID test keeps a team from facing itself. When the outer
                // loop later reaches the opponent, the reverse game is added.
                foreach (var ot in allTeams.Where(ot => (ot.TeamID != team.TeamID) && (ot.Conference == team.Conference)))
                {

                    // Only the teams and the game type are set. WeekNumber keeps whatever value
                    // the Game constructor gives it, and only games at 0 are placed later.
                    var _game = new Game();

                    _game.HomeTeamID = team.TeamID;
                    _game.AwayTeamID = ot.TeamID;
                    _game.GameType = Enums.GameType.RegularSeason;

                    GetGames().Add(_game);
                }
            }
            // Runs once the same-conference games are in the list and before any cross-conference
            // game is added, with 10.
            TallyTeamHomeAwayGames(lyear, 10);


            // Match Against Other Conference Teams With Same Last Year Standing
            foreach (var team in allTeams)
            {
                // Cross-conference pairs must share LastYearStandings. Each ordered pair adds one
                // game, so two matched teams meet twice with home and away reversed. If three
                // conferences each held a team with the same standing, each of those teams would
                // get four such games.
                foreach (var oTeam in allTeams.Where(oTeam => (oTeam.TeamID != team.TeamID) && (oTeam.Conference != team.Conference) && (oTeam.LastYearStandings == team.LastYearStandings)))
                {
                    var _game = new Game();
                    _game.HomeTeamID = team.TeamID;
                    _game.AwayTeamID = oTeam.TeamID;
                    _game.GameType = Enums.GameType.RegularSeason;

                    GetGames().Add(_game);
                }
            }
            // Called with 12 once both groups of games are in the list.
            TallyTeamHomeAwayGames(lyear, 12);

            // Final pass - attempt building schedule using pairings
            bool _doTryAgain = true;
            // The loop repeats while the previous pass met at least one game still at week 0. It
            // therefore ends only after a pass in which every game already has a week.
            for (int _counter = 1; _doTryAgain; _counter++)
            {
                // On passes 10, 20, 30 and so on, every game is first cleared back to week 0. A
                // layout that keeps leaving games unplaced is thrown away and rebuilt from
                // scratch.
                if (_counter % 10 == 0)
                {
                    foreach (var _game in GetGames())
                        _game.WeekNumber = 0;
                }

                // Cleared before each pass and set again by any unplaced game below, even one that
                // gets a week during this pass. So a pass that places the last games is followed
                // by one more pass that finds none and stops.
                _doTryAgain = false;
                // Unplaced games are taken in RandomSeed order. Placement order therefore follows
                // each game's seed rather than the order in which games were added.
                foreach (
                    var _o in
                        GetGames().OrderBy(_o => _o.RandomSeed).Where(_o => _o.WeekNumber == 0))
                {
                    var _htm = _o.HomeTeamID;
                    var _atm = _o.AwayTeamID;

                    _doTryAgain = true;

                    // FindOpenWeek proposes a week for this home/away pair, and the test below
                    // confirms it before the game is moved there.
                    int _wk = FindOpenWeek(_htm, _atm);
                    // True only if no game already in week _wk involves either team in either
                    // role; an empty week passes because All returns true. For example, if week 4
                    // already holds a game whose AwayTeamID equals _htm, this game is not placed
                    // in week 4.
                    var _r_count_w =
                        GetGames().Where(_w => _w.WeekNumber == _wk)
                            .All(_w => (_w.HomeTeamID != _htm) && (_w.AwayTeamID != _atm) &&
                                       (_w.HomeTeamID != _atm) && (_w.AwayTeamID != _htm));

                    // On a clash the game keeps week 0 and is retried in the next pass.
                    if (_r_count_w)
                        _o.WeekNumber = _wk;
                }
            }

            // Keep Shuffling the schedule so that it can be imperfect
            for (int _x = 0; _x < 1000; _x++)
            {
                // stop once the schedule is acceptable
                if (_x > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
                    return;

                // stop once the schedule is acceptable
                if (_x > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
                    return;

                // stop once the schedule is acceptable
                if (_x > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    return;

                // Reached only when no early return above fired. From _x = 6 on, a schedule is
                // accepted once HasLongHomeStreak(3) and HasBackToBackMatchup are both false.
                // After _x = 300 the streak limit relaxes to 4, and after 600 to 5. If all 1000
                // iterations pass, the method ends with the last arrangement. Each iteration draws
                // two weeks between 1 and GetRegularSeasonWeeks().
                int _x_rc = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                // The two draws are independent, so both can pick the same week, in which case the
                // swap below changes nothing.
                int _y_rc = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());

                // Swaps the whole contents of two weeks. Every game in week _x_rc moves to _y_rc
                // and every game in _y_rc moves to _x_rc, so each week keeps its already
                // clash-checked set of games and only its position in the season changes.
                foreach (var _s_r_s_ in GetGames())
                {
                    // The else is needed: without it, a game just moved to _y_rc would match the
                    // second test and be moved straight back to _x_rc.
                    if (_s_r_s_.WeekNumber == _x_rc)
                        _s_r_s_.WeekNumber = _y_rc;
                    // move from x_Key to y_key
                    else if (_s_r_s_.WeekNumber == _y_rc)
                        _s_r_s_.WeekNumber = _x_rc;
                }
            }
        }
        #endregion
        #region create
        /// <summary>
        /// Same-conference games are built as in BuildStandingsSchedule. Cross-conference games
        /// between teams with equal LastYearStandings are added only while HasMatchup and the
        /// 8-game limits of HasMinimumTeamGames and HasMinimumOpponentGames allow. The home side is
        /// chosen by whether SessionState.CurrentLeague.GetCurrentSeason() is even, not by the year
        /// argument. Placement and week shuffling repeat those of BuildStandingsSchedule, except
        /// that unplaced games are taken in list order.
        /// </summary>
        private void BuildRotatingSchedule(int year, League lyear)
        {

            // create new season
            SetSeason(year);

            // create blank list object for games
            SetGames(new List<Game>());

            // create blank array object
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));

            // create new lists
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // Same flattening as in BuildStandingsSchedule: teams are listed in conference,
            // division, then SortedTeams order.
            var allDivisions = SessionState.CurrentLeague.GetConferences()
                               .SelectMany(conference => conference.GetDivisions(), (conference, division) => new { conference, division });
            var allTeams =  allDivisions.SelectMany(t => t.division.SortedTeams, (t, team) => team).ToList();

            // Match Team Against Other Teams in its Correct Conference
            foreach (var team in allTeams)
            {
                // Each ordered pair of distinct same-conference teams adds one game, so every such
                // pair meets twice with home and away swapped.
                foreach (var ot in allTeams.Where(ot => (ot.TeamID != team.TeamID) && (ot.Conference == team.Conference)))
                {

                    var winks = new Game();

                    winks.HomeTeamID = team.TeamID;
                    winks.AwayTeamID = ot.TeamID;
                    winks.GameType = Enums.GameType.RegularSeason;

                    GetGames().Add(winks);
                }
            }
            // Called with 14 between the same-conference phase and the cross-conference phase.
            TallyTeamHomeAwayGames(lyear, 14);



            // Even Years Teams Will Play at Home, Odd Years Teams will Play on Road
            // Play At Home
            if (SessionState.CurrentLeague.GetCurrentSeason() % 2 == 0)
            {
                // Both loops walk teams by TeamID, so when several candidates qualify,
                // lower-numbered teams are paired first. Each game is appended at once, so
                // HasMatchup and the two minimum checks see it when the next candidate is tested.
                // Only allTeams is enumerated here, while the game list is the one that grows.
                foreach (var pteam in allTeams.OrderBy(pteam => pteam.TeamID))
                    foreach (var boteam in allTeams.OrderBy(poteam => poteam.TeamID))
                        if ((boteam.TeamID != pteam.TeamID) && (boteam.Conference != pteam.Conference) && (boteam.LastYearStandings == pteam.LastYearStandings) && !HasMatchup(boteam.TeamID, pteam.TeamID) && !HasMinimumTeamGames(pteam.TeamID, 8) && !HasMinimumOpponentGames(boteam.TeamID, 8))
                        {
                            // In even seasons the outer team pteam is home. The test above applied
                            // HasMinimumTeamGames to pteam and HasMinimumOpponentGames to boteam,
                            // both with 8.
                            var New_Schd_Game = new Game();
                            New_Schd_Game.HomeTeamID = pteam.TeamID;
                            New_Schd_Game.AwayTeamID = boteam.TeamID;
                            New_Schd_Game.GameType = Enums.GameType.RegularSeason;

                            GetGames().Add(New_Schd_Game);
                        }
            }
            else
            {
                // Play On Road
                foreach (var pteam in allTeams.OrderBy(pteam => pteam.TeamID))
                {
                    // Odd seasons use the same pairing rule but flip the roles.
                    // HasMinimumTeamGames is applied to boteam and HasMinimumOpponentGames to
                    // pteam, matching the home and away sides set below.
                    foreach (var boteam in allTeams.OrderBy(boteam => boteam.TeamID))
                    {
                        if ((boteam.TeamID != pteam.TeamID) && (boteam.Conference != pteam.Conference) && (boteam.LastYearStandings == pteam.LastYearStandings) && !HasMatchup(boteam.TeamID, pteam.TeamID) && !HasMinimumTeamGames(boteam.TeamID, 8) && !HasMinimumOpponentGames(pteam.TeamID, 8))
                        {
                            var new_scd_game = new Game();

                            // Here boteam, the inner team, takes the home side, the reverse of the
                            // even branch.
                            new_scd_game.HomeTeamID = boteam.TeamID;
                            new_scd_game.AwayTeamID = pteam.TeamID;
                            new_scd_game.GameType = Enums.GameType.RegularSeason;

                            GetGames().Add(new_scd_game);
                        }

                    }
                }
            }
            // Called with 16 once all regular-season pairings exist and before any week is
            // assigned.
            TallyTeamHomeAwayGames(lyear, 16);



            /***********************************************************************/

            // Final pass - attempt building schedule using pairings
            bool _doTryAgain = true;
            // Same placement passes as in BuildStandingsSchedule. The loop repeats until a pass
            // finds no game at week 0, and every game's week is cleared on each tenth pass.
            for (int _counter = 1; _doTryAgain; _counter++)
            {
                if (_counter % 10 == 0)
                {
                    foreach (var _game in GetGames())
                        _game.WeekNumber = 0;
                }

                _doTryAgain = false;
                // OrderBy is stable and every game that passes the filter has WeekNumber 0. So
                // unplaced games are visited in the order they were added, starting with the
                // same-conference games, not in RandomSeed order.
                foreach (
                    var _o in
                        GetGames().OrderBy(_o => _o.WeekNumber).Where(_o => _o.WeekNumber == 0))
                {
                    var _htm = _o.HomeTeamID;
                    var _atm = _o.AwayTeamID;

                    _doTryAgain = true;

                    int _wk = FindOpenWeek(_htm, _atm);
                    // True only if no game already in week _wk has either team as home or away; an
                    // empty week always passes.
                    var _r_count_w =
                        GetGames().Where(_w => _w.WeekNumber == _wk)
                            .All(_w => (_w.HomeTeamID != _htm) && (_w.AwayTeamID != _atm) &&
                                       (_w.HomeTeamID != _atm) && (_w.AwayTeamID != _htm));

                    // A game that clashes stays at 0 for the next pass, and the tenth-pass reset
                    // starts every game over.
                    if (_r_count_w)
                        _o.WeekNumber = _wk;
                }
            }

            // Keep Shuffling the schedule so that it can be imperfect
            for (int _x = 0; _x < 1000; _x++)
            {
                // stop once the schedule is acceptable
                if (_x > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
                    return;

                // stop once the schedule is acceptable
                if (_x > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
                    return;

                // stop once the schedule is acceptable
                if (_x > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    return;

                // Same week swap as in BuildStandingsSchedule, with the same acceptance limits
                // checked above. A draw that repeats a week leaves the schedule unchanged.
                int _x_rc = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                int _y_rc = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());

                foreach (var _s_r_s_ in GetGames())
                {
                    // The else-if keeps a game moved from _x_rc to _y_rc from being sent straight
                    // back by the second test.
                    if (_s_r_s_.WeekNumber == _x_rc)
                        _s_r_s_.WeekNumber = _y_rc;
                    // move from x_Key to y_key
                    else if (_s_r_s_.WeekNumber == _y_rc)
                        _s_r_s_.WeekNumber = _x_rc;
                }
            }
        }
        #endregion
        #endregion
    }
}
