/*
 * Builds a fixed regular season for an 18-slot league. The league has two conferences, and each
 * conference has one division addressed by positions 1 to 4 and one addressed by positions 1 to 5.
 * The method resets the schedule's season, game, playoff, weekly-award and Pro Bowl data, then
 * reads four divisions from the session's current league. It then appends 144 hard-coded games,
 * nine for each week value from 1 to 16. Every game names its two teams by division and position
 * through FindTeamInDivision, so the schedule follows positions rather than team identities.
 * TallyTeamHomeAwayGames runs last, after the whole list exists, and receives the league argument
 * and the week count.
 */
using System.Collections.Generic;

namespace PFS
{
    public sealed partial class Schedule
    {
        /// <summary>
        /// The season number is stored as given. The league parameter is used only by the final
        /// tally call, while every team below is looked up through SessionState.CurrentLeague.
        /// </summary>
        private void BuildCustom18Team16GameSchedule(int season, League league)
        {
            this.SetSeason(season);
            // A fresh list replaces whatever games the schedule held, so running the builder again
            // starts from zero games instead of adding a second season on top. Every Add below
            // goes through GetGames() and needs this list to be set first.
            this.SetGames(new System.Collections.Generic.List<Game>());
            // Seven playoff Game objects are created up front through
            // GameDataUtilities.CreateInstances with an empty argument array. The explicit cast to
            // Game[] throws at runtime if the helper returns an array of another type. Nothing in
            // this method fills these slots.
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            // Both weekly award lists start empty on every rebuild. They hold ints, and this
            // method adds nothing to them.
            this.SetOffensivePlayerOfWeek(new System.Collections.Generic.List<int>());
            this.SetDefensivePlayerOfWeek(new System.Collections.Generic.List<int>());
            // Both Pro Bowl lists are cleared the same way, so entries from an earlier build don't
            // remain after a rebuild.
            this.SetAfcProBowl(new System.Collections.Generic.List<int>());
            this.SetNfcProBowl(new System.Collections.Generic.List<int>());
            // Index 0 and index 1 are used for both conferences and divisions. The current league
            // therefore needs at least two conferences with at least two divisions each; a shorter
            // collection makes the lookup fail before any game is added. In each variable name the
            // conference comes first and the division second.
            Division conf1Div1 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            Division conf1Div2 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
            Division conf2Div1 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            Division conf2Div2 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];
            // This is the week 1 block. The last constructor argument is the week value, and it
            // stays the same for nine consecutive Adds. In this block each of the 18 division
            // positions appears exactly once, and all nine games cross conferences. Blocks are
            // appended in ascending week order, so the list stays grouped by week.
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 5), FindTeamInDivision(conf1Div1, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 4), FindTeamInDivision(conf1Div1, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 3), FindTeamInDivision(conf2Div2, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 2), FindTeamInDivision(conf1Div1, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 1), FindTeamInDivision(conf2Div2, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 4), FindTeamInDivision(conf1Div2, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 3), FindTeamInDivision(conf2Div1, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 2), FindTeamInDivision(conf1Div2, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 5), FindTeamInDivision(conf2Div1, 1), Enums.GameType.RegularSeason, 1));
            // Week 2 flips the argument order for the two teams traced here. conf2Div2 team 5 was
            // first in week 1 and is second now, while conf1Div1 team 1 moves from second to
            // first. Each position again appears once in this block.
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 2), FindTeamInDivision(conf2Div2, 5), Enums.GameType.RegularSeason, 2));
            // This is the first same-division pairing. Traced through all 16 weeks, conf1Div1 team
            // 1 meets conf1Div1 teams 3, 2 and 4 once each, all five conf1Div2 teams, and all four
            // conf2Div1 teams. It also meets conf2Div2 teams 5, 2, 4 and 1 but never team 3,
            // giving 3 + 5 + 4 + 4 = 16 games.
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 1), FindTeamInDivision(conf1Div1, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 4), FindTeamInDivision(conf2Div2, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 3), FindTeamInDivision(conf1Div2, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 2), FindTeamInDivision(conf2Div2, 2), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 1), FindTeamInDivision(conf1Div2, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 4), FindTeamInDivision(conf2Div1, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 3), FindTeamInDivision(conf1Div2, 5), Enums.GameType.RegularSeason, 2));
            // conf2Div1 teams 1 and 2 also meet within their division in week 2. This week
            // therefore holds two same-division games and seven cross-conference ones.
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 1), FindTeamInDivision(conf2Div1, 2), Enums.GameType.RegularSeason, 2));
            // From here on, conf2Div2 team 5 stays first in every odd week and second in every
            // even week, while conf1Div1 team 1 does the opposite. Both teams therefore split
            // their 16 games 8 and 8 between the two argument positions.
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 5), FindTeamInDivision(conf1Div1, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 2), FindTeamInDivision(conf1Div1, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 1), FindTeamInDivision(conf1Div1, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 4), FindTeamInDivision(conf1Div2, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 3), FindTeamInDivision(conf2Div2, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 2), FindTeamInDivision(conf1Div2, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 5), FindTeamInDivision(conf2Div2, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 4), FindTeamInDivision(conf2Div1, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 2), FindTeamInDivision(conf2Div1, 3), Enums.GameType.RegularSeason, 3));
            // conf2Div2 team 5 appears in the first Add of every week block. In weeks 1 to 4 it
            // meets conf1Div1 teams 1, 2, 3 and 4, in that order.
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 4), FindTeamInDivision(conf2Div2, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 3), FindTeamInDivision(conf1Div2, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 2), FindTeamInDivision(conf1Div1, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 1), FindTeamInDivision(conf1Div2, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 4), FindTeamInDivision(conf2Div2, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 3), FindTeamInDivision(conf1Div2, 5), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 1), FindTeamInDivision(conf2Div2, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 1), FindTeamInDivision(conf2Div1, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 3), FindTeamInDivision(conf2Div1, 4), Enums.GameType.RegularSeason, 4));
            // Weeks 5 to 9 take conf2Div2 team 5 through conf1Div2 teams 1 to 5, one per week.
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 5), FindTeamInDivision(conf1Div2, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 4), FindTeamInDivision(conf1Div2, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 3), FindTeamInDivision(conf1Div1, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 2), FindTeamInDivision(conf1Div2, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 5), FindTeamInDivision(conf1Div1, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 4), FindTeamInDivision(conf2Div1, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 2), FindTeamInDivision(conf2Div2, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 2), FindTeamInDivision(conf2Div1, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 4), FindTeamInDivision(conf2Div2, 1), Enums.GameType.RegularSeason, 5));
            // Week 6 holds two same-division games, conf1Div2 1 v 3 and conf2Div2 1 v 2, alongside
            // cross-division and cross-conference games. Each of the 18 positions still appears
            // once in the block, so swapping one opponent means adjusting another game in the same
            // week.
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 2), FindTeamInDivision(conf2Div2, 5), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 1), FindTeamInDivision(conf1Div2, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 4), FindTeamInDivision(conf1Div1, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 3), FindTeamInDivision(conf1Div2, 5), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 1), FindTeamInDivision(conf1Div1, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 1), FindTeamInDivision(conf2Div1, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 3), FindTeamInDivision(conf2Div2, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 3), FindTeamInDivision(conf2Div1, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 1), FindTeamInDivision(conf2Div2, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 5), FindTeamInDivision(conf1Div2, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 2), FindTeamInDivision(conf1Div2, 4), Enums.GameType.RegularSeason, 7));
            // Traced through all 16 weeks, conf1Div2 team 5 meets conf2Div1 teams 1, 3, 2 and 4,
            // all five conf2Div2 teams, and conf1Div1 teams 1, 3, 2 and 4. In its own division it
            // meets only teams 1, 3 and 2, never team 4. That gives 4 + 5 + 4 + 3 = 16 games,
            // eight in each argument position.
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 5), FindTeamInDivision(conf1Div2, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 4), FindTeamInDivision(conf2Div1, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 2), FindTeamInDivision(conf1Div1, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 2), FindTeamInDivision(conf2Div1, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 4), FindTeamInDivision(conf1Div1, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 4), FindTeamInDivision(conf2Div2, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 2), FindTeamInDivision(conf2Div2, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 4), FindTeamInDivision(conf2Div2, 5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 3), FindTeamInDivision(conf1Div2, 5), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 1), FindTeamInDivision(conf1Div2, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 1), FindTeamInDivision(conf2Div1, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 3), FindTeamInDivision(conf1Div1, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 3), FindTeamInDivision(conf2Div1, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 1), FindTeamInDivision(conf1Div1, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 1), FindTeamInDivision(conf2Div2, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 3), FindTeamInDivision(conf2Div2, 4), Enums.GameType.RegularSeason, 8));
            // The two position-5 teams of the five-slot divisions meet only here, in week 9. This
            // game also closes conf2Div2 team 5's run through conf1Div2.
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 5), FindTeamInDivision(conf1Div2, 5), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 4), FindTeamInDivision(conf2Div1, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 2), FindTeamInDivision(conf1Div2, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 2), FindTeamInDivision(conf2Div1, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 4), FindTeamInDivision(conf1Div2, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 4), FindTeamInDivision(conf2Div2, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 2), FindTeamInDivision(conf1Div1, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 2), FindTeamInDivision(conf2Div2, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 4), FindTeamInDivision(conf1Div1, 1), Enums.GameType.RegularSeason, 9));
            // Weeks 10 to 13 pair conf2Div2 team 5 with conf2Div1 teams 1, 2, 3 and 4. These are
            // its only games against the other division of its own conference.
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 1), FindTeamInDivision(conf2Div2, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 5), FindTeamInDivision(conf2Div1, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 3), FindTeamInDivision(conf1Div2, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 3), FindTeamInDivision(conf2Div1, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 1), FindTeamInDivision(conf1Div2, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 1), FindTeamInDivision(conf2Div2, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 3), FindTeamInDivision(conf1Div1, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 3), FindTeamInDivision(conf2Div2, 4), Enums.GameType.RegularSeason, 10));
            // conf1Div1 teams 1 and 2 meet here. This is the second of conf1Div1 team 1's three
            // division games, after team 3 in week 2.
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 1), FindTeamInDivision(conf1Div1, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 5), FindTeamInDivision(conf2Div1, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 1), FindTeamInDivision(conf2Div1, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 4), FindTeamInDivision(conf1Div2, 5), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 4), FindTeamInDivision(conf2Div2, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 2), FindTeamInDivision(conf1Div2, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 2), FindTeamInDivision(conf2Div2, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 4), FindTeamInDivision(conf1Div2, 1), Enums.GameType.RegularSeason, 11));
            // Week 11 finishes conf1Div1 team 1's division games with team 4. Its remaining weeks,
            // 12 to 16, go to conf1Div2 teams 2 and 4, conf2Div1 teams 1 and 3, and conf2Div2 team
            // 1.
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 4), FindTeamInDivision(conf1Div1, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 2), FindTeamInDivision(conf1Div1, 3), Enums.GameType.RegularSeason, 11));
            // Week 12 splits into two same-division games, four games between the two divisions of
            // one conference, and three games across conferences.
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 3), FindTeamInDivision(conf2Div2, 5), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 2), FindTeamInDivision(conf2Div1, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 1), FindTeamInDivision(conf2Div1, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 5), FindTeamInDivision(conf2Div2, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 3), FindTeamInDivision(conf1Div2, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 3), FindTeamInDivision(conf2Div2, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 1), FindTeamInDivision(conf1Div2, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 1), FindTeamInDivision(conf1Div1, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 3), FindTeamInDivision(conf1Div1, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 5), FindTeamInDivision(conf2Div1, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 3), FindTeamInDivision(conf2Div2, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 2), FindTeamInDivision(conf2Div1, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 1), FindTeamInDivision(conf2Div2, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 4), FindTeamInDivision(conf1Div2, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 4), FindTeamInDivision(conf1Div1, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 2), FindTeamInDivision(conf1Div2, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 2), FindTeamInDivision(conf1Div1, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 4), FindTeamInDivision(conf1Div2, 1), Enums.GameType.RegularSeason, 13));
            // conf2Div2 team 5 plays its own division only in weeks 14 to 16, against teams 1, 2
            // and 3, and never meets team 4. Its 16 games therefore split 4 + 5 + 4 + 3 across
            // conf1Div1, conf1Div2, conf2Div1 and its own division.
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 1), FindTeamInDivision(conf2Div2, 5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 4), FindTeamInDivision(conf2Div2, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 3), FindTeamInDivision(conf2Div1, 3), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 2), FindTeamInDivision(conf2Div2, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 1), FindTeamInDivision(conf2Div1, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 5), FindTeamInDivision(conf1Div1, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 3), FindTeamInDivision(conf1Div2, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 3), FindTeamInDivision(conf1Div1, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 1), FindTeamInDivision(conf1Div2, 2), Enums.GameType.RegularSeason, 14));
            // Week 15 keeps conf2Div2 team 5 first, as in every odd week, this time against team 2
            // of its own division.
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 5), FindTeamInDivision(conf2Div2, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 1), FindTeamInDivision(conf2Div2, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 4), FindTeamInDivision(conf2Div1, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 3), FindTeamInDivision(conf1Div1, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 2), FindTeamInDivision(conf2Div1, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 1), FindTeamInDivision(conf1Div1, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 4), FindTeamInDivision(conf1Div2, 5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 4), FindTeamInDivision(conf1Div2, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 2), FindTeamInDivision(conf1Div2, 3), Enums.GameType.RegularSeason, 15));
            // The final block uses week value 16, the same number passed to the tally below.
            // conf1Div1 team 1 ends its season here against conf2Div2 team 1, in the first
            // argument position as in every even week.
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 3), FindTeamInDivision(conf2Div2, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div2, 2), FindTeamInDivision(conf2Div2, 4), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 1), FindTeamInDivision(conf2Div2, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 4), FindTeamInDivision(conf1Div1, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div1, 3), FindTeamInDivision(conf2Div1, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(conf2Div1, 2), FindTeamInDivision(conf1Div1, 4), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 1), FindTeamInDivision(conf2Div1, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 5), FindTeamInDivision(conf1Div2, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(conf1Div2, 3), FindTeamInDivision(conf1Div2, 4), Enums.GameType.RegularSeason, 16));
            // This call runs only after all 144 games are in the list. The 16 passed here equals
            // the highest week value used above, so adding or removing a week block means changing
            // this argument as well.
            this.TallyTeamHomeAwayGames(league, 16);
        }
    }
}
