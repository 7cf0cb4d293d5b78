/*
 * Fills a Schedule with a fixed fifteen-week regular season for a league of two conferences, and
 * supplies lookups and checks that work over the same games list. BuildAflNfl1968Schedule first
 * resets the season, the game list, seven playoff slots and the award and Pro Bowl lists. It then
 * adds every game by hand, naming each team only by its division and last year's standing, and
 * ends with a home and away tally over the league's teams. The remaining helpers find teams, find
 * the first week in which two teams are both free, test whether two teams already meet, count a
 * team's home or away games among filtered games, or check whether either team plays in a given
 * week. Two more map a division to its paired division, in the same conference on a three-season
 * cycle and in the other conference on a four-season cycle, so their answers depend on the season
 * stored by SetSeason and on the games added so far.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PFS
{
    /// <summary>Provides the class definition for the game schedule used by a league.</summary>
    public sealed partial class Schedule
    {
        #region Methods

        /// <summary>Creates a fixed schedule for the regular season.</summary>
        private void BuildAflNfl1968Schedule(int year, League league)
        {
            // The season is stored first because the division rotation helpers below read it back
            // through GetSeason.
            this.SetSeason(year);
            // A new empty list replaces any earlier games, so running the builder a second time
            // does not double the schedule; every Add below goes into this list through GetGames.
            this.SetGames(new List<Game>());
            // Seven playoff slots are reserved as Game objects created from an empty argument
            // list; nothing in the regular-season build below touches them.
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            // The weekly award lists and both Pro Bowl lists start empty for the new season.
            this.SetOffensivePlayerOfWeek(new List<int>());
            this.SetDefensivePlayerOfWeek(new List<int>());
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());

            // Divisions are taken by position from SessionState.CurrentLeague, not from the league
            // argument: conference 0 must have at least four divisions and conference 1 at least
            // two, or this indexing throws. Every game below is then expressed as a division plus
            // a LastYearStandings value.
            Division afcEast = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            Division afcNorth = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
            Division afcSouth = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2];
            Division afcWest = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[3];

            // Only the first two divisions of the second conference are used, so teams in any
            // further NFC division get no games here. These two NFC divisions are asked for
            // standings 1 to 5, while the four AFC divisions are asked for 1 to 4.
            Division nfcEast = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            Division nfcNorth = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];

            #region Week 1 Games

            // Week 1 holds only three NFC games. NFC East 3, 5 and 1 and NFC North 2, 3 and 5
            // play, while NFC East 2 and 4, NFC North 1 and 4 and all sixteen AFC teams are idle,
            // so AFC play begins in week 2.
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 3), FindTeamInDivision(nfcEast, 5), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 1), FindTeamInDivision(nfcNorth, 2), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 3), FindTeamInDivision(nfcNorth, 5), Enums.GameType.RegularSeason, 1));

            #endregion

            #region Week 2 Games

            // In week 2 the eight AFC games cover all sixteen AFC teams once; four are division
            // games (East 2–3, West 1–4, North 2–4, South 1–4) and four cross divisions.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 2), FindTeamInDivision(afcEast, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 4), FindTeamInDivision(afcSouth, 2), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 1), FindTeamInDivision(afcWest, 4), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 3), FindTeamInDivision(afcSouth, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 1), FindTeamInDivision(afcEast, 1), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 2), FindTeamInDivision(afcNorth, 4), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 3), FindTeamInDivision(afcWest, 2), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 1), FindTeamInDivision(afcSouth, 4), Enums.GameType.RegularSeason, 2));
            // Only four NFC games are listed in week 2, leaving NFC East 5 and NFC North 3 idle.
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 4), FindTeamInDivision(nfcEast, 1), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 2), FindTeamInDivision(nfcEast, 2), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 3), FindTeamInDivision(nfcNorth, 1), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 5), FindTeamInDivision(nfcNorth, 4), Enums.GameType.RegularSeason, 2));

            #endregion

            #region Week 3 Games

            // Games never cross conferences: every line pairs two AFC divisions or two NFC
            // divisions. Nothing here checks for clashes, so moving a line to another week can put
            // a team in two games that week, and swapping the two teams in a line changes which
            // side of the Game each one takes.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 1), FindTeamInDivision(afcNorth, 4), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 2), FindTeamInDivision(afcSouth, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 4), FindTeamInDivision(afcEast, 3), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 1), FindTeamInDivision(afcWest, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 4), FindTeamInDivision(afcNorth, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 3), FindTeamInDivision(afcNorth, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 2), FindTeamInDivision(afcWest, 3), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 3), FindTeamInDivision(afcSouth, 4), Enums.GameType.RegularSeason, 3));
            // From week 3 on, most NFC weeks list five games that use all ten NFC teams once;
            // here, for example, the East plays 4, 5, 2, 1 and 3 and the North plays 1, 3, 2, 4
            // and 5.
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 4), FindTeamInDivision(nfcNorth, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 5), FindTeamInDivision(nfcEast, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 3), FindTeamInDivision(nfcEast, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 2), FindTeamInDivision(nfcNorth, 4), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 5), FindTeamInDivision(nfcEast, 3), Enums.GameType.RegularSeason, 3));

            #endregion

            #region Week 4 Games

            // Week 4 has two AFC division games, West 3 against West 2 and South 1 against South
            // 3; the other six pair teams from different divisions.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 1), FindTeamInDivision(afcSouth, 2), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 2), FindTeamInDivision(afcNorth, 3), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 3), FindTeamInDivision(afcNorth, 4), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 4), FindTeamInDivision(afcNorth, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 1), FindTeamInDivision(afcSouth, 4), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 3), FindTeamInDivision(afcWest, 2), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 2), FindTeamInDivision(afcWest, 4), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 1), FindTeamInDivision(afcSouth, 3), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 4), FindTeamInDivision(nfcNorth, 2), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 4), FindTeamInDivision(nfcEast, 5), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 1), FindTeamInDivision(nfcNorth, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 5), FindTeamInDivision(nfcNorth, 3), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 3), FindTeamInDivision(nfcEast, 2), Enums.GameType.RegularSeason, 4));

            #endregion

            #region Week 5 Games

            // Week 5 has four AFC division games: East 3–1, West 4–1, North 1–3 and South 2–3.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 3), FindTeamInDivision(afcEast, 1), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 2), FindTeamInDivision(afcSouth, 1), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 3), FindTeamInDivision(afcNorth, 2), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 4), FindTeamInDivision(afcWest, 1), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 1), FindTeamInDivision(afcNorth, 3), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 4), FindTeamInDivision(afcEast, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 2), FindTeamInDivision(afcSouth, 3), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 4), FindTeamInDivision(afcEast, 2), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 3), FindTeamInDivision(nfcNorth, 2), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 1), FindTeamInDivision(nfcEast, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 2), FindTeamInDivision(nfcNorth, 3), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 1), FindTeamInDivision(nfcEast, 5), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 4), FindTeamInDivision(nfcNorth, 5), Enums.GameType.RegularSeason, 5));

            #endregion

            #region Week 6 Games

            // Week 6 leans on division play: six of its eight AFC games pair teams from the same
            // division, and only East 2–South 3 and South 4–East 3 cross divisions.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 1), FindTeamInDivision(afcEast, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 2), FindTeamInDivision(afcSouth, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 1), FindTeamInDivision(afcWest, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 2), FindTeamInDivision(afcWest, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 1), FindTeamInDivision(afcNorth, 2), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 3), FindTeamInDivision(afcNorth, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 1), FindTeamInDivision(afcSouth, 2), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 4), FindTeamInDivision(afcEast, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 2), FindTeamInDivision(nfcNorth, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 5), FindTeamInDivision(nfcEast, 1), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 1), FindTeamInDivision(nfcNorth, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 4), FindTeamInDivision(nfcEast, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 2), FindTeamInDivision(nfcNorth, 5), Enums.GameType.RegularSeason, 6));

            #endregion

            #region Week 7 Games

            // Week 7 has no AFC division game; each of the eight pairs two different divisions,
            // mostly North and South teams against West and East teams.
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 3), FindTeamInDivision(afcSouth, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 4), FindTeamInDivision(afcSouth, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 1), FindTeamInDivision(afcWest, 2), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 2), FindTeamInDivision(afcEast, 2), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 3), FindTeamInDivision(afcEast, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 4), FindTeamInDivision(afcWest, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 2), FindTeamInDivision(afcEast, 3), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 3), FindTeamInDivision(afcEast, 4), Enums.GameType.RegularSeason, 7));
            // The NFC side of week 7 mixes division and cross-division games: East 1–2, North 3–4,
            // North 2–1 and East 5–3 inside divisions, and North 5–East 4 across.
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 1), FindTeamInDivision(nfcEast, 2), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 5), FindTeamInDivision(nfcEast, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 3), FindTeamInDivision(nfcNorth, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 2), FindTeamInDivision(nfcNorth, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 5), FindTeamInDivision(nfcEast, 3), Enums.GameType.RegularSeason, 7));

            #endregion

            #region Week 8 Games

            // Week 8 has two AFC division games, East 2–1 and North 4–1; the rest cross divisions.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 2), FindTeamInDivision(afcEast, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 3), FindTeamInDivision(afcSouth, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 4), FindTeamInDivision(afcNorth, 3), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 2), FindTeamInDivision(afcSouth, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 2), FindTeamInDivision(afcWest, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 4), FindTeamInDivision(afcNorth, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 3), FindTeamInDivision(afcWest, 4), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 4), FindTeamInDivision(afcWest, 3), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 3), FindTeamInDivision(nfcEast, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 4), FindTeamInDivision(nfcEast, 4), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 2), FindTeamInDivision(nfcEast, 5), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 1), FindTeamInDivision(nfcNorth, 5), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 2), FindTeamInDivision(nfcNorth, 3), Enums.GameType.RegularSeason, 8));

            #endregion

            #region Week 9 Games

            // Week 9 has four AFC division games, one in each division: East 4–2, West 4–2, North
            // 3–1 and South 3–2.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 1), FindTeamInDivision(afcSouth, 4), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 3), FindTeamInDivision(afcNorth, 2), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 4), FindTeamInDivision(afcEast, 2), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 3), FindTeamInDivision(afcNorth, 4), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 4), FindTeamInDivision(afcWest, 2), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 3), FindTeamInDivision(afcNorth, 1), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 1), FindTeamInDivision(afcWest, 1), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 3), FindTeamInDivision(afcSouth, 2), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 5), FindTeamInDivision(nfcNorth, 4), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 5), FindTeamInDivision(nfcEast, 1), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 3), FindTeamInDivision(nfcEast, 4), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 2), FindTeamInDivision(nfcEast, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 1), FindTeamInDivision(nfcNorth, 2), Enums.GameType.RegularSeason, 9));

            #endregion

            #region Week 10 Games

            // Week 10 again has four AFC division games, one in each division, alongside four that
            // cross divisions.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 3), FindTeamInDivision(afcSouth, 3), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 4), FindTeamInDivision(afcEast, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 1), FindTeamInDivision(afcNorth, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 2), FindTeamInDivision(afcNorth, 4), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 3), FindTeamInDivision(afcWest, 4), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 2), FindTeamInDivision(afcNorth, 3), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 2), FindTeamInDivision(afcEast, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 4), FindTeamInDivision(afcSouth, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 4), FindTeamInDivision(nfcNorth, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 5), FindTeamInDivision(nfcNorth, 3), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 5), FindTeamInDivision(nfcNorth, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 3), FindTeamInDivision(nfcEast, 4), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 2), FindTeamInDivision(nfcEast, 1), Enums.GameType.RegularSeason, 10));

            #endregion

            #region Week 11 Games

            // Week 11 has four AFC division games: both East games, North 4–3 and South 4–2.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 1), FindTeamInDivision(afcEast, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 2), FindTeamInDivision(afcEast, 4), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 1), FindTeamInDivision(afcSouth, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 2), FindTeamInDivision(afcNorth, 2), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 1), FindTeamInDivision(afcWest, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 4), FindTeamInDivision(afcNorth, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 1), FindTeamInDivision(afcWest, 4), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 4), FindTeamInDivision(afcSouth, 2), Enums.GameType.RegularSeason, 11));
            // Every NFC game in week 11 pairs an East team with a North team, so all five East
            // teams meet all five North teams in this single week.
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 3), FindTeamInDivision(nfcNorth, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 4), FindTeamInDivision(nfcNorth, 5), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 1), FindTeamInDivision(nfcNorth, 4), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 1), FindTeamInDivision(nfcEast, 2), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 2), FindTeamInDivision(nfcEast, 5), Enums.GameType.RegularSeason, 11));

            #endregion

            #region Week 12 Games

            // Week 12 lists eight AFC games that cover all sixteen AFC teams once; only West 2–1
            // and South 3–1 are division games.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 1), FindTeamInDivision(afcNorth, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 4), FindTeamInDivision(afcSouth, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 2), FindTeamInDivision(afcWest, 1), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 4), FindTeamInDivision(afcSouth, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 1), FindTeamInDivision(afcEast, 3), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 3), FindTeamInDivision(afcWest, 3), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 4), FindTeamInDivision(afcEast, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 3), FindTeamInDivision(afcSouth, 1), Enums.GameType.RegularSeason, 12));
            // Only four NFC games are listed in week 12, leaving NFC East 1 and NFC North 2 idle.
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 5), FindTeamInDivision(nfcEast, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 3), FindTeamInDivision(nfcEast, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 5), FindTeamInDivision(nfcNorth, 1), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 4), FindTeamInDivision(nfcEast, 3), Enums.GameType.RegularSeason, 12));

            #endregion

            #region Week 13 Games

            // Week 13 has four AFC division games: East 3–2, West 3–1, North 1–4 and South 2–4.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 3), FindTeamInDivision(afcEast, 2), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 3), FindTeamInDivision(afcWest, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 4), FindTeamInDivision(afcNorth, 3), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 1), FindTeamInDivision(afcNorth, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 2), FindTeamInDivision(afcEast, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 1), FindTeamInDivision(afcEast, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 2), FindTeamInDivision(afcSouth, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 3), FindTeamInDivision(afcWest, 2), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 4), FindTeamInDivision(nfcNorth, 3), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 2), FindTeamInDivision(nfcEast, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 1), FindTeamInDivision(nfcEast, 3), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 2), FindTeamInDivision(nfcEast, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 5), FindTeamInDivision(nfcNorth, 5), Enums.GameType.RegularSeason, 13));

            #endregion

            #region Week 14 Games

            // Week 14 has four AFC division games, one per division, plus two North and two South
            // games against other divisions.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 1), FindTeamInDivision(afcEast, 2), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 2), FindTeamInDivision(afcWest, 3), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 2), FindTeamInDivision(afcNorth, 1), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 3), FindTeamInDivision(afcEast, 3), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 4), FindTeamInDivision(afcWest, 4), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 1), FindTeamInDivision(afcEast, 4), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 2), FindTeamInDivision(afcWest, 1), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 4), FindTeamInDivision(afcSouth, 3), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 3), FindTeamInDivision(nfcNorth, 2), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 1), FindTeamInDivision(nfcEast, 3), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 4), FindTeamInDivision(nfcEast, 5), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 1), FindTeamInDivision(nfcNorth, 4), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 2), FindTeamInDivision(nfcNorth, 5), Enums.GameType.RegularSeason, 14));

            #endregion

            #region Week 15 Games

            // Week 15 has four AFC division games: East 3–4, West 4–3, North 4–2 and South 2–1.
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 2), FindTeamInDivision(afcNorth, 1), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(FindTeamInDivision(afcEast, 3), FindTeamInDivision(afcEast, 4), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 1), FindTeamInDivision(afcNorth, 3), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(FindTeamInDivision(afcWest, 4), FindTeamInDivision(afcWest, 3), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(FindTeamInDivision(afcNorth, 4), FindTeamInDivision(afcNorth, 2), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 2), FindTeamInDivision(afcSouth, 1), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 3), FindTeamInDivision(afcEast, 1), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(FindTeamInDivision(afcSouth, 4), FindTeamInDivision(afcWest, 2), Enums.GameType.RegularSeason, 15));
            // Only four NFC games are listed in week 15, leaving NFC East 3 and NFC North 5 idle.
            // Across weeks 1, 2, 12 and 15 each NFC team sits out exactly once, so each of the ten
            // plays 14 of the 15 weeks.
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 4), FindTeamInDivision(nfcNorth, 2), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcNorth, 3), FindTeamInDivision(nfcNorth, 1), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 4), FindTeamInDivision(nfcEast, 2), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(FindTeamInDivision(nfcEast, 1), FindTeamInDivision(nfcEast, 5), Enums.GameType.RegularSeason, 15));

            #endregion

            // The 14 passed here matches the schedule above: 70 NFC games shared by ten teams, and
            // eight AFC games in each of weeks 2 to 15.
            this.TallyTeamHomeAwayGames(league, 14);
        }

        /// <summary>Gets the first team in the specified division that matches the specified last-year standing.</summary>
        private Team FindTeamInDivision(Division division, int lastYearStanding)
        {
            // First throws InvalidOperationException when no team in the division has that
            // standing, so each division must hold every standing the builder asks for. If two
            // teams share a standing, the first in Teams order is used and the other gets none of
            // that slot's games.
            return division.Teams.First(t => t.LastYearStandings == lastYearStanding);
        }

        /// <summary>Gets the team from the current league's teams that matches the specified team ID.</summary>
        private Team FindTeamById(int teamID)
        {
            // Looks the team up in SessionState.CurrentLeague, not in any league passed to the
            // builder.
            return SessionState.CurrentLeague.GetTeamById(teamID);
        }

        /// <summary>Gets the first team of the current league that matches the specified conference and conference standing.</summary>
        private static Team FindTeamByName(string conference, int conferenceStanding)
        {
            // Matches on both the conference name and last year's conference standing. Like
            // FindTeamInDivision, it throws when no team matches and takes the first in GetTeams
            // order when several do.
            return SessionState.CurrentLeague.GetTeams().First(t => t.Conference == conference && t.LastYearConferenceStandings == conferenceStanding);
        }

        /// <summary>
        /// Finds the earliest regular-season week in which neither team has a game yet, scanning
        /// weeks 1 through the current league's GetRegularSeasonWeeks and returning 0 when every
        /// week is taken. For example, if the away team plays in week 1 and the home team in week 2
        /// but neither plays in week 3, the result is 3. Home and away are treated alike, so
        /// swapping the arguments gives the same week.
        /// </summary>
        private int FindOpenWeek(int awayTeamID, int homeTeamID)
        {
            int j;

            // Weeks start at 1, so 0 can never be a real result; that is what lets the method use
            // it to mean no free week.
            for (j = 1; j <= SessionState.CurrentLeague.GetRegularSeasonWeeks(); j++)
            {
                // The lambda captures j, which works because Exists runs at once, before j
                // changes. A game blocks the week if either team is on either side of it.
                if (!this.GetGames().Exists(g => g.WeekNumber == j &&
                    (g.HomeTeamID == awayTeamID || g.AwayTeamID == awayTeamID ||
                     g.HomeTeamID == homeTeamID || g.AwayTeamID == homeTeamID)))
                {
                    // The first free week wins, so earlier weeks are filled before later ones.
                    return j;
                }
            }

            // Callers must treat 0 as no free week rather than as a week number.
            return 0;
        }

        /// <summary>Determines if the two teams already meet in the schedule.</summary>
        private bool HasMatchup(int team1, int team2)
        {
            // Scans the games field directly. A match in either home and away order counts, so
            // HasMatchup(a, b) and HasMatchup(b, a) agree, and an empty list gives false.
            for (int i = 0; i < games.Count; i++)
            {
                if (this.games[i].HomeTeamID == team1 && games[i].AwayTeamID == team2)
                    return true;

                if (this.games[i].AwayTeamID == team1 && games[i].HomeTeamID == team2)
                    return true;
            }

            return false;
        }

        /// <summary>Determines if the two teams already meet in the filtered games.</summary>
        private bool HasMatchupFromList(int teamID1, int teamID2)
        {
            // The flag starts false, so an empty filtered list, or one without the pair, reports
            // that the teams have not met.
            bool teamHasAlreadyMetDivision = false;

            // Only games returned by GetFilteredGames2 are searched, so a meeting outside that set
            // is not seen here, unlike HasMatchup, which searches every game.
            IEnumerable<Game> nonDivisionGames = this.GetFilteredGames2();

            foreach (Game game in nonDivisionGames)
            {
                // Either orientation counts, and the loop stops at the first match.
                if (game.HomeTeamID == teamID1 && game.AwayTeamID == teamID2)
                {
                    teamHasAlreadyMetDivision = true;
                    break;
                }

                if (game.AwayTeamID == teamID1 && game.HomeTeamID == teamID2)
                {
                    teamHasAlreadyMetDivision = true;
                    break;
                }
            }

            return teamHasAlreadyMetDivision;
        }

        /// <summary>Determines if the team is the home team in at least the specified number of filtered games.</summary>
        private bool HasMinimumTeamGames(int team, int minimum)
        {
            int count;

            // Counts home appearances among the games from GetFilteredGames1. A minimum of 0 or
            // less is always met, and an empty filtered list meets no positive minimum.
            count = this.GetFilteredGames1().Count(g => g.HomeTeamID == team);

            return count >= minimum;
        }

        /// <summary>Determines if the team is the away team in at least the specified number of filtered games.</summary>
        private bool HasMinimumOpponentGames(int team, int minimum)
        {
            int count;

            // Same test as HasMinimumTeamGames but counting away appearances over the same
            // filtered set, so a team's home and away checks always see the same games.
            count = this.GetFilteredGames1().Count(g => g.AwayTeamID == team);

            return count >= minimum;
        }
        
        /// <summary>Determines if either of the specified teams already plays in the specified week.</summary>
        private bool HasGameInWeek(int teamID1, int teamID2, int week)
        {
            // Games from other weeks are skipped. Within the requested week, the first game that
            // involves either team ends the search with true.
            for (int i = 0; i < games.Count; i++)
            {
                if (games[i].WeekNumber != week)
                {
                    continue;
                }

                if (games[i].HomeTeamID == teamID1 || games[i].AwayTeamID == teamID1)
                {
                    return true;
                }

                // This second check makes the test symmetric, so HasGameInWeek(a, b, w) gives the
                // same answer as HasGameInWeek(b, a, w).
                if (games[i].AwayTeamID == teamID2 || games[i].HomeTeamID == teamID2)
                {
                    return true;
                }
            }

            // No game in that week involves either team, which includes a week with no games at
            // all.
            return false;
        }

        /// <summary>
        /// For each team of the given league, counts the scheduled games in which that team is home
        /// and those in which it is away.
        /// </summary>
        private void TallyTeamHomeAwayGames(League league, int weeks)
        {
            // j counts home games and k counts away games for the team currently being walked.
            int j, k;

            foreach (Team team in league.GetTeams())
            {
                // Both counters restart for every team, so each tally covers only that team's
                // games.
                j = 0;
                k = 0;

                foreach (Game game in this.games)
                {
                    // The home test comes first and the away test sits in an else branch, so one
                    // game adds to at most one of the two counts for a given team.
                    if (game.HomeTeamID == team.TeamID)
                    {
                        j++;
                    }
                    else if (game.AwayTeamID == team.TeamID)
                    {
                        k++;
                    }
                }
            }
        }

        /// <summary>Gets the division of the same conference that the specified division is paired with, rotating by season.</summary>
        private Division RotateDivisionForConference(Conference conference, Division division)
        {
            int divisionOpponentClassIndex;

            // The season modulo 3 picks one of three same-conference pairings, so the cycle
            // repeats every three seasons, one season ahead of FindRotatedRival. A season of 7 gives
            // 2, which pairs East with South and North with West.
            divisionOpponentClassIndex = (this.GetSeason() + 1) % 3;

            // In each case the mapping is its own inverse, so both divisions of a pair get each
            // other back. Case 0 pairs East with North and South with West, case 1 pairs East with
            // West and North with South, and case 2 pairs East with South and North with West, so
            // over any three seasons each division meets each other division of its conference
            // once.
            switch (divisionOpponentClassIndex)
            {
                case 0:
                    switch (division.Name)
                    {
                        case "East": return League.FindDivision(conference, "North");
                        case "North": return League.FindDivision(conference, "East");
                        case "South": return League.FindDivision(conference, "West");
                        case "West": return League.FindDivision(conference, "South");
                    }
                    // A division name other than East, North, South or West falls out of the inner
                    // switch and reaches the null return.
                    break;

                case 1:
                    switch (division.Name)
                    {
                        case "East": return League.FindDivision(conference, "West");
                        case "North": return League.FindDivision(conference, "South");
                        case "South": return League.FindDivision(conference, "North");
                        case "West": return League.FindDivision(conference, "East");
                    }
                    break;

                case 2:
                    switch (division.Name)
                    {
                        case "East": return League.FindDivision(conference, "South");
                        case "North": return League.FindDivision(conference, "West");
                        case "South": return League.FindDivision(conference, "East");
                        case "West": return League.FindDivision(conference, "North");
                    }
                    break;
            }

            // Null also results when (season + 1) % 3 is negative, which C# gives for some
            // negative seasons; a season of -3 gives -2, which no case matches.
            return null;
        }

        /// <summary>Gets the division of the other conference that the specified division is paired with, rotating by season.</summary>
        private Division PickOpposingDivision(
          League league, Conference conference, Division division)
        {
            Conference conference1;
            int divisionOpponentClassIndex;

            // The other conference is found by name against the first one: if the names match, the
            // second conference is used, and in every other case the first. With exactly two
            // conferences this always gives the one not passed in.
            conference1 = league.GetConferences()[0].GetName() == conference.GetName() ? league.GetConferences()[1] : league.GetConferences()[0];

            // Unlike the same-conference rotation, this cycles every four seasons with no offset.
            // A season of 6 gives 2, which sends East to the other conference's South and North to
            // its West.
            divisionOpponentClassIndex = this.GetSeason() % 4;

            switch (divisionOpponentClassIndex)
            {
                // The cases are listed as 3, 1, 2, 0; their order has no effect because each
                // remainder lands in exactly one case. Each non-zero case is its own inverse,
                // mirroring the pairings used within a conference.
                case 3:
                    switch (division.Name)
                    {
                        case "East":
                            return League.FindDivision(conference1, "North");
                        case "North":
                            return League.FindDivision(conference1, "East");
                        case "South":
                            return League.FindDivision(conference1, "West");
                        case "West":
                            return League.FindDivision(conference1, "South");
                    }
                    break;
                case 1:
                    switch (division.Name)
                    {
                        case "East":
                            return League.FindDivision(conference1, "West");
                        case "North":
                            return League.FindDivision(conference1, "South");
                        case "South":
                            return League.FindDivision(conference1, "North");
                        case "West":
                            return League.FindDivision(conference1, "East");
                    }
                    break;
                case 2:
                    switch (division.Name)
                    {
                        case "East":
                            return League.FindDivision(conference1, "South");
                        case "North":
                            return League.FindDivision(conference1, "West");
                        case "South":
                            return League.FindDivision(conference1, "East");
                        case "West":
                            return League.FindDivision(conference1, "North");
                    }
                    break;
                // When the season is a multiple of 4, each division meets the division with the
                // same name in the other conference.
                case 0:
                    switch (division.Name)
                    {
                        case "East":
                            return League.FindDivision(conference1, "East");
                        case "North":
                            return League.FindDivision(conference1, "North");
                        case "South":
                            return League.FindDivision(conference1, "South");
                        case "West":
                            return League.FindDivision(conference1, "West");
                    }
                    break;
            }

            // Null results from a division name outside the four listed, or from a negative season
            // whose remainder is negative, for example -1 % 4, which is -1.
            return null;
        }
        #endregion
    }
}
