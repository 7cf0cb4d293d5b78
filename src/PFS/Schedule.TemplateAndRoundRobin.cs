/*
 * Builds a Schedule's regular season in one of two ways. BuildSeasonFromTemplate writes a fixed
 * table of games over positions 1 to 4 of the first division in each of two conferences.
 * BuildRoundRobinSchedule builds its pairings from league data, then assigns weeks and reorders
 * them. Both first reset the season, the game list, a seven-entry playoff array and the four award
 * lists through the class setters, then fill the list returned by GetGames and call
 * TallyTeamHomeAwayGames. The round-robin path runs four stages that must stay in this order:
 * division games, capped cross-conference games, a week-assignment loop, and random week swaps.
 */
using System.Collections.Generic;
using System.Linq;
using static PFS.Enums;
#pragma warning disable

namespace PFS
{
    public sealed partial class Schedule
    {
        /// <summary>
        /// Fills the season from a hard-coded table of 72 games, four per week for weeks 1 to 18.
        /// Each game names its teams by position 1 to 4 within division 0 of conference 0 or of
        /// conference 1. Week 1 uses each of the eight positions exactly once, so editing a row in
        /// any week can leave a team with two games that week or with none.
        /// </summary>
        private void BuildSeasonFromTemplate(int gameYear, League l)
        {
            SetSeason(gameYear);
            SetGames(new List<Game>());
            // CreateInstances is called with seven and an empty argument array, so the playoff
            // array starts with seven Game entries before any regular-season game is added.
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            // The weekly award lists and the Pro Bowl lists start empty.
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());
            // Both divisions are looked up through SessionState.CurrentLeague, while l is only
            // passed to the tally at the end.
            var AFC = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            var NFC = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            // Rows are grouped by the last argument, the week number. The first two arguments are
            // the two team lookups, in the order the Game constructor takes them.
            GetGames().Add(new Game(FindTeamInDivision(NFC, 4), FindTeamInDivision(NFC, 1), GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 2), FindTeamInDivision(AFC, 4), GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 3), FindTeamInDivision(NFC, 3), GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 2), FindTeamInDivision(AFC, 1), GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 4), FindTeamInDivision(AFC, 3), GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 2), FindTeamInDivision(NFC, 2), GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 3), FindTeamInDivision(NFC, 1), GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 4), FindTeamInDivision(AFC, 1), GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 1), FindTeamInDivision(NFC, 4), GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 2), FindTeamInDivision(NFC, 1), GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 2), FindTeamInDivision(NFC, 3), GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 3), FindTeamInDivision(AFC, 4), GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 1), FindTeamInDivision(AFC, 3), GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 1), FindTeamInDivision(AFC, 4), GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 4), FindTeamInDivision(NFC, 2), GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 3), FindTeamInDivision(AFC, 2), GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 3), FindTeamInDivision(AFC, 1), GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 1), FindTeamInDivision(NFC, 2), GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 4), FindTeamInDivision(NFC, 4), GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 2), FindTeamInDivision(AFC, 3), GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 4), FindTeamInDivision(AFC, 2), GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 3), FindTeamInDivision(NFC, 2), GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 4), FindTeamInDivision(NFC, 3), GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 1), FindTeamInDivision(NFC, 1), GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 3), FindTeamInDivision(NFC, 1), GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 3), FindTeamInDivision(NFC, 4), GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 2), FindTeamInDivision(AFC, 4), GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 2), FindTeamInDivision(AFC, 1), GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 4), FindTeamInDivision(AFC, 3), GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 1), FindTeamInDivision(AFC, 2), GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 1), FindTeamInDivision(NFC, 3), GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 2), FindTeamInDivision(NFC, 4), GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 2), FindTeamInDivision(AFC, 3), GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 1), FindTeamInDivision(NFC, 4), GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 3), FindTeamInDivision(NFC, 2), GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 1), FindTeamInDivision(AFC, 4), GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 2), FindTeamInDivision(AFC, 2), GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 4), FindTeamInDivision(NFC, 3), GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 4), FindTeamInDivision(NFC, 1), GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 3), FindTeamInDivision(AFC, 1), GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 2), FindTeamInDivision(NFC, 1), GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 4), FindTeamInDivision(AFC, 1), GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 3), FindTeamInDivision(NFC, 3), GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 4), FindTeamInDivision(AFC, 2), GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 2), FindTeamInDivision(NFC, 4), GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 1), FindTeamInDivision(NFC, 2), GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 3), FindTeamInDivision(AFC, 4), GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 1), FindTeamInDivision(AFC, 3), GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 3), FindTeamInDivision(AFC, 4), GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 1), FindTeamInDivision(NFC, 3), GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 1), FindTeamInDivision(AFC, 2), GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 2), FindTeamInDivision(NFC, 4), GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 3), FindTeamInDivision(NFC, 4), GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 1), FindTeamInDivision(NFC, 2), GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 3), FindTeamInDivision(AFC, 2), GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 4), FindTeamInDivision(AFC, 1), GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 3), FindTeamInDivision(NFC, 2), GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 2), FindTeamInDivision(AFC, 4), GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 1), FindTeamInDivision(AFC, 3), GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 4), FindTeamInDivision(NFC, 1), GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 4), FindTeamInDivision(NFC, 2), GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 3), FindTeamInDivision(NFC, 4), GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 1), FindTeamInDivision(AFC, 2), GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 1), FindTeamInDivision(NFC, 3), GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 4), FindTeamInDivision(NFC, 1), GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 3), FindTeamInDivision(AFC, 3), GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 4), FindTeamInDivision(AFC, 2), GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 2), FindTeamInDivision(AFC, 1), GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 2), FindTeamInDivision(AFC, 3), GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 4), FindTeamInDivision(AFC, 4), GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(AFC, 2), FindTeamInDivision(NFC, 3), GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(NFC, 1), FindTeamInDivision(AFC, 1), GameType.RegularSeason, 18));
            // The 18 matches the highest week number used in the table above.
            TallyTeamHomeAwayGames(l, 18);
        }

        /// <summary>
        /// Generates the season in stages that build on each other. First come division
        /// home-and-away games, then cross-conference games limited by the game-count helpers.
        /// Next, weeks are assigned so no team is placed twice in one week. Last, whole weeks are
        /// swapped at random until the streak and rematch checks pass or 1000 tries run out.
        /// </summary>
        private void BuildRoundRobinSchedule(int gameYear, League l)
        {
            SetSeason(gameYear);
            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());
            var teams = l.GetTeams();
            // Sorting by GetTeamIdC fixes the order in which both pairing stages try teams, so it
            // decides which pairs are reached first.
            var shuffledTeams = teams.OrderBy(GetTeamIdC).ToList();
            foreach (var HT in shuffledTeams)
            {
                foreach (var AT in shuffledTeams)
                {
                    // Each ordered pair of different teams sharing both division and conference
                    // adds one game with HT at home. Two division mates therefore meet twice, once
                    // at each site, and a division of n teams gives each member 2(n-1) games.
                    if ((AT.TeamID != HT.TeamID) &&
                        (AT.Division == HT.Division) &&
                        (AT.Conference == HT.Conference))
                    {
                        // No week number is set here; weeks are given out later in the do-while
                        // loop.
                        var game = new Game
                        {
                            HomeTeamID = HT.TeamID,
                            AwayTeamID = AT.TeamID,
                            GameType = GameType.RegularSeason
                        };
                        GetGames().Add(game);
                    }
                }
            }
            // Runs the tally after the division games and before the cross-conference stage.
            TallyTeamHomeAwayGames(l, 12);
            // The outer and inner loops use different standings orderings, so the order in which
            // candidate pairs are tried depends on both GetLastYearStandingsA and
            // GetLastYearStandingsB.
            foreach (var HT in shuffledTeams.OrderBy(GetLastYearStandingsA))
            {
                foreach (var AT in shuffledTeams.OrderBy(GetLastYearStandingsB))
                {
                    // A pair qualifies only across conferences, with different LastYearStandings
                    // values, with no existing matchup between them, and while neither the home
                    // check nor the away check reports the limit of 9. A pair that fails any test
                    // is skipped, and no later pass comes back to it.
                    if ((AT.TeamID != HT.TeamID) &&
                        (AT.Conference != HT.Conference) &&
                        (AT.LastYearStandings != HT.LastYearStandings) &&
                        (!HasMatchup(AT.TeamID, HT.TeamID)) &&
                        (!HasMinimumTeamGames(HT.TeamID, 9)) && (!HasMinimumOpponentGames(AT.TeamID, 9)))
                    {
                        var game = new Game
                        {
                            HomeTeamID = HT.TeamID,
                            AwayTeamID = AT.TeamID,
                            GameType = GameType.RegularSeason
                        };
                        GetGames().Add(game);
                    }
                }
            }
            // Runs the tally again after both pairing stages, with 18 in place of the 12 used
            // after the division stage.
            TallyTeamHomeAwayGames(l, 18);
            // counter counts passes of the week-assignment loop and drives the periodic reset
            // below.
            var counter = 0;
            var complete = false;
            do
            {
                counter++;
                // On passes 10, 20, 30 and so on, every game's week is set back to 0 before the
                // pass. This discards all assignments so placement starts over from an empty
                // calendar.
                if (counter % 10 == 0)
                {
                    foreach (var game in GetGames())
                    {
                        game.WeekNumber = 0;
                    }
                }
                // complete turns true as soon as the filtered query yields one game. The loop
                // therefore ends only after a pass in which no game passes IsPreseasonWeekE.
                complete = false;
                // Games are visited in GetGameSeedD order, so earlier games get first pick of open
                // weeks in each pass.
                foreach (var game in GetGames().OrderBy(GetGameSeedD).Where(IsPreseasonWeekE))
                {
                    var slot = new GameSlot();
                    slot.FirstTeamId = game.HomeTeamID;
                    slot.SecondTeamId = game.AwayTeamID;
                    complete = true;
                    // FindOpenWeek proposes a week for the two teams, and the proposal is tested
                    // against the current list before it is kept.
                    slot.Week = FindOpenWeek(slot.FirstTeamId, slot.SecondTeamId);
                    // All returns true when every game already in that week involves neither team,
                    // and also when the week has no games yet. If the test fails, the game keeps
                    // its current week and can be tried again on a later pass.
                    var isComplete = GetGames().Where(slot.MatchesWeek).All(slot.ExcludesBothTeams);
                    if (isComplete)
                    {
                        game.WeekNumber = slot.Week;
                    }
                }
            } while (complete);
            // Each try swaps two weeks. The stop checks below loosen as tries pile up, and after
            // 1000 tries the schedule is left as it stands.
            for (var i = 0; i < 1000; i++)
            {
                // No exit can happen before i reaches 6, so at least six swaps always run. Until i
                // passes 300, stopping needs HasLongHomeStreak(3) false and no back-to-back
                // matchup.
                if ((i > 5) && (!HasLongHomeStreak(3) && !HasBackToBackMatchup()))
                {
                    return;
                }
                // Past 300 tries the streak check uses 4, so a schedule that only fails the
                // stricter check can now be accepted.
                if ((i > 300) && (!HasLongHomeStreak(4) && !HasBackToBackMatchup()))
                {
                    return;
                }
                // Past 600 tries the streak check relaxes again to 5.
                if ((i > 600) && (!HasLongHomeStreak(5) && !HasBackToBackMatchup()))
                {
                    return;
                }
                // The two weeks are drawn independently. When they are equal, the pass below
                // leaves every game where it was.
                var week1 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                var week2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                // Every game in week1 moves to week2 and every game in week2 moves to week1, so
                // whole weeks trade places and each week's set of games stays together. Without
                // the else, a game just moved from week1 to week2 would match the second test and
                // go straight back.
                foreach (var game in GetGames())
                {
                    if (game.WeekNumber == week1)
                    {
                        game.WeekNumber = week2;
                    }
                    else if (game.WeekNumber == week2)
                    {
                        game.WeekNumber = week1;
                    }
                }
            }
        }
    }
}
