/*
 * Lays down a fixed 17-week regular season for a league read as two conferences of three divisions
 * each, with teams addressed by the numbers 1 to 5 inside each division. The single method first
 * resets the season's containers through setters. It then resolves the six divisions from
 * SessionState.CurrentLeague, turns each hard-coded pairing into a Game through
 * FindTeamInDivision, and appends it to the list returned by GetGames. Finally it hands the league
 * and a count of 16 to TallyTeamHomeAwayGames. The 240 games fill 480 team slots, which is 16 per
 * team across 30 teams, and the eight weeks with fewer than 15 games give each team exactly one
 * idle week.
 */
namespace PFS
{
    using Ionic.Zip;
    using ProtoBuf;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public sealed partial class Schedule
    {
        /// <summary>
        /// Uses the season number only for SetSeason and the league argument only for the closing
        /// tally. The teams themselves are looked up in SessionState.CurrentLeague, so the table
        /// resolves against whichever league the session holds when this runs. FindTeamInDivision
        /// is called twice per game, 480 times in all.
        /// </summary>
        private void BuildCustom30Team16GameSchedule(int season, League league)
        {
            // SetSeason receives the season argument unchanged; nothing else in this method reads
            // it.
            this.SetSeason(season);
            // Installing a new empty list before the first Add means the regular season starts
            // from zero games here. Every Add below goes through GetGames, so this setter has to
            // run before the table.
            this.SetGames(new List<Game>());
            // Asks GameDataUtilities.CreateInstances for 9 of typeof(Game) with an empty argument
            // array and casts the result to Game[] for the playoff slots. Nothing later in this
            // method touches those slots; only the regular season is built here.
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(9, typeof(Game), new object[0]));
            // The weekly player awards and the two all-star lists each get their own new empty
            // List<int>, so the season starts with no entries in any of the four.
            this.SetOffensivePlayerOfWeek(new List<int>());
            this.SetDefensivePlayerOfWeek(new List<int>());
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());
            // Conference index 0 supplies division, division2 and division3, and index 1 supplies
            // division4 to division6. The league therefore needs at least two conferences with at
            // least three divisions each, or an index past the end fails before any game is added.
            Division division = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            Division division2 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
            Division division3 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2];
            Division division4 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            Division division5 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];
            Division division6 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2];
            // Week 1. Each week lists 15 games using team numbers 1 to 5 in all six divisions, so
            // every division must return a team for each of those numbers. A week stays valid only
            // if each of the 30 teams appears exactly once, so moving a pairing means swapping it
            // with another game in the same week. The final argument is the week number, and every
            // game carries the RegularSeason type.
            GetGames().Add(new Game(FindTeamInDivision(division5, 4), FindTeamInDivision(division, 5), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division2, 3), FindTeamInDivision(division3, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division5, 1), FindTeamInDivision(division, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division4, 2), FindTeamInDivision(division4, 5), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division4, 4), FindTeamInDivision(division2, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division3, 5), FindTeamInDivision(division3, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division5, 3), FindTeamInDivision(division6, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division, 1), FindTeamInDivision(division, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division4, 1), FindTeamInDivision(division6, 5), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division5, 5), FindTeamInDivision(division5, 2), Enums.GameType.RegularSeason, 1));
            // Traced for division6 team 1, weeks 1 to 17 pair it with division6 2, division6 4,
            // division4 4, division3 2, division6 3, division4 2, nobody, division6 5, division3
            // 5, division5 1, division5 2, division6 2, division6 3, division3 1, division6 4,
            // division6 5 and division3 4. That is 16 games: its four division6 rivals twice each,
            // four division3 teams, and two each from division4 and division5.
            GetGames().Add(new Game(FindTeamInDivision(division6, 2), FindTeamInDivision(division6, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division6, 3), FindTeamInDivision(division4, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division2, 2), FindTeamInDivision(division3, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division3, 2), FindTeamInDivision(division, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(division2, 1), FindTeamInDivision(division2, 5), Enums.GameType.RegularSeason, 1));
            // Week 2 also lists 15 games. Weeks 1, 2 and 11 to 17 each list 15 games, the most 30
            // teams can fill, while weeks 3 to 10 list fewer and leave some teams idle.
            GetGames().Add(new Game(FindTeamInDivision(division4, 3), FindTeamInDivision(division4, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division3, 3), FindTeamInDivision(division3, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division5, 5), FindTeamInDivision(division5, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division4, 2), FindTeamInDivision(division5, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division2, 5), FindTeamInDivision(division2, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division4, 5), FindTeamInDivision(division4, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division3, 4), FindTeamInDivision(division6, 5), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division3, 5), FindTeamInDivision(division3, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division2, 3), FindTeamInDivision(division2, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division5, 1), FindTeamInDivision(division, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division6, 3), FindTeamInDivision(division6, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division, 3), FindTeamInDivision(division2, 1), Enums.GameType.RegularSeason, 2));
            // Traced for division team 1, weeks 1 to 17 pair it with division 3, division5 2,
            // division5 5, division3 5, division3 4, division 4, division 5, division2 3,
            // division5 4, nobody, division5 3, division 5, division 2, division2 2, division 3,
            // division 2 and division 4. That is 16 games: each division rival twice, four
            // division5 teams, and two each from division3 and division2.
            GetGames().Add(new Game(FindTeamInDivision(division5, 2), FindTeamInDivision(division, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division, 5), FindTeamInDivision(division, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(division6, 4), FindTeamInDivision(division6, 1), Enums.GameType.RegularSeason, 2));
            // Week 3 lists 13 games, so 26 teams play. Teams 1 to 4 of division5 do not appear
            // this week, and division5 team 5 plays division team 1. Putting any of those four
            // into this week means taking a pairing out elsewhere, so that no team plays twice in
            // one week or loses a game.
            GetGames().Add(new Game(FindTeamInDivision(division, 2), FindTeamInDivision(division, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division, 1), FindTeamInDivision(division5, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division6, 1), FindTeamInDivision(division4, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division2, 5), FindTeamInDivision(division2, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division2, 1), FindTeamInDivision(division4, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division3, 3), FindTeamInDivision(division6, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division2, 4), FindTeamInDivision(division2, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division6, 5), FindTeamInDivision(division3, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division3, 1), FindTeamInDivision(division3, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division6, 2), FindTeamInDivision(division3, 5), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division4, 5), FindTeamInDivision(division6, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division4, 1), FindTeamInDivision(division4, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(division, 4), FindTeamInDivision(division, 3), Enums.GameType.RegularSeason, 3));
            // Week 4 lists 13 games. Division teams 2 to 5 are idle, and division team 1 is the
            // only team from that division listed, playing division3 team 5.
            GetGames().Add(new Game(FindTeamInDivision(division5, 3), FindTeamInDivision(division5, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division4, 1), FindTeamInDivision(division2, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division3, 4), FindTeamInDivision(division2, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division3, 2), FindTeamInDivision(division6, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division2, 1), FindTeamInDivision(division2, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division4, 3), FindTeamInDivision(division6, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division3, 1), FindTeamInDivision(division3, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division6, 2), FindTeamInDivision(division5, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division4, 4), FindTeamInDivision(division4, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division3, 5), FindTeamInDivision(division, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division6, 3), FindTeamInDivision(division6, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division2, 2), FindTeamInDivision(division4, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(division5, 2), FindTeamInDivision(division5, 1), Enums.GameType.RegularSeason, 4));
            // Week 5 lists 13 games. Division4 teams 1, 2, 4 and 5 are idle, and division4 team 3
            // is that division's only entry, against division5 team 4.
            GetGames().Add(new Game(FindTeamInDivision(division2, 2), FindTeamInDivision(division, 5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division3, 3), FindTeamInDivision(division6, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division2, 3), FindTeamInDivision(division2, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division5, 1), FindTeamInDivision(division5, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division, 2), FindTeamInDivision(division5, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division, 1), FindTeamInDivision(division3, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division6, 5), FindTeamInDivision(division5, 5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division, 4), FindTeamInDivision(division2, 5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division5, 4), FindTeamInDivision(division4, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division6, 4), FindTeamInDivision(division3, 5), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division6, 1), FindTeamInDivision(division6, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division2, 4), FindTeamInDivision(division, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(division3, 2), FindTeamInDivision(division3, 1), Enums.GameType.RegularSeason, 5));
            // Week 6 lists 13 games. Division3 teams 1, 2, 3 and 5 are idle, leaving division3
            // team 4 to play division2 team 5.
            GetGames().Add(new Game(FindTeamInDivision(division5, 2), FindTeamInDivision(division5, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division, 1), FindTeamInDivision(division, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division4, 4), FindTeamInDivision(division2, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division4, 2), FindTeamInDivision(division6, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division5, 5), FindTeamInDivision(division5, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division2, 1), FindTeamInDivision(division2, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division, 3), FindTeamInDivision(division, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division6, 3), FindTeamInDivision(division5, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division, 5), FindTeamInDivision(division2, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division4, 5), FindTeamInDivision(division4, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division6, 4), FindTeamInDivision(division6, 5), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division2, 5), FindTeamInDivision(division3, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(division6, 2), FindTeamInDivision(division4, 1), Enums.GameType.RegularSeason, 6));
            // Week 7 lists only 12 games, the fewest of any week. No team from division6 appears,
            // and neither does division5 team 5, so six teams are idle and 24 play.
            GetGames().Add(new Game(FindTeamInDivision(division3, 4), FindTeamInDivision(division3, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(division4, 1), FindTeamInDivision(division4, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(division5, 3), FindTeamInDivision(division5, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(division2, 2), FindTeamInDivision(division2, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(division2, 5), FindTeamInDivision(division2, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(division4, 3), FindTeamInDivision(division4, 2), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(division5, 2), FindTeamInDivision(division, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(division2, 4), FindTeamInDivision(division3, 2), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(division, 5), FindTeamInDivision(division, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(division3, 1), FindTeamInDivision(division3, 5), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(division5, 1), FindTeamInDivision(division4, 5), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(division, 2), FindTeamInDivision(division, 4), Enums.GameType.RegularSeason, 7));
            // Week 8 lists 13 games. Division2 teams 1, 2, 4 and 5 are idle, and division2 team 3
            // plays division team 1.
            GetGames().Add(new Game(FindTeamInDivision(division6, 1), FindTeamInDivision(division6, 5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division, 3), FindTeamInDivision(division, 5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division3, 4), FindTeamInDivision(division3, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division, 4), FindTeamInDivision(division5, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division4, 3), FindTeamInDivision(division4, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division3, 3), FindTeamInDivision(division3, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division3, 5), FindTeamInDivision(division6, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division5, 3), FindTeamInDivision(division, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division6, 4), FindTeamInDivision(division6, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division5, 5), FindTeamInDivision(division4, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division2, 3), FindTeamInDivision(division, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division5, 4), FindTeamInDivision(division5, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(division4, 5), FindTeamInDivision(division4, 4), Enums.GameType.RegularSeason, 8));
            // Week 9 lists 14 games, with two teams idle: division2 team 3 and division4 team 3.
            GetGames().Add(new Game(FindTeamInDivision(division, 2), FindTeamInDivision(division5, 5), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division, 1), FindTeamInDivision(division5, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division, 3), FindTeamInDivision(division, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division4, 4), FindTeamInDivision(division6, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division3, 5), FindTeamInDivision(division6, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division2, 2), FindTeamInDivision(division2, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division3, 4), FindTeamInDivision(division3, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division4, 2), FindTeamInDivision(division2, 5), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division, 5), FindTeamInDivision(division5, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division6, 5), FindTeamInDivision(division4, 5), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division5, 1), FindTeamInDivision(division5, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division6, 3), FindTeamInDivision(division6, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division3, 2), FindTeamInDivision(division3, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(division4, 1), FindTeamInDivision(division2, 1), Enums.GameType.RegularSeason, 9));
            // Week 10 lists 14 games, and division team 1 and division3 team 4 are idle. Over
            // weeks 3 to 10 the idle counts are 4, 4, 4, 4, 6, 4, 2 and 2, which sum to 30.
            // Checked team by team, each of the 30 teams sits out exactly one of those weeks.
            GetGames().Add(new Game(FindTeamInDivision(division4, 3), FindTeamInDivision(division5, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division4, 4), FindTeamInDivision(division4, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division2, 4), FindTeamInDivision(division4, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division3, 2), FindTeamInDivision(division6, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division3, 3), FindTeamInDivision(division3, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division5, 4), FindTeamInDivision(division6, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division4, 5), FindTeamInDivision(division2, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division2, 5), FindTeamInDivision(division, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division3, 1), FindTeamInDivision(division, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division5, 3), FindTeamInDivision(division5, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division, 5), FindTeamInDivision(division, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division6, 2), FindTeamInDivision(division6, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(division2, 1), FindTeamInDivision(division2, 3), Enums.GameType.RegularSeason, 10));
            // This is the only game between division6 team 1 and division5 team 1, as the trace of
            // division6 team 1 shows.
            GetGames().Add(new Game(FindTeamInDivision(division6, 1), FindTeamInDivision(division5, 1), Enums.GameType.RegularSeason, 10));
            // Weeks 11 to 17 list 15 games each again. Every team has already had its idle week,
            // so a game added or removed from here on moves some team's total away from 16.
            GetGames().Add(new Game(FindTeamInDivision(division, 4), FindTeamInDivision(division, 5), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division2, 4), FindTeamInDivision(division2, 5), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division4, 5), FindTeamInDivision(division5, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division, 2), FindTeamInDivision(division2, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division5, 2), FindTeamInDivision(division6, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division4, 2), FindTeamInDivision(division4, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division2, 1), FindTeamInDivision(division3, 5), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division3, 3), FindTeamInDivision(division2, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division6, 2), FindTeamInDivision(division3, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division4, 4), FindTeamInDivision(division4, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division6, 4), FindTeamInDivision(division3, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division5, 3), FindTeamInDivision(division, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division6, 5), FindTeamInDivision(division6, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division5, 1), FindTeamInDivision(division5, 5), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(division, 3), FindTeamInDivision(division3, 1), Enums.GameType.RegularSeason, 11));
            // Week 12 opens with the second meeting of division teams 1 and 5. In week 7 the same
            // two appeared with the arguments the other way round, division team 5 first.
            GetGames().Add(new Game(FindTeamInDivision(division, 1), FindTeamInDivision(division, 5), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division3, 5), FindTeamInDivision(division3, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division5, 1), FindTeamInDivision(division5, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division6, 1), FindTeamInDivision(division6, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division4, 5), FindTeamInDivision(division2, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division5, 2), FindTeamInDivision(division5, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division2, 3), FindTeamInDivision(division2, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division2, 2), FindTeamInDivision(division4, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division5, 5), FindTeamInDivision(division, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division3, 4), FindTeamInDivision(division6, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division, 4), FindTeamInDivision(division, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division3, 1), FindTeamInDivision(division3, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division2, 5), FindTeamInDivision(division4, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division6, 5), FindTeamInDivision(division6, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(division4, 2), FindTeamInDivision(division4, 4), Enums.GameType.RegularSeason, 12));
            // Week 13 lists 15 games. Division teams 1 and 2 meet here with team 2 as the first
            // argument, and again in week 16 with team 1 first.
            GetGames().Add(new Game(FindTeamInDivision(division5, 5), FindTeamInDivision(division, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division5, 3), FindTeamInDivision(division4, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division2, 1), FindTeamInDivision(division, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division2, 3), FindTeamInDivision(division4, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division4, 1), FindTeamInDivision(division4, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division4, 3), FindTeamInDivision(division2, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division3, 3), FindTeamInDivision(division3, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division, 3), FindTeamInDivision(division5, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division2, 5), FindTeamInDivision(division2, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division3, 5), FindTeamInDivision(division3, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division5, 4), FindTeamInDivision(division5, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division6, 3), FindTeamInDivision(division6, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division3, 1), FindTeamInDivision(division6, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division, 2), FindTeamInDivision(division, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(division6, 2), FindTeamInDivision(division6, 4), Enums.GameType.RegularSeason, 13));
            // Week 14 lists 15 games. It includes division team 1 against division2 team 2, one of
            // that team's two games against division2; the other is with division2 team 3 in week
            // 8.
            GetGames().Add(new Game(FindTeamInDivision(division2, 3), FindTeamInDivision(division2, 5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division, 4), FindTeamInDivision(division5, 3), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division5, 2), FindTeamInDivision(division5, 5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division, 3), FindTeamInDivision(division5, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division4, 1), FindTeamInDivision(division4, 5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division3, 2), FindTeamInDivision(division3, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division4, 4), FindTeamInDivision(division4, 3), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division, 2), FindTeamInDivision(division3, 5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division6, 1), FindTeamInDivision(division3, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division6, 3), FindTeamInDivision(division3, 3), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division6, 4), FindTeamInDivision(division4, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division, 5), FindTeamInDivision(division5, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division, 1), FindTeamInDivision(division2, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division6, 5), FindTeamInDivision(division6, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(division2, 4), FindTeamInDivision(division2, 1), Enums.GameType.RegularSeason, 14));
            // Week 15 lists 15 games and holds the rematch of division teams 3 and 1, now with
            // team 3 as the first argument, the reverse of their week 1 game.
            GetGames().Add(new Game(FindTeamInDivision(division5, 4), FindTeamInDivision(division5, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division2, 5), FindTeamInDivision(division4, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division5, 1), FindTeamInDivision(division6, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division2, 2), FindTeamInDivision(division2, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division5, 2), FindTeamInDivision(division4, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division, 3), FindTeamInDivision(division, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division6, 1), FindTeamInDivision(division6, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division3, 4), FindTeamInDivision(division3, 5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division5, 5), FindTeamInDivision(division6, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division6, 5), FindTeamInDivision(division3, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division4, 3), FindTeamInDivision(division4, 5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division3, 1), FindTeamInDivision(division2, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division, 5), FindTeamInDivision(division, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division4, 2), FindTeamInDivision(division2, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(division, 4), FindTeamInDivision(division3, 2), Enums.GameType.RegularSeason, 15));
            // Week 16 lists 15 games. For division team 1 and for division6 team 1, each
            // divisional pair shows up once with that team first and once with it second. Each of
            // those two teams is the first argument in 8 of its 16 games and the second in the
            // other 8, so swapping the arguments of one game shifts that split.
            GetGames().Add(new Game(FindTeamInDivision(division, 1), FindTeamInDivision(division, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division4, 1), FindTeamInDivision(division5, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division5, 4), FindTeamInDivision(division, 4), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division2, 4), FindTeamInDivision(division2, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division5, 5), FindTeamInDivision(division5, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division4, 4), FindTeamInDivision(division5, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division4, 5), FindTeamInDivision(division4, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division3, 3), FindTeamInDivision(division, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division4, 3), FindTeamInDivision(division2, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division3, 4), FindTeamInDivision(division, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division3, 2), FindTeamInDivision(division2, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division6, 5), FindTeamInDivision(division6, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division6, 4), FindTeamInDivision(division6, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division3, 5), FindTeamInDivision(division2, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(division3, 1), FindTeamInDivision(division6, 2), Enums.GameType.RegularSeason, 16));
            // Week 17 is the last week and lists 15 games. It includes division team 4 against
            // division team 1, the mirror of the week 6 game in which team 1 was listed first.
            GetGames().Add(new Game(FindTeamInDivision(division2, 1), FindTeamInDivision(division4, 4), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division3, 2), FindTeamInDivision(division3, 5), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division5, 4), FindTeamInDivision(division5, 5), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division2, 2), FindTeamInDivision(division2, 5), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division2, 4), FindTeamInDivision(division4, 5), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division6, 1), FindTeamInDivision(division3, 4), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division, 4), FindTeamInDivision(division, 1), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division, 2), FindTeamInDivision(division, 3), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division5, 3), FindTeamInDivision(division5, 1), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division, 5), FindTeamInDivision(division3, 3), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division6, 4), FindTeamInDivision(division5, 2), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division2, 3), FindTeamInDivision(division4, 3), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division6, 2), FindTeamInDivision(division6, 5), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division6, 3), FindTeamInDivision(division3, 1), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(division4, 2), FindTeamInDivision(division4, 1), Enums.GameType.RegularSeason, 17));
            // Runs only after the full table is in place. Nine weeks of 15 games, five weeks of
            // 13, week 7 with 12 and weeks 9 and 10 with 14 each make 135 + 65 + 12 + 28 = 240
            // games, and 240 games times two teams over 30 teams is the 16 passed here. This call
            // receives the league argument, while the teams in the table were looked up through
            // SessionState.CurrentLeague.
            this.TallyTeamHomeAwayGames(league, 16);
        }
    }
}
