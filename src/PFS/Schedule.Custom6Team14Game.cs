/*
 * Builds a fixed 14-week regular season for six teams from a hard-coded template of pairings, then
 * swaps whole weeks at random to break up long home streaks and back-to-back rematches. Each
 * template row becomes one Game, and TallyTeamHomeAwayGames runs once before the shuffle, since
 * swapping weeks changes no pairing or home side. The shuffle loosens its streak limit as attempts
 * grow and stops after 1000 swaps.
 */
using System.Collections.Generic;

namespace PFS
{
    /// <summary>
    /// Handles the game schedule for the league.
    /// </summary>
    public sealed partial class Schedule
    {
        private void BuildCustom6Team14GameSchedule(int year, League league)
        {
            // environment variables
            this.SetSeason(year); // stash year for which to make schedule
            this.SetGames(new List<Game>()); // starting schedule should be empty
            // Reserves three empty playoff Game slots, filled later.
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(3, typeof(Game), new object[0]));
            this.SetOffensivePlayerOfWeek(new List<int>());
            this.SetDefensivePlayerOfWeek(new List<int>());
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());
            // Template 1: 14 week template
            var T = new[,]
            {
                { 1, 2, 1, 1, 1 }, { 4, 5, 1, 1, 1 }, { 6, 3, 1, 1, 1 }, // week 1
                { 1, 3, 1, 1, 2 }, { 4, 6, 1, 1, 2 }, { 5, 2, 1, 1, 2 }, // week 2
                { 2, 3, 1, 1, 3 }, { 4, 1, 1, 1, 3 }, { 5, 6, 1, 1, 3 }, // week 3
                { 2, 1, 1, 1, 4 }, { 3, 4, 1, 1, 4 }, { 6, 5, 1, 1, 4 }, // week 4
                { 2, 6, 1, 1, 5 }, { 3, 1, 1, 1, 5 }, { 5, 4, 1, 1, 5 }, // week 5
                { 1, 5, 1, 1, 6 }, { 3, 2, 1, 1, 6 }, { 6, 4, 1, 1, 6 }, // week 6
                { 1, 6, 1, 1, 7 }, { 2, 4, 1, 1, 7 }, { 3, 5, 1, 1, 7 }, // week 7
                { 4, 3, 1, 1, 8 }, { 5, 1, 1, 1, 8 }, { 6, 2, 1, 1, 8 }, // week 8
                { 1, 2, 1, 1, 9 }, { 3, 6, 1, 1, 9 }, { 4, 5, 1, 1, 9 }, // week 9
                { 1, 3, 1, 1, 10 }, { 2, 5, 1, 1, 10 }, { 4, 6, 1, 1, 10 }, // week 10
                { 1, 4, 1, 1, 11 }, { 2, 3, 1, 1, 11 }, { 5, 6, 1, 1, 11 }, // week 11
                { 2, 1, 1, 1, 12 }, { 5, 3, 1, 1, 12 }, { 6, 4, 1, 1, 12 }, // week 12
                { 3, 1, 1, 1, 13 }, { 4, 2, 1, 1, 13 }, { 6, 5, 1, 1, 13 }, // week 13
                { 3, 2, 1, 1, 14 }, { 5, 4, 1, 1, 14 }, { 6, 1, 1, 1, 14 }  // week 14
            };
            for (var r = 0; r < T.GetLength(0); r++)
            {
                // Columns 0 and 1 are team ids and column 4 is the week, so row {4, 5, 1, 1, 1}
                // makes team 4 versus team 5 in week 1. Columns 2 and 3 are not read, and the 42
                // rows give three games per week.
                this.GetGames().Add(new Game(this.FindTeamById(T[r, 0]), this.FindTeamById(T[r, 1]), Enums.GameType.RegularSeason, T[r, 4]));
            }
            this.TallyTeamHomeAwayGames(league, 14);
            // modify schedule until ideal scenario
            for (var i = 0; i < 1000; i++)
            {
                // At least six swaps happen before any exit. The streak limit passed rises from 3
                // to 4 after 300 attempts and to 5 after 600, while a back-to-back matchup always
                // blocks the exit.
                if ((i > 5) && (!this.HasLongHomeStreak(3)) && (!this.HasBackToBackMatchup())) return;
                if ((i > 300) && (!this.HasLongHomeStreak(4)) && (!this.HasBackToBackMatchup())) return;
                if ((i > 600) && (!this.HasLongHomeStreak(5)) && (!this.HasBackToBackMatchup())) return;
                // swap two random weeks
                var w1 = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks()); // first week
                var w2 = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks()); // second week
                foreach (var game in this.GetGames())
                {
                    // Each game is checked once, so a game moved into w2 is not moved back. When
                    // w1 equals w2 the pass changes nothing.
                    if (game.WeekNumber == w1)
                    {
                        game.WeekNumber = w2;
                    }
                    else if (game.WeekNumber == w2)
                    {
                        game.WeekNumber = w1;
                    }
                }
            }
        }
    }
}
