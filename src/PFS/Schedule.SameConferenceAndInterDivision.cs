/*
 * Builds a season's regular-season schedule in stages: each stage adds Game records to the shared
 * list from GetGames and then calls TallyTeamHomeAwayGames with a growing count. After the
 * matchups exist, week numbers are filled in through FindOpenWeek and then shuffled by swapping
 * whole weeks until the home-streak and back-to-back checks pass. BuildSameConferenceSchedule adds
 * crossover, standings-based and rival-division stages and ends by moving some games into week 17.
 * BuildInterDivisionSchedule adds conference and interconference games matched by last year's
 * standings. Both methods reset the season's game, playoff and award lists first, so each call
 * starts from an empty schedule.
 */
using System.Collections.Generic;
using System.Linq;

namespace PFS
{
    public sealed partial class Schedule
    {
        private void BuildSameConferenceSchedule(int season, League league)
        {
            this.SetSeason(season);
            this.SetGames(new List<Game>());
            // Creates eleven Game instances for playoff slots and replaces the schedule's four
            // weekly-award and Pro Bowl lists with empty ones, so data from an earlier build does
            // not carry over.
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(11, typeof(Game), new object[0]));
            this.SetOffensivePlayerOfWeek(new List<int>());
            this.SetDefensivePlayerOfWeek(new List<int>());
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());

            // Flattens every team of every division into one list taken from
            // SessionState.CurrentLeague, while later stages read conferences and divisions from
            // the league argument.
            var teams = SessionState.CurrentLeague.GetConferences()
                .SelectMany(conference => conference.GetDivisions())
                .SelectMany(division => division.Teams())
                .ToList();

            // Schedule Division Games
            foreach (var team in teams)
            {
                // Each ordered pair of division rivals is visited twice, once from each side, so
                // every rival pair gets one game at each team's stadium; in a four-team division
                // that is 3 home plus 3 away, 6 games per team.
                foreach (var opp in teams)
                {
                    if (opp.TeamID != team.TeamID && opp.Division == team.Division && opp.Conference == team.Conference)
                    {
                        this.GetGames().Add(new Game { HomeTeamID = team.TeamID, AwayTeamID = opp.TeamID, GameType = Enums.GameType.RegularSeason });
                    }
                }
            }
            // The count passed here grows with each stage (6, 10, 14, 15, 16) and matches the
            // running games per team expected after that stage.
            this.TallyTeamHomeAwayGames(league, 6);

            // Schedule first crossover games
            foreach (var team in teams)
            {
                int homeGames = 0;
                int awayGames = 0;
                // The opposing division comes from RotateDivisionForConference, given the team's
                // own conference and division.
                var rivalDivision = this.RotateDivisionForConference(
                    league.FindConference(team.Conference),
                    League.FindDivision(league.FindConference(team.Conference), team.Division));
                foreach (var opp in rivalDivision.Teams())
                {
                    // Skips the team itself and any opponent for which HasMatchup already reports
                    // a game, so a pair added from the other team's loop is not added again.
                    if (opp.TeamID == team.TeamID || this.HasMatchup(opp.TeamID, team.TeamID))
                    {
                        continue;
                    }
                    // Even LastYearStandings fills up to two home games before up to two away
                    // games; odd standings fill away first. For example, a team with standing 2
                    // facing four unmatched opponents hosts the first two and visits the next two,
                    // and any opponent beyond that is skipped.
                    if (team.LastYearStandings % 2 == 0)
                    {
                        if (homeGames < 2)
                        {
                            this.GetGames().Add(new Game { HomeTeamID = team.TeamID, AwayTeamID = opp.TeamID, GameType = Enums.GameType.RegularSeason });
                            homeGames++;
                        }
                        else if (awayGames < 2)
                        {
                            this.GetGames().Add(new Game { HomeTeamID = opp.TeamID, AwayTeamID = team.TeamID, GameType = Enums.GameType.RegularSeason });
                            awayGames++;
                        }
                    }
                    else if (awayGames < 2)
                    {
                        this.GetGames().Add(new Game { HomeTeamID = opp.TeamID, AwayTeamID = team.TeamID, GameType = Enums.GameType.RegularSeason });
                        awayGames++;
                    }
                    else if (homeGames < 2)
                    {
                        this.GetGames().Add(new Game { HomeTeamID = team.TeamID, AwayTeamID = opp.TeamID, GameType = Enums.GameType.RegularSeason });
                        homeGames++;
                    }
                }
            }
            // Four crossover games per team brings the expected total from 6 to 10.
            this.TallyTeamHomeAwayGames(league, 10);

            // Schedule second crossover games
            foreach (var team in teams)
            {
                int homeGames = 0;
                int awayGames = 0;
                // Same rules as the first crossover stage, but the opposing division comes from
                // PickOpposingDivision, which also receives the whole league.
                var rivalDivision = this.PickOpposingDivision(
                    league,
                    league.FindConference(team.Conference),
                    League.FindDivision(league.FindConference(team.Conference), team.Division));
                foreach (var opp in rivalDivision.Teams())
                {
                    if (opp.TeamID == team.TeamID || this.HasMatchup(opp.TeamID, team.TeamID))
                    {
                        continue;
                    }
                    if (team.LastYearStandings % 2 == 0)
                    {
                        if (homeGames < 2)
                        {
                            this.GetGames().Add(new Game { HomeTeamID = team.TeamID, AwayTeamID = opp.TeamID, GameType = Enums.GameType.RegularSeason });
                            homeGames++;
                        }
                        else if (awayGames < 2)
                        {
                            this.GetGames().Add(new Game { HomeTeamID = opp.TeamID, AwayTeamID = team.TeamID, GameType = Enums.GameType.RegularSeason });
                            awayGames++;
                        }
                    }
                    else if (awayGames < 2)
                    {
                        this.GetGames().Add(new Game { HomeTeamID = opp.TeamID, AwayTeamID = team.TeamID, GameType = Enums.GameType.RegularSeason });
                        awayGames++;
                    }
                    else if (homeGames < 2)
                    {
                        this.GetGames().Add(new Game { HomeTeamID = team.TeamID, AwayTeamID = opp.TeamID, GameType = Enums.GameType.RegularSeason });
                        homeGames++;
                    }
                }
            }
            // Four more crossover games raises the expected total to 14.
            this.TallyTeamHomeAwayGames(league, 14);

            // Schedule games against the rotated rival division by standings
            if (this.GetSeason() % 3 == 1)
            {
                foreach (Conference conf in league.GetConferences())
                {
                    foreach (Division div in conf.GetDivisions().OrderBy(GetDivisionName))
                    {
                        foreach (Team team in div.Teams())
                        {
                            // Each team takes the first team in its rotated rival division with
                            // the same LastYearStandings and no existing game, hosts it, and stops
                            // at once, so it gets at most one game from this stage.
                            foreach (Team opp in this.FindRotatedRival(conf, div).Teams())
                            {
                                if (opp.TeamID != team.TeamID && opp.LastYearStandings == team.LastYearStandings && !this.HasMatchup(opp.TeamID, team.TeamID))
                                {
                                    this.GetGames().Add(new Game { HomeTeamID = team.TeamID, AwayTeamID = opp.TeamID, GameType = Enums.GameType.RegularSeason });
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (Conference conf in league.GetConferences())
                {
                    foreach (Division div in conf.GetDivisions())
                    {
                        foreach (Team team in div.Teams())
                        {
                            foreach (Team opp in this.FindRotatedRival(conf, div).Teams())
                            {
                                if (opp.TeamID != team.TeamID && opp.LastYearStandings == team.LastYearStandings && !this.HasMatchup(opp.TeamID, team.TeamID))
                                {
                                    this.GetGames().Add(new Game { HomeTeamID = team.TeamID, AwayTeamID = opp.TeamID, GameType = Enums.GameType.RegularSeason });
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // One extra game per team raises the expected total to 15.
            this.TallyTeamHomeAwayGames(league, 15);

            // Schedule Conference Games
            foreach (Conference conf in league.GetConferences())
            {
                foreach (Division div in conf.GetDivisions())
                {
                    foreach (Team team in div.Teams())
                    {
                        // Counts the team's home games so far, used below to decide who hosts.
                        int gameCount = this.GetGames().Count(x => x.HomeTeamID == team.TeamID);
                        // The rival division here comes from FindRotatedRivalReverse, and the
                        // pairing uses the same equal-standings rule as the previous stage.
                        foreach (Team opp in this.FindRotatedRivalReverse(conf, div).Teams())
                        {
                            if (opp.TeamID != team.TeamID && opp.LastYearStandings == team.LastYearStandings && !this.HasMatchup(opp.TeamID, team.TeamID))
                            {
                                // A team that already hosts 8 games plays this one away; any other
                                // count makes it the host. For example, 7 home games so far gives
                                // a home game, ending at 8.
                                if (gameCount == 8)
                                {
                                    this.GetGames().Add(new Game { HomeTeamID = opp.TeamID, AwayTeamID = team.TeamID, GameType = Enums.GameType.RegularSeason });
                                }
                                else
                                {
                                    this.GetGames().Add(new Game { HomeTeamID = team.TeamID, AwayTeamID = opp.TeamID, GameType = Enums.GameType.RegularSeason });
                                }
                                break;
                            }
                        }
                    }
                }
            }
            // The last added game brings the expected total to 16.
            this.TallyTeamHomeAwayGames(league, 16);

            // Assign Game Week Numbers
            bool keepGoing = true;
            // Repeats full passes while any game still matches IsPreseasonWeekA, giving each such
            // game a week from FindOpenWeek. keepGoing is set only when a pass found such a game,
            // so the loop ends after a pass that finds none.
            while (keepGoing)
            {
                keepGoing = false;
                foreach (Game currG in this.GetGames().Where(IsPreseasonWeekA))
                {
                    int teamId1 = currG.HomeTeamID;
                    int teamId2 = currG.AwayTeamID;
                    keepGoing = true;
                    int week = this.FindOpenWeek(teamId1, teamId2);
                    currG.WeekNumber = week;
                }
            }

            // fine tune schedule - swap week numbers at random
            for (var iteration = 0; iteration < 1000; iteration++)
            {
                // Stops early once no team has a home streak of the given length and
                // HasBackToBackMatchup is false. The allowed streak loosens with time: 3 after
                // five tries, 4 after 300, 5 after 600.
                if ((iteration > 5 && !this.HasLongHomeStreak(3) && !this.HasBackToBackMatchup())
                    || (iteration > 300 && !this.HasLongHomeStreak(4) && !this.HasBackToBackMatchup())
                    || (iteration > 600 && !this.HasLongHomeStreak(5) && !this.HasBackToBackMatchup()))
                {
                    break;
                }
                // Two week numbers are drawn between 1 and 16; when both draws are equal the swap
                // below changes nothing.
                int indexA = GameDataUtilities.NextIntBetween(1, 16);
                int indexB = GameDataUtilities.NextIntBetween(1, 16);
                // Swaps whole weeks: every game in week A moves to week B and every game in B
                // moves to A, so no team gains or loses a game within a week.
                foreach (Game game in this.GetGames())
                {
                    if (game.WeekNumber == indexA)
                    {
                        game.WeekNumber = indexB;
                    }
                    else if (game.WeekNumber == indexB)
                    {
                        game.WeekNumber = indexA;
                    }
                }
            }

            // move games into the last week
            for (var repeat = 0; repeat < 2; repeat++)
            {
                // Walks weeks 10 down to 3, and on each of the two passes moves at most one game
                // from each week into week 17, so up to 16 games move.
                for (int week1 = 10; week1 > 2; week1--)
                {
                    for (int iGame = 0; iGame < games.Count; iGame++)
                    {
                        var weekoneGame = this.GetGames()[iGame];
                        // A game moves only when HasGameInWeek reports neither of its teams
                        // already playing in week 17, which keeps each team to one game that week.
                        if (weekoneGame.WeekNumber == week1 && !this.HasGameInWeek(weekoneGame.HomeTeamID, weekoneGame.AwayTeamID, 17))
                        {
                            weekoneGame.WeekNumber = 17;
                            break;
                        }
                    }
                }
            }
        }

        private void BuildInterDivisionSchedule(int season, League league)
        {
            this.SetSeason(season);
            this.SetGames(new List<Game>());
            // Starts from the same empty reset as the same-conference builder, so the steps below
            // run on an empty game list.
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(11, typeof(Game), new object[0]));
            this.SetOffensivePlayerOfWeek(new List<int>());
            this.SetDefensivePlayerOfWeek(new List<int>());
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());

            var teams = SessionState.CurrentLeague.GetConferences()
                .SelectMany(conference => conference.GetDivisions())
                .SelectMany(division => division.Teams())
                .ToList();

            // Schedule Division Games
            foreach (var team in teams)
            {
                foreach (var opp in teams)
                {
                    if (opp.TeamID != team.TeamID && opp.Division == team.Division && opp.Conference == team.Conference)
                    {
                        this.GetGames().Add(new Game { HomeTeamID = team.TeamID, AwayTeamID = opp.TeamID, GameType = Enums.GameType.RegularSeason });
                    }
                }
            }
            // Both directions of each division pair are added as before; with five-team divisions
            // that is 4 home plus 4 away, 8 games per team.
            this.TallyTeamHomeAwayGames(league, 8);

            // Schedule Conference Games by standings
            foreach (var team in teams)
            {
                foreach (var opp in teams)
                {
                    // Pairs teams in the same conference but a different division with equal
                    // LastYearStandings. No HasMatchup check is made and both directions of each
                    // pair are visited, so each such pair gets a home and an away game.
                    if (opp.TeamID != team.TeamID && opp.Division != team.Division && opp.Conference == team.Conference && opp.LastYearStandings == team.LastYearStandings)
                    {
                        this.GetGames().Add(new Game { HomeTeamID = team.TeamID, AwayTeamID = opp.TeamID, GameType = Enums.GameType.RegularSeason });
                    }
                }
            }
            this.TallyTeamHomeAwayGames(league, 14);

            // Schedule Interconference Games by standings
            foreach (var team in teams)
            {
                foreach (var opp in teams)
                {
                    // Interconference pairs with equal standings are added only when no game
                    // between them exists yet, and stop once HasMinimumTeamGames for the home team
                    // or HasMinimumOpponentGames for the away team reports the 9-game limit.
                    if (opp.TeamID != team.TeamID
                        && !this.HasMatchup(opp.TeamID, team.TeamID)
                        && opp.Conference != team.Conference
                        && opp.LastYearStandings == team.LastYearStandings
                        && !this.HasMinimumTeamGames(team.TeamID, 9)
                        && !this.HasMinimumOpponentGames(opp.TeamID, 9))
                    {
                        this.GetGames().Add(new Game { HomeTeamID = team.TeamID, AwayTeamID = opp.TeamID, GameType = Enums.GameType.RegularSeason });
                    }
                }
            }
            // The expected per-team total after this stage is 18.
            this.TallyTeamHomeAwayGames(league, 18);

            // Assign Game Week Numbers
            bool keepGoing = true;
            int ites = 0;
            while (keepGoing)
            {
                ites++;
                // Every tenth pass clears all week numbers, so week assignment starts over from
                // empty instead of staying stuck in a layout that cannot be finished.
                if (ites % 10 == 0)
                {
                    foreach (var gm in this.GetGames())
                    {
                        gm.WeekNumber = 0;
                    }
                }

                keepGoing = false;
                // Games are visited in GetGameSeedA order, limited to those matching
                // IsPreseasonWeekB; this predicate differs from the one used in the
                // same-conference builder.
                foreach (Game game in this.GetGames().OrderBy(GetGameSeedA).Where(IsPreseasonWeekB))
                {
                    var filter = new WeekMatchupExclusionFilter();
                    filter.FirstTeamId = game.HomeTeamID;
                    filter.SecondTeamId = game.AwayTeamID;
                    keepGoing = true;
                    filter.Week = this.FindOpenWeek(filter.FirstTeamId, filter.SecondTeamId);
                    // The week from FindOpenWeek is taken only if every game already in that week
                    // involves neither team; otherwise the game keeps its current week and is
                    // tried again on a later pass.
                    bool fits = this.GetGames().Where(filter.MatchesWeek).All(filter.ExcludesBothTeams);
                    if (fits)
                    {
                        game.WeekNumber = filter.Week;
                    }
                }
            }

            // fine tune schedule - swap week numbers at random
            for (var iteration = 0; iteration < 1000; iteration++)
            {
                // These checks return from the method, ending the shuffle. The same thresholds
                // apply as in the same-conference builder: streaks of 3 after five tries, 4 after
                // 300, 5 after 600.
                if (iteration > 5 && !this.HasLongHomeStreak(3) && !this.HasBackToBackMatchup())
                {
                    return;
                }
                if (iteration > 300 && !this.HasLongHomeStreak(4) && !this.HasBackToBackMatchup())
                {
                    return;
                }
                if (iteration > 600 && !this.HasLongHomeStreak(5) && !this.HasBackToBackMatchup())
                {
                    return;
                }
                // Week numbers are drawn from 1 to the league's GetRegularSeasonWeeks value
                // instead of a fixed 16.
                int indexA = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());
                int indexB = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());
                foreach (Game game in this.GetGames())
                {
                    if (game.WeekNumber == indexA)
                    {
                        game.WeekNumber = indexB;
                    }
                    else if (game.WeekNumber == indexB)
                    {
                        game.WeekNumber = indexA;
                    }
                }
            }
        }
    }
}
