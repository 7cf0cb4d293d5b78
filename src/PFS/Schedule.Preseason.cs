/*
 * Builds season schedules into this Schedule's game list in three ways: a hard-coded fourteen-week
 * table of matchups over six divisions, a generated preseason block placed in negative week
 * numbers, and a generated division-plus-cross-conference schedule. In that last one, games are
 * first placed into weeks by repeated trial and then reordered by random week swaps. Both full
 * builders first reset the season, the game list, the seven-slot playoff array and the
 * player-of-week and pro bowl lists, so they replace whatever schedule was held before. The
 * preseason step only appends, and it does nothing when the list already holds a game matching its
 * preseason test. Helpers map a number to its group of three or its pair, or step an index with
 * wraparound.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace PFS
{
    /// <summary>
    /// A complete schedule for games in the league.
    /// </summary>
    public sealed partial class Schedule
    {
        /// <summary>
        /// Generates a fixed set of regular season games, already divided into weeks.
        /// </summary>
        /// <param name="start">The season the schedule belongs to.</param>
        /// <param name="l">The league we are generating games for.</param>
        private void BuildPreseasonSchedule(int start, League l)
        {
            // Resets all per-season state before any game is added. Because the game list is
            // replaced by a new empty list, calling this on a filled schedule discards the earlier
            // games rather than appending to them.
            this.SetSeason(start);
            this.SetGames(new List<Game>());
            // The playoff slots are a fixed array of seven Game objects built through
            // GameDataUtilities.CreateInstances with an empty constructor argument list, whatever
            // the league's size.
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            this.SetOffensivePlayerOfWeek(new List<int>());
            this.SetDefensivePlayerOfWeek(new List<int>());
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());

            // The matchups below are drawn from the divisions of SessionState.CurrentLeague, while
            // the tally at the end is computed for the l argument. Conference 0 is labelled afc
            // here and conference 1 nfc.
            Division afcFirst = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            Division afcSecond = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
            Division afcThird = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2];

            // The table asks for indexes up to 5 in the two first divisions and up to 4 in the
            // second and third, so it needs at least that many teams in each: 5 + 4 + 4 slots per
            // conference, 26 in all.
            Division nfcFirst = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            Division nfcSecond = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];
            Division nfcThird = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2];

            // Each block of thirteen Add calls is one week, and the last constructor argument is
            // the week number. Weeks 1 to 14 each hold thirteen games, 182 in all, and every game
            // is typed RegularSeason. In week 1, for example, each of the 26 slots appears exactly
            // once.
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 4), FindTeamInDivision(nfcFirst, 2), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 5), FindTeamInDivision(nfcSecond, 3), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 3), FindTeamInDivision(afcFirst, 4), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 2), FindTeamInDivision(nfcFirst, 1), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 2), FindTeamInDivision(afcSecond, 1), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 4), FindTeamInDivision(afcThird, 2), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 2), FindTeamInDivision(afcFirst, 3), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 3), FindTeamInDivision(nfcSecond, 4), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 2), FindTeamInDivision(afcFirst, 5), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 1), FindTeamInDivision(nfcThird, 4), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 3), FindTeamInDivision(afcThird, 4), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 1), FindTeamInDivision(nfcThird, 1), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 3), FindTeamInDivision(afcFirst, 1), Enums.GameType.RegularSeason, 1));

            // Pairs recur across the table with the listed order reversed. Within nfcFirst, every
            // pair of its five slots appears exactly twice, once in each order: 4 and 2 in week 1,
            // then 2 and 4 in week 9.
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 5), FindTeamInDivision(afcThird, 2), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 1), FindTeamInDivision(afcFirst, 4), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 1), FindTeamInDivision(nfcThird, 1), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 3), FindTeamInDivision(afcFirst, 2), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 5), FindTeamInDivision(nfcSecond, 2), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 4), FindTeamInDivision(afcThird, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 3), FindTeamInDivision(nfcSecond, 1), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 2), FindTeamInDivision(afcSecond, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 4), FindTeamInDivision(nfcThird, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 1), FindTeamInDivision(nfcSecond, 4), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 4), FindTeamInDivision(afcThird, 1), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 3), FindTeamInDivision(nfcFirst, 2), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 4), FindTeamInDivision(nfcThird, 2), Enums.GameType.RegularSeason, 2));

            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 4), FindTeamInDivision(nfcFirst, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 3), FindTeamInDivision(nfcFirst, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 4), FindTeamInDivision(nfcSecond, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 5), FindTeamInDivision(afcFirst, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 1), FindTeamInDivision(nfcThird, 4), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 3), FindTeamInDivision(nfcThird, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 4), FindTeamInDivision(nfcFirst, 3), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 4), FindTeamInDivision(afcThird, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 1), FindTeamInDivision(afcFirst, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 4), FindTeamInDivision(afcSecond, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 2), FindTeamInDivision(afcThird, 3), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 2), FindTeamInDivision(nfcSecond, 3), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 5), FindTeamInDivision(afcFirst, 3), Enums.GameType.RegularSeason, 3));

            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 2), FindTeamInDivision(nfcThird, 2), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 3), FindTeamInDivision(afcFirst, 4), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 3), FindTeamInDivision(afcThird, 4), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 2), FindTeamInDivision(afcSecond, 2), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 3), FindTeamInDivision(nfcThird, 3), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 2), FindTeamInDivision(nfcFirst, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 1), FindTeamInDivision(afcFirst, 5), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 2), FindTeamInDivision(nfcSecond, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 1), FindTeamInDivision(afcSecond, 4), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 3), FindTeamInDivision(nfcThird, 4), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 3), FindTeamInDivision(afcThird, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 4), FindTeamInDivision(nfcFirst, 5), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 4), FindTeamInDivision(nfcThird, 1), Enums.GameType.RegularSeason, 4));

            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 4), FindTeamInDivision(afcFirst, 1), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 5), FindTeamInDivision(afcThird, 3), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 5), FindTeamInDivision(nfcFirst, 2), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 2), FindTeamInDivision(afcSecond, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 3), FindTeamInDivision(afcFirst, 2), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 3), FindTeamInDivision(afcSecond, 3), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 2), FindTeamInDivision(nfcSecond, 3), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 4), FindTeamInDivision(afcThird, 2), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 1), FindTeamInDivision(afcFirst, 3), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 1), FindTeamInDivision(nfcSecond, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 1), FindTeamInDivision(nfcThird, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 1), FindTeamInDivision(nfcFirst, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 2), FindTeamInDivision(afcSecond, 1), Enums.GameType.RegularSeason, 5));

            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 3), FindTeamInDivision(afcFirst, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 1), FindTeamInDivision(nfcFirst, 5), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 2), FindTeamInDivision(nfcThird, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 1), FindTeamInDivision(nfcThird, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 1), FindTeamInDivision(nfcFirst, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 4), FindTeamInDivision(nfcSecond, 2), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 1), FindTeamInDivision(afcThird, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 2), FindTeamInDivision(afcFirst, 5), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 1), FindTeamInDivision(afcThird, 2), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 2), FindTeamInDivision(nfcFirst, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 1), FindTeamInDivision(afcFirst, 2), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 3), FindTeamInDivision(nfcSecond, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 4), FindTeamInDivision(afcSecond, 3), Enums.GameType.RegularSeason, 6));

            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 1), FindTeamInDivision(afcSecond, 3), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 2), FindTeamInDivision(afcThird, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 4), FindTeamInDivision(afcFirst, 5), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 1), FindTeamInDivision(afcThird, 3), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 4), FindTeamInDivision(afcSecond, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 3), FindTeamInDivision(nfcFirst, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 2), FindTeamInDivision(nfcFirst, 5), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 3), FindTeamInDivision(afcFirst, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 4), FindTeamInDivision(nfcThird, 2), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 3), FindTeamInDivision(nfcSecond, 2), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 4), FindTeamInDivision(nfcSecond, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 3), FindTeamInDivision(nfcSecond, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 2), FindTeamInDivision(afcSecond, 2), Enums.GameType.RegularSeason, 7));

            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 2), FindTeamInDivision(nfcThird, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 4), FindTeamInDivision(afcFirst, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 3), FindTeamInDivision(nfcThird, 3), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 1), FindTeamInDivision(afcThird, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 3), FindTeamInDivision(afcThird, 4), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 3), FindTeamInDivision(afcThird, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 2), FindTeamInDivision(afcFirst, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 2), FindTeamInDivision(afcSecond, 4), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 4), FindTeamInDivision(nfcFirst, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 2), FindTeamInDivision(nfcSecond, 4), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 5), FindTeamInDivision(afcFirst, 4), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 1), FindTeamInDivision(nfcSecond, 3), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 5), FindTeamInDivision(nfcFirst, 3), Enums.GameType.RegularSeason, 8));

            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 4), FindTeamInDivision(afcSecond, 1), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 1), FindTeamInDivision(nfcFirst, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 2), FindTeamInDivision(nfcFirst, 4), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 1), FindTeamInDivision(nfcFirst, 5), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 4), FindTeamInDivision(afcFirst, 5), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 1), FindTeamInDivision(nfcThird, 2), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 3), FindTeamInDivision(afcSecond, 2), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 3), FindTeamInDivision(nfcThird, 1), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 3), FindTeamInDivision(nfcThird, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 2), FindTeamInDivision(afcThird, 4), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 2), FindTeamInDivision(afcFirst, 4), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 1), FindTeamInDivision(afcFirst, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 4), FindTeamInDivision(nfcSecond, 2), Enums.GameType.RegularSeason, 9));

            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 2), FindTeamInDivision(nfcThird, 4), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 3), FindTeamInDivision(nfcFirst, 3), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 5), FindTeamInDivision(nfcFirst, 4), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 4), FindTeamInDivision(afcThird, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 3), FindTeamInDivision(nfcThird, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 4), FindTeamInDivision(afcFirst, 3), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 4), FindTeamInDivision(afcSecond, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 5), FindTeamInDivision(afcFirst, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 3), FindTeamInDivision(afcSecond, 3), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 2), FindTeamInDivision(afcThird, 4), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 2), FindTeamInDivision(nfcSecond, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 1), FindTeamInDivision(nfcFirst, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 1), FindTeamInDivision(afcThird, 2), Enums.GameType.RegularSeason, 10));

            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 2), FindTeamInDivision(afcThird, 1), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 2), FindTeamInDivision(nfcFirst, 2), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 1), FindTeamInDivision(nfcThird, 2), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 3), FindTeamInDivision(nfcFirst, 5), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 2), FindTeamInDivision(nfcFirst, 4), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 4), FindTeamInDivision(nfcSecond, 4), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 4), FindTeamInDivision(nfcSecond, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 3), FindTeamInDivision(afcFirst, 5), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 1), FindTeamInDivision(afcSecond, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 2), FindTeamInDivision(nfcThird, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 4), FindTeamInDivision(afcThird, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 1), FindTeamInDivision(afcSecond, 1), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 1), FindTeamInDivision(afcFirst, 4), Enums.GameType.RegularSeason, 11));

            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 3), FindTeamInDivision(nfcFirst, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 1), FindTeamInDivision(nfcSecond, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 1), FindTeamInDivision(afcSecond, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 3), FindTeamInDivision(afcFirst, 3), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 2), FindTeamInDivision(nfcThird, 3), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 2), FindTeamInDivision(afcThird, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 2), FindTeamInDivision(nfcSecond, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 5), FindTeamInDivision(nfcFirst, 1), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 4), FindTeamInDivision(nfcThird, 1), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 3), FindTeamInDivision(afcSecond, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 5), FindTeamInDivision(afcFirst, 1), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 4), FindTeamInDivision(afcFirst, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 1), FindTeamInDivision(afcThird, 3), Enums.GameType.RegularSeason, 12));

            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 3), FindTeamInDivision(nfcSecond, 2), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 2), FindTeamInDivision(afcFirst, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 3), FindTeamInDivision(nfcThird, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 4), FindTeamInDivision(afcThird, 3), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 2), FindTeamInDivision(nfcFirst, 3), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 4), FindTeamInDivision(afcSecond, 2), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 1), FindTeamInDivision(afcThird, 2), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 4), FindTeamInDivision(nfcSecond, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 3), FindTeamInDivision(nfcFirst, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 5), FindTeamInDivision(afcSecond, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 4), FindTeamInDivision(nfcFirst, 5), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSecond, 3), FindTeamInDivision(afcSecond, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 1), FindTeamInDivision(nfcFirst, 2), Enums.GameType.RegularSeason, 13));

            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 1), FindTeamInDivision(afcSecond, 3), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 1), FindTeamInDivision(nfcFirst, 3), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcFirst, 2), FindTeamInDivision(nfcSecond, 2), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 2), FindTeamInDivision(nfcThird, 2), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 2), FindTeamInDivision(afcFirst, 3), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 4), FindTeamInDivision(nfcSecond, 1), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 3), FindTeamInDivision(nfcFirst, 5), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 1), FindTeamInDivision(nfcFirst, 4), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcFirst, 4), FindTeamInDivision(afcFirst, 5), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 4), FindTeamInDivision(afcSecond, 1), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcSecond, 4), FindTeamInDivision(nfcSecond, 3), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcThird, 3), FindTeamInDivision(afcSecond, 2), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcThird, 1), FindTeamInDivision(afcSecond, 4), Enums.GameType.RegularSeason, 14));
            // Passes 14, the number of weeks just filled, together with l. This is the only step
            // in the method that uses l.
            this.TallyTeamHomeAwayGames(l, 14);
        }

        /// <summary>
        /// Fill up the preseason in the schedule.
        /// </summary>
        /// <param name="l">The league we are generating games for.</param>
        private void AddPreseasonGames(League l)
        {
            // The context is handed this schedule and, through Week, the week being filled. Every
            // TeamCompatibilityFilter below is given it, so IsCompatibleTeam has that information
            // available.
            ScheduleContext context = new ScheduleContext();
            context.Schedule2 = this;

            // If any existing game passes IsPreseasonGameType, the method returns without changes,
            // so a second call does not add another batch.
            if (this.GetGames().Exists(IsPreseasonGameType))
            {
                return;
            }

            List<Team> teams = l.GetTeams();
            // Sorting by TeamID fixes the order in which hosts pick opponents; the random index
            // below is then the only source of variation between runs.
            List<Team> sorted = teams.OrderBy(x => x.TeamID).ToList();
            // Preseason games sit below week 1: the first preseason week is -4 and each outer pass
            // adds one. Four preseason games therefore fill weeks -4 to -1, while a count of five
            // would reach week 0.
            context.Week = -4;

            // Each team hosts one randomly chosen opponent in every preseason week.
            for (int i = 0; i < l.GetPreseasonGames(); i++)
            {
                // Every team takes a turn as host, so a team can also be picked as the visitor by
                // other hosts in the same week unless IsCompatibleTeam rules that out.
                foreach (Team t in sorted)
                {
                    // A new filter is built for each host so that TeamId names the team being
                    // matched. Its IsCompatibleTeam method then serves as the Where predicate over
                    // all sorted teams.
                    TeamCompatibilityFilter filter = new TeamCompatibilityFilter();
                    filter.Context = context;
                    filter.TeamId = t.TeamID;

                    List<Team> OtherTeams = sorted.Where(filter.IsCompatibleTeam).ToList();
                    // When no team passes the filter, this host gets no game this week and the
                    // loop moves on. Nothing retries it later.
                    if (OtherTeams.Count == 0)
                    {
                        continue;
                    }

                    // NextIntBetween is given 0 and Count - 1, the index range of OtherTeams; with
                    // three candidates the bounds are 0 and 2.
                    Team ot = OtherTeams[GameDataUtilities.NextIntBetween(0, OtherTeams.Count - 1)];

                    // Built with a property initializer rather than the four-argument constructor
                    // used in the fixed table. WeekNumber takes the current negative preseason
                    // week.
                    Game pseason = new Game
                    {
                        HomeTeamID = t.TeamID,
                        AwayTeamID = ot.TeamID,
                        GameType = Enums.GameType.Preseason,
                        WeekNumber = context.Week,
                    };

                    // Appended to the existing list, after any games already in it.
                    this.GetGames().Add(pseason);
                }

                // The week advances only after every team has had its turn, so all games created
                // in one outer pass share one week number.
                context.Week++;
            }
        }

        /// <summary>
        /// Given an integer, return the group of three it belongs to.
        /// </summary>
        /// <param name="i">Represents a division id.</param>
        /// <returns>A list of integers of length 3 containing the group, or null for any other input.</returns>
        private static IEnumerable<int> GetRotationGroup(int i)
        {
            // Maps 1, 2 and 3 to {1, 2, 3}, and 4, 5 and 6 to {4, 5, 6}; for example 5 gives {4,
            // 5, 6}. A new array is returned on each call.
            switch (i)
            {
                case 1:
                case 2:
                case 3:
                    return new[] { 1, 2, 3 };
                case 4:
                case 5:
                case 6:
                    return new[] { 4, 5, 6 };
            }

            // Any other value, such as 0 or 7, yields null rather than an empty sequence, so a
            // caller has to test for null before enumerating.
            return null;
        }

        /// <summary>
        /// Returns the next team index, wrapping back to 1 after the last one.
        /// </summary>
        /// <param name="thisTeam">ID of the team.</param>
        /// <param name="maxteams">Max number of teams per division.</param>
        /// <returns>If maxteams == thisteam, then 1, otherwise returns thisTeam + 1.</returns>
        private static int NextIndexWrapping(int thisTeam, int maxteams)
        {
            // Only an exact match wraps. With maxteams 4, an input of 4 gives 1 and 2 gives 3, but
            // 5 gives 6 because values above maxteams are not clamped.
            if (thisTeam == maxteams)
            {
                return 1;
            }

            return thisTeam + 1;
        }

        /// <summary>
        /// Returns the pair of integers the given integer belongs to.
        /// </summary>
        /// <param name="i">Represents an integer.</param>
        /// <returns>Returns the pair, or null for any other input.</returns>
        private IEnumerable<int> GetPairingGroup(int i)
        {
            // Groups 1 with 2 and 3 with 4; for example 3 gives {3, 4}. Unlike GetRotationGroup
            // this is an instance method, but it reads no instance state.
            switch (i)
            {
                case 1:
                case 2:
                    return new[] { 1, 2 };
                case 3:
                case 4:
                    return new[] { 3, 4 };
            }

            // Values outside 1 to 4, including 0 and negatives, return null, so callers must
            // handle a missing pair.
            return null;
        }

        /// <summary>
        /// Generate the regular season schedule for a season.
        /// </summary>
        /// <param name="seasons">The season the schedule belongs to.</param>
        /// <param name="l">The league we are generating games for.</param>
        private void BuildCustom12Team16GameSchedule(int seasons, League l)
        {
            // Resets the same state as the fixed-table builder, so this also replaces any earlier
            // games instead of adding to them.
            this.SetSeason(seasons);
            this.SetGames(new List<Game>());
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            this.SetOffensivePlayerOfWeek(new List<int>());
            this.SetDefensivePlayerOfWeek(new List<int>());
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());

            // Sorting by TeamID makes both generation passes visit teams in a fixed order. That
            // order decides which cross-conference pairings fill each team's limits first.
            List<Team> teams = l.GetTeams().OrderBy(x => x.TeamID).ToList();

            // First, every team plays each other team of its own division both home and away.
            foreach (Team t in teams)
            {
                // Both orders of each pair are visited, so two teams of the same division and
                // conference get two games, one hosted by each. A team in a group of n teams thus
                // gets 2(n - 1) such games, for example 10 in a group of six.
                foreach (Team at in teams)
                {
                    // Matching on Conference as well as Division keeps teams whose division values
                    // coincide in different conferences from being paired here.
                    if (at.TeamID != t.TeamID &&
                        at.Division == t.Division &&
                        at.Conference == t.Conference)
                    {
                        // No WeekNumber is set yet; the placement loop further down assigns weeks.
                        Game game = new Game
                        {
                            HomeTeamID = t.TeamID,
                            AwayTeamID = at.TeamID,
                            GameType = Enums.GameType.RegularSeason
                        };

                        this.GetGames().Add(game);
                    }
                }
            }

            // The tally is taken once here with 10, after division games, and again with 16 after
            // cross-conference games.
            this.TallyTeamHomeAwayGames(l, 10);

            // Cross-conference games; the home side alternates with the season.
            if (SessionState.CurrentLeague.GetCurrentSeason() % 2 == 0)
            {
                // In an even season the outer team t hosts. The parity comes from
                // SessionState.CurrentLeague.GetCurrentSeason(), not from the seasons argument.
                foreach (Team t in teams.OrderBy(x => x.TeamID))
                {
                    foreach (Team at in teams.OrderBy(x => x.TeamID))
                    {
                        // A pair is added only if the two have not met in either order yet, the
                        // host has not reached 8 by HasMinimumTeamGames, and the visitor has not
                        // reached 8 by HasMinimumOpponentGames. This is a single greedy scan with
                        // no backtracking, so nothing here forces every team to reach the same
                        // total.
                        if (at.TeamID != t.TeamID &&
                            at.Conference != t.Conference &&
                            !HasMatchup(at.TeamID, t.TeamID)
                            && !this.HasMinimumTeamGames(t.TeamID, 8) && !this.HasMinimumOpponentGames(at.TeamID, 8))
                        {
                            Game game = new Game
                            {
                                HomeTeamID = t.TeamID,
                                AwayTeamID = at.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            };

                            // Adding at once makes the pair visible to HasMatchup. When the scan
                            // later reaches the same two teams in the other order, no second game
                            // is made.
                            this.GetGames().Add(game);
                        }
                    }
                }
            }
            else
            {
                // In an odd season the same scan runs, but the inner team at hosts and t visits,
                // and the two limit checks are swapped to match the new roles.
                foreach (Team t in teams.OrderBy(x => x.TeamID))
                {
                    foreach (Team at in teams.OrderBy(x => x.TeamID))
                    {
                        if (at.TeamID != t.TeamID &&
                            at.Conference != t.Conference &&
                            !HasMatchup(at.TeamID, t.TeamID)
                            && !this.HasMinimumTeamGames(at.TeamID, 8) && !this.HasMinimumOpponentGames(t.TeamID, 8))
                        {
                            Game game = new Game
                            {
                                HomeTeamID = at.TeamID,
                                AwayTeamID = t.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            };

                            this.GetGames().Add(game);
                        }
                    }
                }
            }

            this.TallyTeamHomeAwayGames(l, 16);

            // Assign games a week
            bool loops = true;
            // Counts passes of the placement loop; it is used only to trigger a full reset every
            // tenth pass.
            int breaker = 0;

            // There is no pass limit. The loop stops only after a pass in which no game satisfies
            // IsPreseasonWeekW, because loops is set back to true for every game visited.
            while (loops)
            {
                breaker++;

                // Reset the weeks every so often.
                if (breaker % 10 == 0)
                {
                    // Every tenth pass clears every game's week to 0, including games already
                    // placed. Placement then starts over instead of staying on choices that leave
                    // some games with no acceptable week.
                    foreach (Game game in this.GetGames())
                    {
                        game.WeekNumber = 0;
                    }
                }

                loops = false;
                // Games are taken in GetGameSeedV order and filtered by IsPreseasonWeekW. The
                // filter and the check below read WeekNumber as they run, so a week given to an
                // earlier game in this pass is already seen by later ones.
                foreach (Game g in this.GetGames().OrderBy(x => GetGameSeedV(x)).Where(IsPreseasonWeekW))
                {
                    // The Matchup carries the two team ids and the proposed week. Its MatchesWeek
                    // and ExcludesBothTeams methods are the predicates of the check below.
                    Matchup ag = new Matchup();
                    ag.FirstTeamId = g.HomeTeamID;
                    ag.SecondTeamId = g.AwayTeamID;

                    // Any visited game keeps the outer loop going for another pass, even if that
                    // game now gets a week.
                    loops = true;
                    // FindOpenWeek proposes a week for the two teams; the proposal is accepted
                    // only if the check below passes.
                    ag.Week = this.FindOpenWeek(ag.FirstTeamId, ag.SecondTeamId);

                    // Check the rules
                    bool good = this.GetGames().Where(ag.MatchesWeek).All(ag.ExcludesBothTeams);

                    // good is true only when every game already in the proposed week, as selected
                    // by MatchesWeek, passes ExcludesBothTeams. An empty week passes, since All
                    // over no games is true. Otherwise the game keeps its old week and is tried
                    // again on the next pass.
                    if (good)
                    {
                        g.WeekNumber = ag.Week;
                    }
                }
            }

            // Now, do a better job of distributing games into weeks.
            for (int i = 0; i < 1000; i++)
            {
                // No stop test runs while i is 0 to 5, so at least six random week swaps are made
                // before the schedule can be accepted.
                if (i > 5)
                {
                    // From i = 6 the schedule is accepted once HasLongHomeStreak(3) and
                    // HasBackToBackMatchup are both false, and the method returns with the current
                    // arrangement.
                    if (!this.HasLongHomeStreak(3) && !this.HasBackToBackMatchup())
                    {
                        return;
                    }
                }

                // After 300 iterations the limit passed to HasLongHomeStreak is loosened to 4. The
                // test with 3 above still runs first, so either test can end the search.
                if (i > 300)
                {
                    if (!this.HasLongHomeStreak(4) && !this.HasBackToBackMatchup())
                    {
                        return;
                    }
                }

                // After 600 iterations the limit becomes 5. If all 1000 iterations end without an
                // early return, the loop finishes and the last arrangement is kept.
                if (i > 600)
                {
                    if (!this.HasLongHomeStreak(5) && !this.HasBackToBackMatchup())
                    {
                        return;
                    }
                }

                // Pick two weeks at random
                int Week1 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                // The two weeks are drawn independently from 1 to the league's regular season week
                // count and may be equal, in which case the swap below changes nothing. Games with
                // a week outside that range, such as 0, are never moved.
                int Week2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());

                // Switch the weeks.
                foreach (Game game in this.GetGames())
                {
                    // Whole weeks are swapped, so each week keeps the same set of games it had
                    // after placement and only the order of weeks changes. For Week1 = 3 and Week2
                    // = 7, every week-3 game moves to week 7 and every week-7 game moves to week
                    // 3.
                    if (game.WeekNumber == Week1)
                    {
                        game.WeekNumber = Week2;
                    }
                    else if (game.WeekNumber == Week2)
                    {
                        // Reached only when the first test failed. With two separate if
                        // statements, a game just moved from Week1 to Week2 would match here and
                        // go straight back, undoing the swap.
                        game.WeekNumber = Week1;
                    }
                }
            }
        }
    }
}
