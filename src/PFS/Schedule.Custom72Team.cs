/*
 * Builds a regular-season schedule by generating every game and then giving each one a week.
 * BuildCustom72Team14GameSchedule and BuildRandomizedSchedule first reset the season's shared
 * lists. They then add the division round robins from DivisionGamePairs and the same-standing
 * games, and fill weeks in repeated passes until no game is left in week 0. Each then swaps whole
 * weeks at random until HasLongHomeStreak and HasBackToBackMatchup both report false, easing the
 * home-streak limit as the swap count grows. Both checks read the games list through GetGames, so
 * they must run after every game has a week.
 */
using System.Collections.Generic;
using System.Linq;

namespace PFS
{
    public sealed partial class Schedule
    {
        /// <summary>
        ///   Home and away team positions of the games played inside a division, one round robin of nine teams.
        /// </summary>
        private static readonly int[][] DivisionGamePairs =
        {
            new[] { 2, 9 }, new[] { 3, 8 }, new[] { 4, 7 }, new[] { 5, 6 },
            new[] { 9, 1 }, new[] { 2, 7 }, new[] { 3, 6 }, new[] { 4, 5 },
            new[] { 1, 8 }, new[] { 9, 7 }, new[] { 2, 5 }, new[] { 3, 4 },
            new[] { 7, 1 }, new[] { 8, 6 }, new[] { 9, 5 }, new[] { 2, 3 },
            new[] { 1, 6 }, new[] { 7, 5 }, new[] { 8, 4 }, new[] { 9, 3 },
            new[] { 5, 1 }, new[] { 6, 4 }, new[] { 7, 3 }, new[] { 8, 2 },
            new[] { 1, 4 }, new[] { 5, 3 }, new[] { 6, 2 }, new[] { 8, 9 },
            new[] { 3, 1 }, new[] { 4, 2 }, new[] { 6, 9 }, new[] { 7, 8 },
            new[] { 1, 2 }, new[] { 4, 9 }, new[] { 5, 8 }, new[] { 6, 7 }
        };

        /// <summary>
        ///   Generates the division games and the same-standing games inside each conference and assigns their weeks.
        /// </summary>
        /// <param name = "year">
        ///   The current year.
        /// </param>
        /// <param name = "league">
        ///   The league.
        /// </param>
        private void BuildCustom72Team14GameSchedule(int year, League league)
        {
            // Every per-season collection is replaced before any game is added, so a rebuild never
            // mixes in games or awards from an earlier call; the playoff array is created as
            // eleven Game instances.
            this.SetSeason(year);
            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(11, typeof (Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());
            // Flattens every team of every division of every conference into one list, which the
            // nested home/away loop below pairs against itself.
            var teams = (from conference in SessionState.CurrentLeague.GetConferences()
                from division in conference.GetDivisions()
                from team in division.Teams()
                select team).ToList();
            // DivisionGamePairs holds 36 pairs, and each position from 1 to 9 appears in eight of
            // them. So every division gets a full single round robin, and each team plays eight
            // division games, four or five of them at home depending on its position.
            foreach (var division in SessionState.CurrentLeague.GetConferences()[0].GetDivisions())
            {
                foreach (var pair in DivisionGamePairs)
                {
                    GetGames().Add(new Game(FindTeamInDivision(division, pair[0]), FindTeamInDivision(division, pair[1]), Enums.GameType.RegularSeason, 0));
                }
            }

            foreach (var division in SessionState.CurrentLeague.GetConferences()[1].GetDivisions())
            {
                foreach (var pair in DivisionGamePairs)
                {
                    GetGames().Add(new Game(FindTeamInDivision(division, pair[0]), FindTeamInDivision(division, pair[1]), Enums.GameType.RegularSeason, 0));
                }
            }

            // The 8 passed here matches the eight division games each team has at this point.
            TallyTeamHomeAwayGames(league, 8);
            // The loop walks ordered pairs, so a matching pair of teams yields two games, one at
            // each home field. With four nine-team divisions per conference, a team has three
            // same-standing rivals in other divisions, which adds six games to its eight for 14 in
            // all.
            foreach (var home in teams)
            {
                foreach (var away in teams)
                {
                    if (away.TeamID != home.TeamID && away.Division != home.Division && away.Conference == home.Conference && away.LastYearStandings == home.LastYearStandings)
                    {
                        var game = new Game
                        {
                            HomeTeamID = home.TeamID,
                            AwayTeamID = away.TeamID,
                            GameType = Enums.GameType.RegularSeason
                        };
                        GetGames().Add(game);
                    }
                }
            }

            TallyTeamHomeAwayGames(league, 14);
            // Each pass tries once to place every game still in week 0. The loop stops only on a
            // pass that finds no game in week 0, because unscheduled is set back to true whenever
            // the pass touches a game.
            var unscheduled = true;
            var attempts = 0;
            while (unscheduled)
            {
                attempts++;
                // On every tenth pass all weeks are cleared and placement starts over. This
                // prevents an early arrangement that blocks the remaining games from being kept
                // forever.
                if (attempts % 10 == 0)
                {
                    foreach (var game in GetGames())
                    {
                        game.WeekNumber = 0;
                    }
                }

                unscheduled = false;
                // The Where clause runs lazily over the sorted sequence, so a game placed earlier
                // in the same pass is already counted when later games look for an open week.
                foreach (var game in GetGames().OrderBy(k => k.HomeTeamID).Where(k => k.WeekNumber == 0))
                {
                    var homeTeamId = game.HomeTeamID;
                    var awayTeamId = game.AwayTeamID;

                    unscheduled = true;
                    var week = FindOpenWeek(homeTeamId, awayTeamId);

                    // A week is accepted only if no game of either team already uses it, which
                    // keeps each team to at most one game per week. The game itself is still in
                    // week 0, so it never blocks its own candidate week.
                    var isOpen = GetGames().Where(k => k.HomeTeamID == homeTeamId || k.AwayTeamID == homeTeamId || k.HomeTeamID == awayTeamId || k.AwayTeamID == awayTeamId).All(k => k.WeekNumber != week);

                    if (isOpen)
                    {
                        game.WeekNumber = week;
                    }
                }
            }

            // Exchanging two entire weeks keeps every team at one game per week but changes the
            // order in which each team meets home games and opponents.
            for (var swap = 0; swap < 1000; swap++)
            {
                // Checks run before each swap, so at least six swaps are always made. The allowed
                // home streak is 3 at first, 4 after 300 swaps and 5 after 600, and a back-to-back
                // repeat is never accepted.
                if (swap > 5 && !this.HasLongHomeStreak(3) && !this.HasBackToBackMatchup())
                {
                    return;
                }

                if (swap > 300 && !this.HasLongHomeStreak(4) && !this.HasBackToBackMatchup())
                {
                    return;
                }

                if (swap > 600 && !this.HasLongHomeStreak(5) && !this.HasBackToBackMatchup())
                {
                    return;
                }

                // The two weeks are drawn independently and may be equal, in which case the swap
                // below changes nothing.
                var firstWeek = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());

                var secondWeek = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());

                // The else-if keeps a game that was just moved from firstWeek into secondWeek from
                // being moved back in the same pass.
                foreach (var game in GetGames())
                {
                    if (game.WeekNumber == firstWeek)
                    {
                        game.WeekNumber = secondWeek;
                    }
                    else if (game.WeekNumber == secondWeek)
                    {
                        game.WeekNumber = firstWeek;
                    }
                }
            }
            // Reaching here means none of the limits was met in 1000 swaps, and the last shuffled
            // arrangement is kept as it stands.
            return;
        }

        /// <summary>
        ///   Generates the division games, the same-standing games inside each conference and between the conferences,
        ///   and assigns their weeks in a randomized order.
        /// </summary>
        /// <param name = "year">
        ///   The current year.
        /// </param>
        /// <param name = "league">
        ///   The league.
        /// </param>
        private void BuildRandomizedSchedule(int year, League league)
        {
            this.SetSeason(year);
            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(11, typeof (Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());
            var teams = (from conference in SessionState.CurrentLeague.GetConferences()
                from division in conference.GetDivisions()
                from team in division.Teams()
                select team).ToList();
            foreach (var division in SessionState.CurrentLeague.GetConferences()[0].GetDivisions())
            {
                foreach (var pair in DivisionGamePairs)
                {
                    GetGames().Add(new Game(FindTeamInDivision(division, pair[0]), FindTeamInDivision(division, pair[1]), Enums.GameType.RegularSeason, 0));
                }
            }

            foreach (var division in SessionState.CurrentLeague.GetConferences()[1].GetDivisions())
            {
                foreach (var pair in DivisionGamePairs)
                {
                    GetGames().Add(new Game(FindTeamInDivision(division, pair[0]), FindTeamInDivision(division, pair[1]), Enums.GameType.RegularSeason, 0));
                }
            }

            TallyTeamHomeAwayGames(league, 8);
            foreach (var home in teams)
            {
                foreach (var away in teams)
                {
                    if (away.TeamID != home.TeamID && away.Division != home.Division && away.Conference == home.Conference && away.LastYearStandings == home.LastYearStandings)
                    {
                        var game = new Game
                        {
                            HomeTeamID = home.TeamID,
                            AwayTeamID = away.TeamID,
                            GameType = Enums.GameType.RegularSeason
                        };
                        GetGames().Add(game);
                    }
                }
            }

            TallyTeamHomeAwayGames(league, 14);
            // Division i of the first conference is paired with division i of the second, for the
            // first four divisions. Each pair of teams with matching last-year standings plays
            // twice, once at each home. If each standing is unique within a division, every team
            // gains two games, for 16 in all.
            for (var divisionIndex = 0; divisionIndex < 4; divisionIndex++)
            {
                foreach (var first in SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[divisionIndex].Teams())
                {
                    foreach (var second in SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[divisionIndex].Teams())
                    {
                        if (second.LastYearStandings == first.LastYearStandings)
                        {
                            GetGames().Add(new Game
                            {
                                HomeTeamID = first.TeamID,
                                AwayTeamID = second.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            });
                            GetGames().Add(new Game
                            {
                                AwayTeamID = first.TeamID,
                                HomeTeamID = second.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            });
                        }
                    }
                }
            }

            // The 16 passed here matches the fourteen intra-conference games plus the two
            // inter-conference games.
            TallyTeamHomeAwayGames(league, 16);
            var unscheduled = true;
            var attempts = 0;
            while (unscheduled)
            {
                attempts++;
                if (attempts % 10 == 0)
                {
                    foreach (var game in GetGames())
                    {
                        game.WeekNumber = 0;
                    }
                }

                unscheduled = false;
                // Before each pass the list is reordered. About half the time it is sorted by away
                // team, otherwise about half of the rest by home team, otherwise half of the
                // remainder by random keys, and otherwise it is left as it is. Varying the order
                // changes which games claim weeks first.
                if (GameDataUtilities.NextIntBetween(1, 100) > 50)
                {
                    this.SetGames(GetGames().OrderBy(k => k.AwayTeamID).ToList());
                }
                else if (GameDataUtilities.NextIntBetween(1, 100) > 50)
                {
                    this.SetGames(GetGames().OrderBy(k => k.HomeTeamID).ToList());
                }
                else if (GameDataUtilities.NextIntBetween(1, 100) > 50)
                {
                    this.SetGames(GetGames().OrderBy(k => GameDataUtilities.NextIntBetween(1, 100)).ToList());
                }

                // The list is not modified during this loop, because SetGames only runs before it
                // starts.
                foreach (var game in GetGames().Where(k => k.WeekNumber == 0))
                {
                    var homeTeamId = game.HomeTeamID;
                    var awayTeamId = game.AwayTeamID;

                    unscheduled = true;
                    var week = FindOpenWeek(homeTeamId, awayTeamId);

                    var isOpen = GetGames().Where(k => k.HomeTeamID == homeTeamId || k.AwayTeamID == homeTeamId || k.HomeTeamID == awayTeamId || k.AwayTeamID == awayTeamId).All(k => k.WeekNumber != week);

                    if (isOpen)
                    {
                        game.WeekNumber = week;
                    }
                }
            }

            for (var swap = 0; swap < 1000; swap++)
            {
                // The home-streak limit starts at 2 and is raised to 3, 4 and 5 after 100, 300 and
                // 600 swaps. This version begins stricter than the 14-game build.
                if (swap > 5 && !this.HasLongHomeStreak(2) && !this.HasBackToBackMatchup())
                {
                    return;
                }

                if (swap > 100 && !this.HasLongHomeStreak(3) && !this.HasBackToBackMatchup())
                {
                    return;
                }

                if (swap > 300 && !this.HasLongHomeStreak(4) && !this.HasBackToBackMatchup())
                {
                    return;
                }

                if (swap > 600 && !this.HasLongHomeStreak(5) && !this.HasBackToBackMatchup())
                {
                    return;
                }

                // Whole weeks are swapped as in the 14-game build, so one game per team per week
                // still holds.
                var firstWeek = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());
                var secondWeek = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());
                foreach (var game in GetGames())
                {
                    if (game.WeekNumber == firstWeek)
                    {
                        game.WeekNumber = secondWeek;
                    }
                    else if (game.WeekNumber == secondWeek)
                    {
                        game.WeekNumber = firstWeek;
                    }
                }
            }

            return;
        }

        /// <summary>
        ///   Looks for a team with more consecutive home games than allowed.
        /// </summary>
        /// <param name = "maxHomeStreak">
        ///   The longest allowed run of consecutive home games.
        /// </param>
        /// <returns>
        ///   Whether a longer run of home games is found.
        /// </returns>
        private bool HasLongHomeStreak(int maxHomeStreak)
        {
            // Returns as soon as one team breaks the limit, so later teams are not examined.
            foreach (var team in SessionState.CurrentLeague.GetTeams())
            {
                var streak = 0;
                var longestStreak = 0;

                var teamId = team.TeamID;
                // Games are ordered only by week number, so a bye between two home games does not
                // break the run.
                foreach (var game in from k in GetGames() where k.HomeTeamID == teamId || k.AwayTeamID == teamId orderby k.WeekNumber select k)
                {
                    if (game.HomeTeamID == teamId)
                    {
                        streak++;
                        if (streak > longestStreak)
                        {
                            longestStreak = streak;
                        }
                    }
                    else
                    {
                        // An away game ends the run. For home, home, away, home, the longest run
                        // is 2, which passes a limit of 2 but fails a limit of 1.
                        streak = 0;
                    }
                }

                // The comparison is strict, so a run exactly equal to maxHomeStreak is allowed.
                if (longestStreak > maxHomeStreak)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        ///   Looks for repeated games on successive weeks.
        /// </summary>
        /// <returns>
        ///   If repeated games are found.
        /// </returns>
        private bool HasBackToBackMatchup()
        {
            // Like HasLongHomeStreak, this check stops at the first team that fails.
            foreach (var team in SessionState.CurrentLeague.GetTeams())
            {
                // Holds the opponent of the team's previous game in week order. Home and away are
                // handled separately only to read the other team's ID.
                var lastOpponentId = 0;
                var teamId = team.TeamID;
                // Consecutive here means consecutive games of the team, not consecutive week
                // numbers. Two meetings separated only by a bye therefore count as a repeat.
                foreach (var game in from k in GetGames() where k.HomeTeamID == teamId || k.AwayTeamID == teamId orderby k.WeekNumber select k)
                {
                    if (game.HomeTeamID == teamId)
                    {
                        if (game.AwayTeamID == lastOpponentId)
                        {
                            return true;
                        }

                        lastOpponentId = game.AwayTeamID;
                    }
                    else
                    {
                        if (game.HomeTeamID == lastOpponentId)
                        {
                            return true;
                        }

                        lastOpponentId = game.HomeTeamID;
                    }
                }
            }

            return false;
        }
    }
}
