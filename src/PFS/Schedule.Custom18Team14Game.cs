/*
 * Builds a fixed 14-week regular season for an 18-team league: two divisions use team positions 1
 * to 4 and two use positions 1 to 5, spread over two conferences. The method first resets the
 * season's game, playoff, weekly-award and Pro Bowl lists. It then reads four divisions from the
 * session's current league and appends 126 hard-coded matchups, each naming two teams by division
 * and position plus a week from 1 to 14. Each team is the first-listed side in exactly seven of
 * them. The closing TallyTeamHomeAwayGames call runs only after every game has been added, so it
 * counts the finished list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PFS
{
    public sealed partial class Schedule
    {
        /// <summary>
        /// Produces the schedule entirely by side effect through the Set and Get accessors, and
        /// returns nothing. The division lookups below index conferences 0 and 1 and divisions 0
        /// and 1 within each. The current league must therefore have at least two conferences, each
        /// with at least two divisions, or the indexing fails before any game is added.
        /// </summary>
        private void BuildCustom18Team14GameSchedule(int season, League league)
        {
            // Stores the season number on the schedule itself, since none of the Game constructors
            // below take a season.
            SetSeason(season);
            // Replaces the game list before anything else, because every Add below goes through
            // GetGames() and so fills this new list.
            SetGames(new List<Game>());
            // Creates seven Game objects for the playoff slots through
            // GameDataUtilities.CreateInstances with an empty argument array. The explicit cast
            // throws InvalidCastException if that call returns anything other than a Game array.
            // This method fills only regular-season games, so these seven entries are left as
            // created.
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            // The offensive player-of-the-week list starts empty.
            SetOffensivePlayerOfWeek(new List<int>());
            // The defensive list is reset the same way, so award picks from a previous schedule do
            // not carry over.
            SetDefensivePlayerOfWeek(new List<int>());
            // The two Pro Bowl rosters start as empty lists of ints here and are filled elsewhere.
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());
            // The divisions come from SessionState.CurrentLeague, not from the league parameter,
            // which this method uses only in the final tally call.
            var divisionA = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            // Second division of the first conference, the one whose teams are addressed by
            // positions 1 to 5 below.
            var divisionB = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
            // First division of the second conference, addressed by positions 1 to 4 like
            // divisionA.
            var divisionC = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            // Second division of the second conference, addressed by positions 1 to 5 like
            // divisionB.
            var divisionD = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];
            // Each Game takes the first-listed team, the second-listed team, the game type and a
            // week number, and FindTeamInDivision picks a team by its position in a division. This
            // block lists divisionA position 2 first in weeks 1, 3, 4, 8, 9, 11 and 12. It lists
            // the same team second in weeks 2, 5, 6, 7, 10, 13 and 14 in later blocks. Traced
            // through, that covers every week from 1 to 14 exactly once, with seven games on each
            // side.
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionB, 5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 12));
            // Positions 1 and 2 of divisionA meet twice, in week 9 (position 2 listed first) and
            // week 7 (position 1 listed first). Each side appears once in each slot. The same
            // split holds for position 1 against positions 3 and 4 of divisionA.
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionD, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 12));
            // In the five-position division a team has four rivals, so there are more division
            // games than in divisionA. Position 4 meets positions 3, 5, 1 and 2 here and meets
            // each of them again in another block, for 8 division games. Its other 6 games, such
            // as divisionD position 5 in week 12, are against teams from other divisions.
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 5), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionD, 5), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 14));
            // Position 1 of divisionB also plays 8 division games. It is listed first against
            // positions 4, 2, 5 and 3 in weeks 1, 3, 4 and 11, and second against them in weeks 7,
            // 13, 9 and 6.
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionD, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 14));
            // This block uses weeks 1, 3, 5, 9, 11, 12 and 14, so none of these seven games share
            // a week.
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 5), FindTeamInDivision(divisionD, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 5), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 5), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 5), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 5), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 5), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 5), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 14));
            // The first block for the second conference mixes games within divisionC, games with
            // divisionD and crossover games with divisionA. Crossover pairings such as week 4
            // against divisionA position 4 are listed only once, unlike the paired division games.
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionD, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionD, 4), Enums.GameType.RegularSeason, 12));
            // Position 2 of divisionC plays divisionA position 2 in week 4, listed second in that
            // game in the first block. That game is not repeated here, so each crossover game
            // exists only once.
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionD, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionD, 3), Enums.GameType.RegularSeason, 14));
            // This block uses weeks 1, 3, 4, 9, 11, 12 and 13 for divisionD position 1.
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 1), FindTeamInDivision(divisionD, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 1), FindTeamInDivision(divisionD, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 1), FindTeamInDivision(divisionD, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 1), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 1), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 1), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 1), FindTeamInDivision(divisionD, 3), Enums.GameType.RegularSeason, 13));
            // This block uses weeks 2, 5, 6, 7, 8, 9 and 10.
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 5), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 5), FindTeamInDivision(divisionD, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 5), FindTeamInDivision(divisionD, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 5), FindTeamInDivision(divisionD, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 5), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 5), FindTeamInDivision(divisionD, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 5), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 10));
            // The list is grouped by the first-listed team, not by week, so games for any one week
            // are scattered through it. Anything reading a single week has to select by the week
            // number rather than by position in the list.
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionB, 5), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 12));
            // Position 4 of divisionA opens the season in week 1 as the first-listed side against
            // position 1. That pairing comes back in week 10 with the order reversed, in the
            // divisionA position 1 block above.
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionD, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 14));
            // This block uses weeks 2, 4, 6, 7, 8, 10 and 13 and meets divisionB positions 1, 2, 4
            // and 5. Each of those rivals also lists it in their own blocks, so this team plays 8
            // division games as well.
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionD, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 5), Enums.GameType.RegularSeason, 13));
            // Weeks 1, 2, 4, 8, 10, 13 and 14 are used here. The week 2 game against divisionA
            // position 2 is that team's only appearance in divisionB's blocks as the second-listed
            // side.
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionD, 1), Enums.GameType.RegularSeason, 14));
            // This block uses weeks 1, 2, 3, 5, 9, 13 and 14. The week 13 game is divisionA
            // position 2's last second-listed appearance.
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionD, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionD, 5), Enums.GameType.RegularSeason, 14));
            // This block uses weeks 5, 6, 7, 8, 10, 13 and 14. Positions 2, 4 and 1 of divisionC
            // each meet this team again with the order swapped in their own blocks.
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionD, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionD, 4), Enums.GameType.RegularSeason, 14));
            // This block uses weeks 3, 6, 7, 9, 12, 13 and 14 and places divisionD position 2
            // first against division rivals and teams from divisionB and divisionC.
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 2), FindTeamInDivision(divisionD, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 2), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 2), FindTeamInDivision(divisionD, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 2), FindTeamInDivision(divisionD, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 2), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 2), FindTeamInDivision(divisionD, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 2), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 14));
            // This block uses weeks 1, 3, 4, 5, 10, 11 and 12. The week 5 game here is divisionA
            // position 2's fifth-week game, listed second.
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 3), FindTeamInDivision(divisionD, 5), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 3), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 3), FindTeamInDivision(divisionD, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 3), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 3), FindTeamInDivision(divisionD, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 3), FindTeamInDivision(divisionD, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 3), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 12));
            // In the last block, divisionD position 4 is listed first in weeks 2, 5, 6, 7, 8, 10
            // and 11. That brings the total to 18 blocks of seven, or 126 games.
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 4), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 4), FindTeamInDivision(divisionD, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 4), FindTeamInDivision(divisionD, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 4), FindTeamInDivision(divisionB, 5), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 4), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 4), FindTeamInDivision(divisionD, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionD, 4), FindTeamInDivision(divisionD, 5), Enums.GameType.RegularSeason, 11));
            // Runs only after all 126 games are in the list, so the tally covers the whole season.
            // The 14 passed in matches the highest week number used above, and this is the only
            // place the league argument is used.
            TallyTeamHomeAwayGames(league, 14);
        }
    }
}
