/*
 * Builds a season's schedule in one of two ways, each starting by replacing the season number, the
 * game list, the playoff game slots and the weekly award and Pro Bowl lists. BuildRegularSeason
 * generates games from the league's structure: every pairing inside a division, plus every pairing
 * of teams from different divisions with equal last-year standings. It then places each game in a
 * week through repeated passes using FindOpenWeek, and finally swaps whole weeks at random until
 * HasLongHomeStreak and HasBackToBackMatchup both report false or 1000 attempts pass.
 * BuildFixedSchedule instead writes a hard-coded 16-week table of 224 games, choosing each team by
 * division position and slot through FindTeamInDivision. Both take their divisions from
 * SessionState.CurrentLeague and pass the league argument only to TallyTeamHomeAwayGames.
 */
using System.Collections.Generic;
using System.Linq;

namespace PFS
{
    public sealed partial class Schedule
    {
        // ******************************************************************************************************
        // This function is used to create the default league schedule.
        // ******************************************************************************************************
        private void BuildRegularSeason(int seasonYear, League league)
        {
            // All schedule state is replaced before any game is generated, so a second call
            // discards the previous games and award lists instead of adding to them.
            SetSeason(seasonYear);
            SetGames(new List<Game>());
            // Eleven empty Game objects are made as playoff slots here, against nine in
            // BuildFixedSchedule; the two builders do not share this count.
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(11, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // Flattens conferences into divisions and divisions into teams, keeping conference
            // order, then division order, then each division's own team order. Teams come from
            // SessionState.CurrentLeague, not from the league parameter, which this method only
            // forwards to TallyTeamHomeAwayGames.
            List<Team> teams = SessionState.CurrentLeague.GetConferences().SelectMany(conference => conference.GetDivisions(), (conference, division) => new { conference, division }).SelectMany(pair => pair.division.Teams, (pair, team) => team).ToList();

            // create the games between the teams of the same division.
            Game game;
            // Both loops walk ordered pairs, so each pair of division rivals is visited twice with
            // the roles reversed. Each pair therefore gets two games, one with each team as
            // HomeTeamID. For a five-team division, a team meets 4 rivals twice: 8 games, 4 home
            // and 4 away.
            foreach (Team team in teams)
            {
                foreach (Team team2 in teams)
                {
                    // Division and Conference must both match, so two divisions that share a
                    // Division value in different conferences are kept apart. The TeamID test
                    // stops a team from being paired with itself.
                    if ((team2.TeamID != team.TeamID) && (team2.Division == team.Division) && (team2.Conference == team.Conference))
                    {
                        game = new Game();
                        game.HomeTeamID = team.TeamID;
                        game.AwayTeamID = team2.TeamID;
                        game.GameType = Enums.GameType.RegularSeason;
                        GetGames().Add(game);
                    }
                }
            }

            // Runs after the division games and before the standing-based games are added. It is
            // called with 10 here and 16 after the second generation pass, so it sees the game
            // list at each of those two stages.
            TallyTeamHomeAwayGames(league, 10);

            // create the games between teams of other divisions that had the same standing last year.
            Game game4;
            foreach (Team team in teams)
            {
                foreach (Team team2 in teams)
                {
                    // This is the exact opposite of the division test above: any other team
                    // outside the team's own conference-and-division pair qualifies, whether in
                    // the same conference or not.
                    if ((team2.TeamID != team.TeamID) && ((team2.Conference != team.Conference) || (team2.Division != team.Division)))
                    {
                        // Only teams with equal LastYearStandings meet, and because pairs are
                        // again ordered, each match gives a home and an away game. For example, if
                        // each of six divisions has exactly one team with standing 2, each of
                        // those teams gets 5 opponents and 10 games, 5 at home and 5 away. If a
                        // division holds two teams with the same standing, they are still skipped
                        // here, because the division test excludes them.
                        if (team2.LastYearStandings == team.LastYearStandings)
                        {
                            game4 = new Game();
                            game4.HomeTeamID = team.TeamID;
                            game4.AwayTeamID = team2.TeamID;
                            game4.GameType = Enums.GameType.RegularSeason;
                            GetGames().Add(game4);
                        }
                    }
                }
            }

            TallyTeamHomeAwayGames(league, 16);

            // Set each pass to whether FindOpenWeek's week was free for both teams; a false result
            // leaves the game at week 0 for a later pass.
            bool validWeekNumber;

            // done starts true so the loop body runs at least once. Inside the loop it means a
            // pass met at least one game still at week 0, so the loop exits only after a pass
            // finds every game already placed.
            bool done = true;
            int counter = 0;

            // Could not create a valid league schedule, try again.
            while (done)
            {
                // Counts passes so that every tenth one can start the placement over from scratch.
                counter += 1;

                // Clear all the week numbers in the games.
                if ((counter) % 10 == 0)
                {
                    foreach (Game resetGame in GetGames())
                    {
                        resetGame.WeekNumber = 0;
                    }
                }

                // Reset before the scan; only finding an unplaced game below turns it back on.
                done = false;
                // OrderBy sorts the whole list first and is stable, so games with the same
                // HomeTeamID + AwayTeamID sum keep their list order. For example, 3 at 7 and 7 at
                // 3 both sort as 10, ahead of 2 at 9, which sorts as 11. The Where filter is
                // checked as each game is reached, so a game placed earlier in this pass is not
                // revisited.
                foreach (Game game1 in GetGames().OrderBy(game2 => game2.HomeTeamID + game2.AwayTeamID).Where(game3 => game3.WeekNumber == 0))
                {
                    int homeTeamId = game1.HomeTeamID;
                    int awayTeamId = game1.AwayTeamID;
                    // Any game reaching this point was unplaced at the start of its step, so
                    // another pass is needed to confirm that everything has been placed, even if
                    // this game gets a week now.
                    done = true;
                    int weekNumber = FindOpenWeek(homeTeamId, awayTeamId);
                    // A week is accepted only if no game already in it involves either team, as
                    // home or away. A week with no games yet passes, because All over an empty
                    // sequence is true. This guard keeps any team from being given two games in
                    // one week, whatever FindOpenWeek returns.
                    validWeekNumber = GetGames().Where(game5 => game5.WeekNumber == weekNumber).All(game5 => game5.HomeTeamID != homeTeamId && game5.HomeTeamID != awayTeamId && game5.AwayTeamID != awayTeamId && game5.AwayTeamID != homeTeamId);

                    // The assign of the week number is valid.
                    if (validWeekNumber)
                    {
                        // A rejected game keeps week 0 and is tried again on the next pass,
                        // possibly after a tenth-pass reset.
                        game1.WeekNumber = weekNumber;
                    }
                }
            }

            // Hold the two week numbers exchanged on each attempt of the shuffle below.
            int firstWeek, secondWeek;
            // Shuffles the placed schedule by exchanging whole weeks. Because every game of one
            // week moves together, the one-game-per-team-per-week rule from the placement loop
            // still holds after any number of swaps. If 1000 attempts pass without an accepted
            // state, the loop simply ends and the last arrangement stands.
            for (int attempt = 0; attempt < 1000; attempt++)
            {
                // Attempts 0 through 5 never return, so at least six swaps happen before any
                // check. After that the schedule is accepted once HasLongHomeStreak(3) and
                // HasBackToBackMatchup both report false.
                if (attempt > 5 && HasLongHomeStreak(3) == false && HasBackToBackMatchup() == false)
                {
                    return;
                }
                // From attempt 301 on, an arrangement is also accepted when HasLongHomeStreak(4)
                // is false, so the argument passed rises as attempts run out. The back-to-back
                // test never relaxes.
                if (attempt > 300 && HasLongHomeStreak(4) == false && HasBackToBackMatchup() == false)
                {
                    return;
                }
                // From attempt 601 on, HasLongHomeStreak(5) is the last setting tried, still
                // together with HasBackToBackMatchup.
                if (attempt > 600 && HasLongHomeStreak(5) == false && HasBackToBackMatchup() == false)
                {
                    return;
                }

                // swap two random weeks.
                firstWeek = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                secondWeek = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                foreach (Game game2 in GetGames())
                {
                    // The else-if is needed: with two separate ifs, a game just moved to
                    // secondWeek would match the second test and be sent straight back to
                    // firstWeek. For example, swapping weeks 3 and 7 moves every week-3 game to 7
                    // and every week-7 game to 3.
                    if (game2.WeekNumber == firstWeek)
                    {
                        game2.WeekNumber = secondWeek;
                    }
                    else if (game2.WeekNumber == secondWeek)
                    {
                        game2.WeekNumber = firstWeek;
                    }
                }
            }
        }

        // ******************************************************************************************************
        // This function creates a fixed 16 week schedule.
        // ******************************************************************************************************
        private void BuildFixedSchedule(int seasonYear, League league)
        {
            // Same reset as in BuildRegularSeason, so this schedule also replaces any previous one
            // completely.
            SetSeason(seasonYear);
            SetGames(new List<Game>());
            // Nine empty playoff Game objects here, against eleven in BuildRegularSeason.
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(9, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // Divisions are taken by position: the first three divisions of conference 0 and of
            // conference 1, so the league needs at least two conferences with three divisions
            // each. The table below asks FindTeamInDivision for slots 1 to 5 in Division1,
            // Division2, Division4 and Division6 and slots 1 to 4 in Division3 and Division5: 28
            // team slots in all, matching the 14 games per week.
            Division Division1 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            Division Division2 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
            Division Division3 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2];
            Division Division4 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            Division Division5 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];
            Division Division6 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2];

            // Week 1
            GetGames().Add(new Game(FindTeamInDivision(Division6, 5), FindTeamInDivision(Division5, 2), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 5), FindTeamInDivision(Division3, 2), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 2), FindTeamInDivision(Division5, 3), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 1), FindTeamInDivision(Division2, 2), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 3), FindTeamInDivision(Division1, 1), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 2), FindTeamInDivision(Division6, 1), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 1), FindTeamInDivision(Division1, 4), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 4), FindTeamInDivision(Division1, 5), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 3), FindTeamInDivision(Division6, 4), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 3), FindTeamInDivision(Division4, 4), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 3), FindTeamInDivision(Division3, 1), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 4), FindTeamInDivision(Division3, 4), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 1), FindTeamInDivision(Division4, 5), Enums.GameType.RegularSeason, 01));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 2), FindTeamInDivision(Division1, 3), Enums.GameType.RegularSeason, 01));

            // Week 2
            GetGames().Add(new Game(FindTeamInDivision(Division6, 1), FindTeamInDivision(Division6, 5), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 1), FindTeamInDivision(Division5, 1), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 2), FindTeamInDivision(Division6, 4), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 2), FindTeamInDivision(Division4, 3), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 4), FindTeamInDivision(Division3, 3), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 2), FindTeamInDivision(Division2, 4), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 2), FindTeamInDivision(Division3, 1), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 2), FindTeamInDivision(Division2, 1), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 1), FindTeamInDivision(Division4, 5), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 5), FindTeamInDivision(Division2, 3), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 3), FindTeamInDivision(Division6, 3), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 3), FindTeamInDivision(Division5, 4), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 2), FindTeamInDivision(Division4, 4), Enums.GameType.RegularSeason, 02));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 4), FindTeamInDivision(Division1, 5), Enums.GameType.RegularSeason, 02));

            // Week 3
            GetGames().Add(new Game(FindTeamInDivision(Division6, 4), FindTeamInDivision(Division6, 1), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 3), FindTeamInDivision(Division3, 2), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 4), FindTeamInDivision(Division3, 3), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 3), FindTeamInDivision(Division4, 1), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 3), FindTeamInDivision(Division1, 1), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 5), FindTeamInDivision(Division6, 2), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 1), FindTeamInDivision(Division3, 4), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 4), FindTeamInDivision(Division5, 3), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 5), FindTeamInDivision(Division1, 2), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 4), FindTeamInDivision(Division5, 1), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 1), FindTeamInDivision(Division2, 2), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 3), FindTeamInDivision(Division1, 4), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 5), FindTeamInDivision(Division2, 5), Enums.GameType.RegularSeason, 03));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 2), FindTeamInDivision(Division4, 2), Enums.GameType.RegularSeason, 03));

            // Week 4
            GetGames().Add(new Game(FindTeamInDivision(Division5, 1), FindTeamInDivision(Division5, 2), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 2), FindTeamInDivision(Division1, 1), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 5), FindTeamInDivision(Division6, 4), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 5), FindTeamInDivision(Division3, 4), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 3), FindTeamInDivision(Division4, 3), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 2), FindTeamInDivision(Division3, 2), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 4), FindTeamInDivision(Division1, 3), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 1), FindTeamInDivision(Division5, 4), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 5), FindTeamInDivision(Division2, 1), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 1), FindTeamInDivision(Division3, 1), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 4), FindTeamInDivision(Division4, 4), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 3), FindTeamInDivision(Division2, 3), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 2), FindTeamInDivision(Division4, 5), Enums.GameType.RegularSeason, 04));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 2), FindTeamInDivision(Division6, 3), Enums.GameType.RegularSeason, 04));

            // Week 5
            GetGames().Add(new Game(FindTeamInDivision(Division3, 2), FindTeamInDivision(Division1, 4), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 1), FindTeamInDivision(Division5, 3), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 3), FindTeamInDivision(Division1, 2), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 5), FindTeamInDivision(Division2, 2), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 3), FindTeamInDivision(Division5, 1), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 4), FindTeamInDivision(Division6, 1), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 3), FindTeamInDivision(Division4, 2), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 1), FindTeamInDivision(Division2, 4), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 4), FindTeamInDivision(Division5, 2), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 4), FindTeamInDivision(Division6, 2), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 4), FindTeamInDivision(Division6, 5), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 1), FindTeamInDivision(Division4, 1), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 3), FindTeamInDivision(Division2, 5), Enums.GameType.RegularSeason, 05));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 3), FindTeamInDivision(Division1, 5), Enums.GameType.RegularSeason, 05));

            // Week 6
            GetGames().Add(new Game(FindTeamInDivision(Division1, 5), FindTeamInDivision(Division1, 3), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 1), FindTeamInDivision(Division6, 2), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 2), FindTeamInDivision(Division2, 3), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 4), FindTeamInDivision(Division3, 3), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 5), FindTeamInDivision(Division4, 3), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 4), FindTeamInDivision(Division2, 1), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 2), FindTeamInDivision(Division6, 1), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 3), FindTeamInDivision(Division4, 5), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 3), FindTeamInDivision(Division6, 5), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 4), FindTeamInDivision(Division3, 2), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 4), FindTeamInDivision(Division5, 4), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 1), FindTeamInDivision(Division4, 2), Enums.GameType.RegularSeason, 06));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 1), FindTeamInDivision(Division4, 4), Enums.GameType.RegularSeason, 06));
            // Division1 slots 1 and 2 meet here with slot 1 first; week 12 repeats the pairing
            // with the arguments reversed.
            GetGames().Add(new Game(FindTeamInDivision(Division1, 1), FindTeamInDivision(Division1, 2), Enums.GameType.RegularSeason, 06));

            // Week 7
            GetGames().Add(new Game(FindTeamInDivision(Division3, 2), FindTeamInDivision(Division3, 1), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 3), FindTeamInDivision(Division5, 1), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 2), FindTeamInDivision(Division2, 4), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 2), FindTeamInDivision(Division3, 4), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 3), FindTeamInDivision(Division1, 4), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 5), FindTeamInDivision(Division6, 4), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 2), FindTeamInDivision(Division2, 3), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 5), FindTeamInDivision(Division6, 3), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 2), FindTeamInDivision(Division2, 5), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 4), FindTeamInDivision(Division5, 3), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 1), FindTeamInDivision(Division1, 5), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 2), FindTeamInDivision(Division1, 1), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 1), FindTeamInDivision(Division3, 3), Enums.GameType.RegularSeason, 07));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 4), FindTeamInDivision(Division4, 1), Enums.GameType.RegularSeason, 07));

            // Week 8
            GetGames().Add(new Game(FindTeamInDivision(Division2, 5), FindTeamInDivision(Division1, 3), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 3), FindTeamInDivision(Division2, 2), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 3), FindTeamInDivision(Division6, 3), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 5), FindTeamInDivision(Division2, 4), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 5), FindTeamInDivision(Division4, 4), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 4), FindTeamInDivision(Division4, 2), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 4), FindTeamInDivision(Division6, 2), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 1), FindTeamInDivision(Division5, 3), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 2), FindTeamInDivision(Division6, 1), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 4), FindTeamInDivision(Division1, 2), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 4), FindTeamInDivision(Division5, 2), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 1), FindTeamInDivision(Division1, 5), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 1), FindTeamInDivision(Division4, 3), Enums.GameType.RegularSeason, 08));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 1), FindTeamInDivision(Division3, 1), Enums.GameType.RegularSeason, 08));

            // Week 9
            GetGames().Add(new Game(FindTeamInDivision(Division1, 5), FindTeamInDivision(Division1, 4), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 4), FindTeamInDivision(Division1, 2), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 3), FindTeamInDivision(Division4, 5), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 3), FindTeamInDivision(Division3, 2), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 3), FindTeamInDivision(Division1, 3), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 3), FindTeamInDivision(Division6, 5), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 1), FindTeamInDivision(Division6, 4), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 2), FindTeamInDivision(Division5, 1), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 1), FindTeamInDivision(Division2, 2), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 1), FindTeamInDivision(Division3, 4), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 1), FindTeamInDivision(Division2, 5), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 3), FindTeamInDivision(Division2, 1), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 4), FindTeamInDivision(Division5, 4), Enums.GameType.RegularSeason, 09));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 2), FindTeamInDivision(Division6, 2), Enums.GameType.RegularSeason, 09));

            // Week 10
            GetGames().Add(new Game(FindTeamInDivision(Division2, 2), FindTeamInDivision(Division2, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 3), FindTeamInDivision(Division3, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 1), FindTeamInDivision(Division5, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 1), FindTeamInDivision(Division2, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 1), FindTeamInDivision(Division4, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 4), FindTeamInDivision(Division6, 3), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 2), FindTeamInDivision(Division6, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 4), FindTeamInDivision(Division2, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 2), FindTeamInDivision(Division1, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 2), FindTeamInDivision(Division4, 4), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 1), FindTeamInDivision(Division3, 2), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 4), FindTeamInDivision(Division3, 1), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 3), FindTeamInDivision(Division4, 5), Enums.GameType.RegularSeason, 10));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 3), FindTeamInDivision(Division5, 2), Enums.GameType.RegularSeason, 10));

            // Week 11
            GetGames().Add(new Game(FindTeamInDivision(Division1, 4), FindTeamInDivision(Division1, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 4), FindTeamInDivision(Division1, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 5), FindTeamInDivision(Division5, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 2), FindTeamInDivision(Division5, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 4), FindTeamInDivision(Division2, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 3), FindTeamInDivision(Division2, 1), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 4), FindTeamInDivision(Division4, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 5), FindTeamInDivision(Division4, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 4), FindTeamInDivision(Division6, 4), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 5), FindTeamInDivision(Division2, 2), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 1), FindTeamInDivision(Division6, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 2), FindTeamInDivision(Division3, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 1), FindTeamInDivision(Division5, 3), Enums.GameType.RegularSeason, 11));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 5), FindTeamInDivision(Division4, 1), Enums.GameType.RegularSeason, 11));

            // Week 12
            GetGames().Add(new Game(FindTeamInDivision(Division6, 3), FindTeamInDivision(Division3, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 5), FindTeamInDivision(Division4, 3), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 2), FindTeamInDivision(Division4, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 1), FindTeamInDivision(Division4, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 5), FindTeamInDivision(Division2, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 5), FindTeamInDivision(Division6, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 3), FindTeamInDivision(Division6, 2), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 3), FindTeamInDivision(Division2, 1), Enums.GameType.RegularSeason, 12));
            // Reverses the week 6 pairing of Division1 slots 1 and 2, so that pair meets twice
            // with the constructor arguments swapped. Division6 slots 1 and 2 follow the same
            // pattern in weeks 1 and 15.
            GetGames().Add(new Game(FindTeamInDivision(Division1, 2), FindTeamInDivision(Division1, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 3), FindTeamInDivision(Division1, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 2), FindTeamInDivision(Division5, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 5), FindTeamInDivision(Division5, 1), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 2), FindTeamInDivision(Division6, 4), Enums.GameType.RegularSeason, 12));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 1), FindTeamInDivision(Division1, 3), Enums.GameType.RegularSeason, 12));

            // Week 13
            GetGames().Add(new Game(FindTeamInDivision(Division1, 5), FindTeamInDivision(Division5, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 4), FindTeamInDivision(Division2, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 4), FindTeamInDivision(Division4, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 3), FindTeamInDivision(Division1, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 1), FindTeamInDivision(Division2, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 4), FindTeamInDivision(Division6, 5), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 4), FindTeamInDivision(Division3, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 3), FindTeamInDivision(Division5, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 4), FindTeamInDivision(Division2, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 1), FindTeamInDivision(Division4, 1), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 2), FindTeamInDivision(Division3, 2), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 1), FindTeamInDivision(Division1, 4), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 2), FindTeamInDivision(Division4, 3), Enums.GameType.RegularSeason, 13));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 1), FindTeamInDivision(Division6, 3), Enums.GameType.RegularSeason, 13));

            // Week 14
            GetGames().Add(new Game(FindTeamInDivision(Division1, 1), FindTeamInDivision(Division1, 3), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 4), FindTeamInDivision(Division2, 5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 5), FindTeamInDivision(Division4, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 2), FindTeamInDivision(Division1, 5), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 1), FindTeamInDivision(Division6, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 3), FindTeamInDivision(Division5, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 3), FindTeamInDivision(Division6, 2), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 3), FindTeamInDivision(Division6, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 3), FindTeamInDivision(Division4, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 4), FindTeamInDivision(Division3, 1), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 5), FindTeamInDivision(Division4, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 2), FindTeamInDivision(Division1, 4), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 2), FindTeamInDivision(Division3, 3), Enums.GameType.RegularSeason, 14));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 2), FindTeamInDivision(Division2, 1), Enums.GameType.RegularSeason, 14));

            // Week 15
            GetGames().Add(new Game(FindTeamInDivision(Division1, 4), FindTeamInDivision(Division1, 1), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 4), FindTeamInDivision(Division4, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 1), FindTeamInDivision(Division3, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 2), FindTeamInDivision(Division6, 5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 1), FindTeamInDivision(Division6, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 3), FindTeamInDivision(Division1, 5), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 1), FindTeamInDivision(Division2, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 2), FindTeamInDivision(Division3, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 5), FindTeamInDivision(Division2, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 4), FindTeamInDivision(Division5, 4), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 3), FindTeamInDivision(Division5, 1), Enums.GameType.RegularSeason, 15));
            // Reverse of week 1's Division6 game between slots 2 and 1.
            GetGames().Add(new Game(FindTeamInDivision(Division6, 1), FindTeamInDivision(Division6, 2), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 3), FindTeamInDivision(Division2, 3), Enums.GameType.RegularSeason, 15));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 5), FindTeamInDivision(Division5, 2), Enums.GameType.RegularSeason, 15));

            // Week 16
            GetGames().Add(new Game(FindTeamInDivision(Division5, 1), FindTeamInDivision(Division1, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 2), FindTeamInDivision(Division4, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 3), FindTeamInDivision(Division2, 4), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 4), FindTeamInDivision(Division6, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 4), FindTeamInDivision(Division1, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 2), FindTeamInDivision(Division5, 3), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division4, 2), FindTeamInDivision(Division4, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 1), FindTeamInDivision(Division3, 2), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 4), FindTeamInDivision(Division2, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division5, 4), FindTeamInDivision(Division4, 5), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division6, 3), FindTeamInDivision(Division6, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division1, 5), FindTeamInDivision(Division1, 1), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division3, 3), FindTeamInDivision(Division3, 4), Enums.GameType.RegularSeason, 16));
            GetGames().Add(new Game(FindTeamInDivision(Division2, 2), FindTeamInDivision(Division2, 1), Enums.GameType.RegularSeason, 16));

            // Called once, after all 224 fixed games exist, with 16, the same value
            // BuildRegularSeason uses after its second pass. There is no intermediate call here,
            // because no games are generated in stages.
            TallyTeamHomeAwayGames(league, 16);
        }
    }
}
