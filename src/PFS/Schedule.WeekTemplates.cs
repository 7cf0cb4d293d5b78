/*
 * Builds a season's regular-season game list in four ways on the partial Schedule class. One
 * generator pairs every team with every other team, once at each home. It then places those games
 * into weeks with repeated passes and improves the layout with random week swaps. Three fixed
 * templates instead add hand-listed games for leagues of ten, twelve or eight teams, picked by
 * division and slot number. Every builder first runs the same reset of season state, and that
 * reset must come before any GetGames().Add call, because each add appends to whatever list is
 * current.
 */
using System.Collections.Generic;
using System.Linq;

namespace PFS
{
    public sealed partial class Schedule
    {
        /// <summary>
        /// Schedules every ordered pair of distinct teams, so with n teams it creates n × (n − 1)
        /// games: 4 teams give 12 games, 6 per team, 3 at home and 3 away. Phase one assigns week
        /// numbers pass by pass until no game is left for the IsPreseasonWeekV filter. Phase two
        /// swaps whole weeks at random until the streak and back-to-back checks pass, or until 1000
        /// attempts are used.
        /// </summary>
        private void GenerateEighteenWeekSchedule(int season, League league)
        {
            // The reset runs first so that nothing from a previous schedule survives. SetGames
            // installs a fresh empty list, and all later GetGames() calls append to it.
            // CreateInstances builds three Game objects for the playoff slots, and the result is
            // cast to Game[]. The player-of-week lists and both Pro Bowl lists start empty.
            SetSeason(season);
            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(3, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // Flattens the current session league into one team list: conferences to (conference,
            // division) pairs, then each pair to its teams through GetDivisionTeamsByCityH and
            // SelectTeamJ. The teams come from SessionState.CurrentLeague, not from the league
            // parameter. That parameter is only passed on to TallyTeamHomeAwayGames.
            List<Team> teams = SessionState.CurrentLeague.GetConferences()
                .SelectMany<Conference, Division, Pair<Conference, Division>>(GetDivisionsJ, CreateConferenceDivisionJ)
                .SelectMany<Pair<Conference, Division>, Team, Team>(GetDivisionTeamsByCityH, SelectTeamJ)
                .ToList();

            // The nested loops visit each (home, away) combination once in each direction, so
            // every pair of teams meets exactly twice. With 8 teams this is 8 × 7 = 56 games, 14
            // per team, and none of them has a week yet.
            foreach (Team homeTeam in teams)
            {
                foreach (Team awayTeam in teams)
                {
                    // Comparing TeamID instead of object identity keeps a team from playing
                    // itself. This holds even if the same team were listed twice in the flattened
                    // list.
                    if (awayTeam.TeamID != homeTeam.TeamID)
                    {
                        Game game = new Game();
                        game.HomeTeamID = homeTeam.TeamID;
                        game.AwayTeamID = awayTeam.TeamID;
                        game.GameType = Enums.GameType.RegularSeason;
                        // Games are added with only teams and game type set. WeekNumber keeps its
                        // default until the assignment passes below give it a week.
                        GetGames().Add(game);
                    }
                }
            }
            // Runs after the full game list exists but before any week numbers are set. It
            // receives the league parameter and a week count of 18.
            TallyTeamHomeAwayGames(league, 18);

            // The flag starts true so that the first pass always runs. After that, each pass sets
            // it again only if at least one game was visited.
            bool unassigned = true;
            int passes = 0;
            while (unassigned)
            {
                passes++;
                // On passes 10, 20, 30 and so on, every game's week goes back to 0. This throws
                // away all assignments made so far, and the next pass starts the placement from
                // scratch.
                if (passes % 10 == 0)
                {
                    foreach (Game game in GetGames())
                    {
                        game.WeekNumber = 0;
                    }
                }
                // The loop ends only after a pass in which no game passes the IsPreseasonWeekV
                // filter. A game that is visited sets the flag even if its week is written, so
                // success in this pass still leads to at least one more pass.
                unassigned = false;
                // OrderBy is deferred, so the sort is evaluated when the foreach below starts. The
                // key is computed once per game per pass, and OrderBy keeps equal keys in list
                // order. Because the sort buffers the list, changing WeekNumber inside the loop
                // does not disturb the iteration. Nothing is added to or removed from the list.
                IOrderedEnumerable<Game> orderedGames = GetGames().OrderBy<Game, int>(GetGameSeedU);
                // The filter runs lazily, element by element, as the ordered games are walked. A
                // week written for an earlier game in the same pass can therefore affect whether a
                // later game is selected.
                foreach (Game game in orderedGames.Where(IsPreseasonWeekV))
                {
                    // The filter object holds the two team IDs and the candidate week. Its
                    // MatchesWeek and ExcludesBothTeams methods are then used as LINQ predicates
                    // over the whole game list.
                    WeekTeamExclusionFilter filter = new WeekTeamExclusionFilter();
                    filter.FirstTeamId = game.HomeTeamID;
                    filter.SecondTeamId = game.AwayTeamID;
                    // The flag is set before the week check, so any visited game forces another
                    // pass whether or not it gets a week now.
                    unassigned = true;
                    // FindOpenWeek proposes a week for this pairing. The proposal is only a
                    // candidate until the check below confirms it against every game already in
                    // that week.
                    filter.Week = FindOpenWeek(filter.FirstTeamId, filter.SecondTeamId);
                    // All returns true when MatchesWeek selects nothing, so an empty week always
                    // counts as open. Otherwise every game in that week must pass
                    // ExcludesBothTeams. This keeps a team from being placed twice in one week.
                    bool weekIsOpen = GetGames().Where(filter.MatchesWeek).All(filter.ExcludesBothTeams);
                    if (weekIsOpen)
                    {
                        // When the check fails, the game keeps its old week number and is tried
                        // again on a later pass.
                        game.WeekNumber = filter.Week;
                    }
                }
            }

            // Phase two makes at most 1000 attempts. If no check passes by then, the loop simply
            // ends and leaves the layout from the last swap in place.
            for (int attempt = 0; attempt < 1000; attempt++)
            {
                // The checks run before each swap, so attempts 0 to 5 always swap. The first
                // possible early return is at attempt 6, after six swaps. From then on, a layout
                // with no home streak at HasLongHomeStreak's argument 3 and no back-to-back
                // matchup ends the method.
                if (attempt > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
                {
                    return;
                }
                // After attempt 300 the argument rises to 4. The earlier test with 3 is still
                // checked first on every attempt, so a layout that satisfies it is still accepted.
                if (attempt > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
                {
                    return;
                }
                // After attempt 600 the argument becomes 5, and all three conditions are tested on
                // each attempt. Every one of them still requires HasBackToBackMatchup to report
                // false.
                if (attempt > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                {
                    return;
                }
                // The two weeks are drawn on their own, with bounds taken from the current
                // league's GetRegularSeasonWeeks. They can come out equal.
                int firstWeek = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                int secondWeek = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                // Swaps two whole weeks. With firstWeek 2 and secondWeek 5, week-2 games move to 5
                // and week-5 games move to 2. The else-if sees each game only once, so a moved
                // game is never moved back. If both weeks are 3, the first branch writes 3 over 3
                // and nothing changes.
                foreach (Game game in GetGames())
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
        }
        /// <summary>
        /// A fixed ten-week template for ten teams. It uses slots 1 to 3 of divisionA, 1 to 4 of
        /// divisionB and 1 to 3 of divisionC. Each week has five games covering all ten teams once,
        /// for example A3–A1, C3–B4, C1–B3, A2–B1 and B2–C2 in week 1. In total that makes 50 games
        /// and 10 per team.
        /// </summary>
        private void BuildTenWeekSchedule(int season, League league)
        {
            // The reset is the same as in the other builders. SetGames must come before the adds
            // below, or this template's games would be appended to a previous schedule.
            SetSeason(season);
            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(3, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // Takes conference 0 and conference 1 by index, then divisions 0 and 1 of the first
            // and division 0 of the second. The league therefore needs at least two conferences,
            // and the first needs at least two divisions.
            List<Division> firstConferenceDivisions = SessionState.CurrentLeague.GetConferences()[0].GetDivisions();
            List<Division> secondConferenceDivisions = SessionState.CurrentLeague.GetConferences()[1].GetDivisions();
            Division divisionA = firstConferenceDivisions[0];
            Division divisionB = firstConferenceDivisions[1];
            // These division letters are local to this method. BuildEighteenWeekSchedule uses
            // divisionB for the second conference instead.
            Division divisionC = secondConferenceDivisions[0];

            // Each Game is built from two FindTeamInDivision results, the game type and the week
            // number as the last argument. The weeks are set here directly, with no placement pass
            // afterward.
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 1));

            // Week 2 again gives each of the ten slots exactly one game. Every later week in this
            // template keeps that same rule of five games per week.
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 2));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 3));

            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 4));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 5));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 6));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 7));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 8));

            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 9));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 10));

            // Runs once all 50 template games are present. The week count of 10 matches the
            // highest week number used above.
            TallyTeamHomeAwayGames(league, 10);
        }
        /// <summary>
        /// A fixed sixteen-week template for twelve teams, using slots 1 to 4 of divisionA,
        /// divisionB and divisionC. Each week has six games and each of the twelve slots appears
        /// once per week. For example, week 1 pairs C3–A2, C4–A1, B3–C1, B1–C2, A3–B2 and A4–B4.
        /// That gives 96 games and 16 per team.
        /// </summary>
        private void BuildSixteenWeekSchedule(int season, League league)
        {
            // Same reset as the other builders. It has to run before the adds so that GetGames()
            // returns the new empty list.
            SetSeason(season);
            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(3, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // The divisions are chosen by index just as in the ten-week template. Here, though,
            // every division must have a team in slot 4.
            List<Division> firstConferenceDivisions = SessionState.CurrentLeague.GetConferences()[0].GetDivisions();
            List<Division> secondConferenceDivisions = SessionState.CurrentLeague.GetConferences()[1].GetDivisions();
            Division divisionA = firstConferenceDivisions[0];
            Division divisionB = firstConferenceDivisions[1];
            Division divisionC = secondConferenceDivisions[0];

            // Week numbers are passed straight into each Game. If a game is moved to another week,
            // its partner games must move as well, or some team ends up playing twice in one week.
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 1));

            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 2));

            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 3));

            // Week 4 mixes cross-division games with the two divisionC games between slots 3–1 and
            // 4–2. Each team still appears once in the week.
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 4));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 5));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 6));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 7));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 8));

            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 9));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 10));

            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 11));

            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 12));

            GetGames().Add(new Game(FindTeamInDivision(divisionC, 3), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionC, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 13));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 14));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionC, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 1), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 15));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 4), FindTeamInDivision(divisionC, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(divisionC, 2), FindTeamInDivision(divisionC, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 16));

            // The week count of 16 matches the last week number written above. It is passed
            // together with the league after all 96 games exist.
            TallyTeamHomeAwayGames(league, 16);
        }
        /// <summary>
        /// A fixed template for eight teams, using slots 1 to 4 of divisionA and divisionB. Its
        /// week numbers run from 1 to 19. Most weeks have four games, so all eight teams play, but
        /// weeks 8 and 9 have only two games each. The teams playing in week 8 (B3, A2, A4, A3) and
        /// in week 9 (B4, B2, A1, B1) do not overlap and together cover all eight. So every team
        /// sits out exactly one of those two weeks and plays 18 games, for 72 games in total.
        /// </summary>
        private void BuildEighteenWeekSchedule(int season, League league)
        {
            // Same reset as the other builders, run before any game is added to the fresh list.
            SetSeason(season);
            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(3, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // Only the first division of each conference is used. The second conference's division
            // is named divisionB here, unlike the ten- and sixteen-week templates, where divisionB
            // is the first conference's second division.
            List<Division> firstConferenceDivisions = SessionState.CurrentLeague.GetConferences()[0].GetDivisions();
            List<Division> secondConferenceDivisions = SessionState.CurrentLeague.GetConferences()[1].GetDivisions();
            Division divisionA = firstConferenceDivisions[0];
            // Only eight slots are needed, 1 to 4 in each division. Any other divisions or teams
            // in the league get no games from this template.
            Division divisionB = secondConferenceDivisions[0];

            // Week 1 uses every slot once: B1–A3, B2–B4, A1–B3 and A2–A4. The same full-coverage
            // pattern holds for every week except 8 and 9.
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 1));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 1));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 2));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 2));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 3));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 3));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 4));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 4));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 5));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 5));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 6));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 6));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 7));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 7));

            // Week 8 has only two games. B1, B2, B4 and A1 are idle here and play in week 9
            // instead.
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 8));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 8));

            // Week 9 holds the two games for the teams that were idle in week 8. A2, A3, A4 and B3
            // have no game this week.
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 9));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 9));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 10));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 11));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 12));

            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 13));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 14));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 15));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 16));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 17));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 2), FindTeamInDivision(divisionA, 3), Enums.GameType.RegularSeason, 17));

            GetGames().Add(new Game(FindTeamInDivision(divisionB, 4), FindTeamInDivision(divisionB, 3), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 2), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionA, 4), Enums.GameType.RegularSeason, 18));
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 1), FindTeamInDivision(divisionA, 1), Enums.GameType.RegularSeason, 18));

            // The last week number is 19. Teams are spread over 19 week numbers, but each team has
            // one idle week in 8 or 9, so every team's game count is still 18.
            GetGames().Add(new Game(FindTeamInDivision(divisionB, 3), FindTeamInDivision(divisionB, 2), Enums.GameType.RegularSeason, 19));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 4), FindTeamInDivision(divisionA, 2), Enums.GameType.RegularSeason, 19));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 1), FindTeamInDivision(divisionB, 4), Enums.GameType.RegularSeason, 19));
            GetGames().Add(new Game(FindTeamInDivision(divisionA, 3), FindTeamInDivision(divisionB, 1), Enums.GameType.RegularSeason, 19));

            // Passes a count of 18, which equals each team's number of games here, not the highest
            // week number (19) written above.
            TallyTeamHomeAwayGames(league, 18);
        }
    }
}
