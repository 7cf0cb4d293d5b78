/*
 * Builds a season's regular-season schedule in one of five formats. Each format starts by
 * resetting the season, the game list, the playoff games and the award lists. It then creates Game
 * records from nested loops over the league's teams, filtered by division, conference, last-year
 * standings groups and per-team count checks, and calls TallyTeamHomeAwayGames with a number after
 * each stage. Weeks are then assigned in repeated passes, each game keeping the week FindOpenWeek
 * proposes only when a check over the games already listed passes. Finally, whole weeks are
 * swapped at random until HasLongHomeStreak and HasBackToBackMatchup both return false or a try
 * limit is reached. Season parity, where used, and the week count come from
 * SessionState.CurrentLeague rather than from the method arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ProtoBuf;

namespace PFS
{
    public sealed partial class Schedule
    {
        #region Prescheduled Games

        /// <summary>
        /// Division-rotation format: every intra-division pairing is created twice, once at each
        /// home. Cross-conference games chosen by standings group are then added while the count
        /// checks at 7 allow it.
        /// </summary>
        private void BuildDivisionRotation(int season, League league)
        {
            // Setup Variables

            this.SetSeason(season);
            // A new list replaces any games from an earlier build, and every later stage both adds
            // to and reads from this same list.
            this.SetGames(new List<Game>());
            // GameDataUtilities.CreateInstances builds seven Game objects for the playoff slots.
            // The cast to Game[] throws if that helper returns any other array type.
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            // The weekly award lists and Pro Bowl lists start empty for the new season.
            this.SetOffensivePlayerOfWeek(new List<Int32>());
            this.SetDefensivePlayerOfWeek(new List<Int32>());
            this.SetAfcProBowl(new List<Int32>());
            this.SetNfcProBowl(new List<Int32>());

            List<Team> values = league.GetTeams();

            // Sorting by TeamID fixes the order in which the loops visit teams. That order matters
            // because each added game changes the count checks for every later pair.
            List<Team> ordered = values.OrderBy(d => d.TeamID).ToList();

            // DIVISION
            foreach (Team home in ordered)
            {
                // Comparing every team against every other visits each pair twice, once in each
                // home/away role.
                foreach (Team away in ordered)
                {
                    // Both division and conference must match, so equal division values in
                    // different conferences stay apart. Example: a four-team division yields 4 × 3
                    // = 12 games, three home and three away for each team.
                    if (away.TeamID != home.TeamID && away.Division == home.Division && away.Conference == home.Conference)
                    {
                        Game game = new Game
                        {
                            HomeTeamID = home.TeamID,
                            AwayTeamID = away.TeamID,
                            GameType = Enums.GameType.RegularSeason
                        };
                        this.GetGames().Add(game);
                    }
                }
            }

            // Called with 10 after the division stage; the value passed rises with each stage, to
            // 13 after the cross-conference stage.
            this.TallyTeamHomeAwayGames(league, 10);
            // NON-CONFERENCE
            if (SessionState.CurrentLeague.GetCurrentSeason() % 2 == 0)
            {
                // The branch is picked by the parity of the current league's season, not by the
                // season argument. Even seasons loop over home teams first and take the group from
                // the home team's standing. Odd seasons mirror both choices, so the host side of a
                // pairing can differ between even and odd seasons.
                foreach (Team home in ordered.OrderBy(d => d.TeamID))
                {
                    foreach (Team away in ordered.OrderBy(d => d.TeamID))
                    {
                        // A pair qualifies only across conferences, when the away team's last-year
                        // standing is in GetRotationGroup of the home team's standing, when
                        // HasMatchup returns false, and while neither count check at 7 returns
                        // true.
                        if (away.TeamID != home.TeamID &&
                            away.Conference != home.Conference &&
                            GetRotationGroup(home.LastYearStandings).Contains(away.LastYearStandings) &&
                            !this.HasMatchup(away.TeamID, home.TeamID) && !this.HasMinimumTeamGames(home.TeamID, 7) &&
                            !this.HasMinimumOpponentGames(away.TeamID, 7))
                        {
                            Game game = new Game
                            {
                                HomeTeamID = home.TeamID,
                                AwayTeamID = away.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            };
                            // The game is added at once, so the next inner iteration already sees
                            // it in HasMatchup and in the count checks. Teams with lower IDs
                            // therefore reach their counts first.
                            this.GetGames().Add(game);
                        }
                    }
                }
            }
            else
            {
                // In odd seasons the away team is the outer loop, so the away team's last-year
                // standing picks the rotation group.
                foreach (Team away in ordered.OrderBy(d => d.TeamID))
                {
                    foreach (Team home in ordered.OrderBy(d => d.TeamID))
                    {
                        // These are the even-branch filters with the roles mirrored; HasMatchup
                        // receives the home ID first here, the reverse of the even branch.
                        if (home.TeamID != away.TeamID &&
                            home.Conference !=
                            away.Conference &&
                            GetRotationGroup(away.LastYearStandings).Contains(home.LastYearStandings) &&
                            !this.HasMatchup(home.TeamID, away.TeamID) && !this.HasMinimumTeamGames(home.TeamID, 7) &&
                            !this.HasMinimumOpponentGames(away.TeamID, 7))
                        {
                            Game game = new Game
                            {
                                HomeTeamID = home.TeamID,
                                AwayTeamID = away.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            };
                            this.GetGames().Add(game);
                        }
                    }
                }
            }

            // Called with 13 once the cross-conference stage has finished adding games.
            this.TallyTeamHomeAwayGames(league, 13);


            // Choose random Spot.
            for (var j = 1; true; j++)
            {
                // Every tenth pass resets all week numbers to 0, so placement starts over instead
                // of building on the earlier passes' assignments.
                if (j % 10 == 0)
                    foreach (Game g in this.GetGames())
                        g.WeekNumber = 0;

                // Stays false unless the filtered sequence below yields at least one game; a pass
                // that yields none is the loop's only exit.
                bool works = false;

                // Games are visited in GetGameSeedG order, and only those IsPreseasonWeekH accepts
                // are kept. The query is re-evaluated every pass, so weeks set earlier change what
                // it returns.
                foreach (Game target in this.GetGames().OrderBy(GetGameSeedG).Where(IsPreseasonWeekH))
                {
                    // A fresh SlotPlacementA per game carries the two team IDs and the candidate
                    // week that MatchesWeek and ExcludesBothTeams read.
                    var v = new Schedule.SlotPlacementA();
                    v.FirstTeamId = target.HomeTeamID;
                    v.SecondTeamId = target.AwayTeamID;
                    works = true;
                    // FindOpenWeek proposes a week from the two team IDs; the game only receives
                    // it if the check below passes.
                    v.Week = this.FindOpenWeek(v.FirstTeamId, v.SecondTeamId);

                    // All over an empty sequence is true, so a week with no games always passes.
                    // If any game selected by MatchesWeek fails ExcludesBothTeams, this game keeps
                    // its current week and is retried on a later pass.
                    bool ok = this.GetGames().Where(v.MatchesWeek).All(v.ExcludesBothTeams);

                    if (ok)
                    {
                        target.WeekNumber = v.Week;
                    }
                }

                // The loop has no counter limit; it ends only on a pass where the filter selects
                // no game.
                if (works == false)
                    break;
            }

            // Up to 1000 random week swaps run here, and the acceptance test loosens over time.
            // After 5 tries a layout passes only if HasLongHomeStreak(3) and HasBackToBackMatchup
            // are both false. After 300 tries a streak check of 4 is used, and after 600 tries one
            // of 5.
            for (int counter = 0; counter < 1000; counter++)
            {
                // The test runs before each swap, so iterations 0 to 5 always swap, and at least
                // six swaps happen even if the first layout already passes. If all 1000 iterations
                // run, the layout after the last swap is kept untested.
                if (counter > 5 && !this.HasLongHomeStreak(3) && !this.HasBackToBackMatchup())
                    break;
                if (counter > 300 && !this.HasLongHomeStreak(4) && !this.HasBackToBackMatchup())
                    break;
                if (counter > 600 && !this.HasLongHomeStreak(5) && !this.HasBackToBackMatchup())
                    break;


                // Reshuffle code.
                int romanes = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                // Both weeks are drawn with NextIntBetween from 1 and the league's regular-season
                // week count. If the two draws are equal, the loop below changes nothing.
                int romanes2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());

                // Example: weeks 3 and 7 are drawn. Each game in week 3 moves to week 7, and each
                // game in week 7 moves to week 3.
                foreach (Game game in this.GetGames())
                {
                    if (game.WeekNumber == romanes)
                    {
                        game.WeekNumber = romanes2;
                    }

                    else if (game.WeekNumber == romanes2)
                    {
                        // The else-if checks each game only once, so a game just moved from week 3
                        // into week 7 is not moved back.
                        game.WeekNumber = romanes;
                    }
                }
            }
        }
        #endregion

        #region Prescheduled Games

        /// <summary>
        /// Round-robin format: every team is weighed against every other in both roles, with no
        /// division or conference filter, until the count checks at 7 stop further games. Weeks are
        /// then placed and reshuffled as in the other formats.
        /// </summary>
        private void BuildFullRoundRobin(int season, League league)
        {
            // Setup Variables

            this.SetSeason(season);
            // The old game list is dropped so this format's pair loop starts from zero games.
            this.SetGames(new List<Game>());
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            this.SetOffensivePlayerOfWeek(new List<Int32>());
            this.SetDefensivePlayerOfWeek(new List<Int32>());
            this.SetAfcProBowl(new List<Int32>());
            this.SetNfcProBowl(new List<Int32>());

            List<Team> values = league.GetTeams();

            List<Team> ordered = values.OrderBy(d => d.TeamID).ToList();


            // The pair loops sort by LastYearStandings instead of TeamID, so teams with lower
            // standing values fill their counts first. OrderBy is stable, so teams with equal
            // standings keep TeamID order.
            foreach (Team home in ordered.OrderBy(d => d.LastYearStandings))
            {
                foreach (Team away in ordered.OrderBy(d => d.LastYearStandings))
                {
                    // A pair is added only when HasMatchup returns false and neither count check
                    // at 7 is met. The number of opponents each team gets therefore comes from
                    // those checks, not from the loop.
                    if (away.TeamID != home.TeamID &&
                        !this.HasMatchup(away.TeamID, home.TeamID) && !this.HasMinimumTeamGames(home.TeamID, 7) &&
                        !this.HasMinimumOpponentGames(away.TeamID, 7))
                    {
                        Game game = new Game
                        {
                            HomeTeamID = home.TeamID,
                            AwayTeamID = away.TeamID,
                            GameType = Enums.GameType.RegularSeason
                        };
                        // Each addition is visible at once to the checks for every later pair in
                        // the loop.
                        this.GetGames().Add(game);
                    }
                }
            }

            // Called once with 13, the same value the division rotation reaches after its second
            // stage.
            this.TallyTeamHomeAwayGames(league, 13);

            // Choose random Spot.
            for (var j = 1; true; j++)
            {
                // Every tenth pass clears all weeks to 0 and placement restarts from an empty
                // layout.
                if (j % 10 == 0)
                    foreach (Game g in this.GetGames())
                        g.WeekNumber = 0;

                bool works = false;

                // Games are visited in GetGameSeedH order, filtered by IsPreseasonWeekI; this pass
                // therefore has the same structure as the division rotation's but uses its own
                // helpers.
                foreach (Game target in this.GetGames().OrderBy(GetGameSeedH).Where(IsPreseasonWeekI))
                {
                    var v = new Schedule.SlotPlacementB();
                    v.FirstTeamId = target.HomeTeamID;
                    v.SecondTeamId = target.AwayTeamID;
                    works = true;
                    // The week from FindOpenWeek is only a proposal until the check over the
                    // listed games succeeds.
                    v.Week = this.FindOpenWeek(v.FirstTeamId, v.SecondTeamId);

                    // A game whose proposed week fails this check stays as it is and is offered
                    // again on the next pass.
                    bool ok = this.GetGames().Where(v.MatchesWeek).All(v.ExcludesBothTeams);

                    if (ok)
                    {
                        target.WeekNumber = v.Week;
                    }
                }

                // This is the only exit from the placement loop: a pass in which IsPreseasonWeekI
                // left no game to visit.
                if (works == false)
                    break;
            }

            // The acceptance thresholds are the same as in the other formats: streak checks of 3,
            // then 4 after 300 tries, then 5 after 600, each paired with HasBackToBackMatchup.
            for (int counter = 0; counter < 1000; counter++)
            {
                if (counter > 5 && !this.HasLongHomeStreak(3) && !this.HasBackToBackMatchup())
                    break;
                if (counter > 300 && !this.HasLongHomeStreak(4) && !this.HasBackToBackMatchup())
                    break;
                if (counter > 600 && !this.HasLongHomeStreak(5) && !this.HasBackToBackMatchup())
                    break;


                // Reshuffle code.
                int romanes = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                // A second random week; drawing the same week twice makes this iteration a no-op.
                int romanes2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());

                // All games in the two drawn weeks trade places as whole weeks, so each week keeps
                // the same set of games together.
                foreach (Game game in this.GetGames())
                {
                    if (game.WeekNumber == romanes)
                    {
                        game.WeekNumber = romanes2;
                    }

                    else if (game.WeekNumber == romanes2)
                    {
                        game.WeekNumber = romanes;
                    }
                }
            }
        }
        #endregion

        #region Prescheduled Games

        /// <summary>
        /// Division-and-conference format: division home-and-away pairs come first. Next is a
        /// cross-conference stage by GetPairingGroup with count checks at 5, then same-conference
        /// games between divisions with count checks at 7. TallyTeamHomeAwayGames is called with 6,
        /// 10 and 14 along the way.
        /// </summary>
        private void BuildDivisionAndConferenceRotation(int season, League league)
        {
            // Setup Variables

            this.SetSeason(season);
            // The game list is replaced so the three matchup stages start from an empty list.
            this.SetGames(new List<Game>());
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            this.SetOffensivePlayerOfWeek(new List<Int32>());
            this.SetDefensivePlayerOfWeek(new List<Int32>());
            this.SetAfcProBowl(new List<Int32>());
            this.SetNfcProBowl(new List<Int32>());

            List<Team> values = league.GetTeams();

            // TeamID order drives every stage of this format, so teams with lower IDs meet their
            // count limits first.
            List<Team> ordered = values.OrderBy(d => d.TeamID).ToList();


            // DIVISION
            foreach (Team home in ordered)
            {
                foreach (Team away in ordered)
                {
                    // Same division and same conference yields each division opponent twice, once
                    // home and once away.
                    if (away.TeamID != home.TeamID && away.Division == home.Division && away.Conference == home.Conference)
                    {
                        Game game = new Game
                        {
                            HomeTeamID = home.TeamID,
                            AwayTeamID = away.TeamID,
                            GameType = Enums.GameType.RegularSeason
                        };
                        this.GetGames().Add(game);
                    }
                }
            }

            // Called with 6 here, a lower value than the 10 the division rotation uses after the
            // same stage.
            this.TallyTeamHomeAwayGames(league, 6);
            // NON-CONFERENCE
            if (SessionState.CurrentLeague.GetCurrentSeason() % 2 == 0)
            {
                // Season parity from the current league again decides whether home or away teams
                // form the outer loop.
                foreach (Team home in ordered.OrderBy(d => d.TeamID))
                {
                    foreach (Team away in ordered.OrderBy(d => d.TeamID))
                    {
                        // GetPairingGroup replaces GetRotationGroup here, and the count checks
                        // stop at 5 instead of 7.
                        if (away.TeamID != home.TeamID &&
                            away.Conference != home.Conference &&
                            this.GetPairingGroup(home.LastYearStandings).Contains(away.LastYearStandings) &&
                            !this.HasMatchup(away.TeamID, home.TeamID) && !this.HasMinimumTeamGames(home.TeamID, 5) &&
                            !this.HasMinimumOpponentGames(away.TeamID, 5))
                        {
                            Game game = new Game
                            {
                                HomeTeamID = home.TeamID,
                                AwayTeamID = away.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            };
                            this.GetGames().Add(game);
                        }
                    }
                }
            }
            else
            {
                // Odd seasons take the group from the away team's last-year standing and iterate
                // away teams first.
                foreach (Team away in ordered.OrderBy(d => d.TeamID))
                {
                    foreach (Team home in ordered.OrderBy(d => d.TeamID))
                    {
                        if (home.TeamID != away.TeamID &&
                            home.Conference !=
                            away.Conference &&
                            this.GetPairingGroup(away.LastYearStandings).Contains(home.LastYearStandings) &&
                            !this.HasMatchup(home.TeamID, away.TeamID) && !this.HasMinimumTeamGames(home.TeamID, 5) &&
                            !this.HasMinimumOpponentGames(away.TeamID, 5))
                        {
                            Game game = new Game
                            {
                                HomeTeamID = home.TeamID,
                                AwayTeamID = away.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            };
                            this.GetGames().Add(game);
                        }
                    }
                }
            }


            // INTERdivisional games.
            this.TallyTeamHomeAwayGames(league, 10);
            // The same parity rule chooses the loop order for the intra-conference stage as well.
            if (SessionState.CurrentLeague.GetCurrentSeason() % 2 == 0)
            {
                foreach (Team home in ordered.OrderBy(d => d.TeamID))
                {
                    foreach (Team away in ordered.OrderBy(d => d.TeamID))
                    {
                        // Same conference but a different division; HasMatchup keeps a pair from
                        // being added twice, and the count checks at 7 bound each team's total so
                        // far.
                        if (away.TeamID != home.TeamID &&
                            away.Conference == home.Conference &&
                            away.Division != home.Division &&
                            !this.HasMatchup(away.TeamID, home.TeamID) && !this.HasMinimumTeamGames(home.TeamID, 7) &&
                            !this.HasMinimumOpponentGames(away.TeamID, 7))
                        {
                            Game game = new Game
                            {
                                HomeTeamID = home.TeamID,
                                AwayTeamID = away.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            };
                            this.GetGames().Add(game);
                        }
                    }
                }
            }
            else
            {
                // In odd seasons the away team leads the loop here, mirroring the even branch.
                foreach (Team away in ordered.OrderBy(d => d.TeamID))
                {
                    foreach (Team home in ordered.OrderBy(d => d.TeamID))
                    {
                        // The filters are the same as in the even branch, with HasMatchup
                        // receiving the home ID first.
                        if (home.TeamID != away.TeamID &&
                            home.Conference == away.Conference &&
                            home.Division != away.Division &&
                            !this.HasMatchup(home.TeamID, away.TeamID) && !this.HasMinimumTeamGames(home.TeamID, 7) &&
                            !this.HasMinimumOpponentGames(away.TeamID, 7))
                        {
                            Game game = new Game
                            {
                                HomeTeamID = home.TeamID,
                                AwayTeamID = away.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            };
                            this.GetGames().Add(game);
                        }
                    }
                }
            }

            // Called with 14 once all three stages have added their games.
            this.TallyTeamHomeAwayGames(league, 14);

            // Choose random Spot.
            for (var i = 1; true; i++)
            {
                // Every tenth pass resets all weeks so placement starts fresh.
                if (i % 10 == 0)
                    foreach (Game g in this.GetGames())
                        g.WeekNumber = 0;

                bool works = false;

                // Games are visited in GetGameSeedI order, filtered by IsPreseasonWeekJ, and the
                // query is rebuilt each pass.
                foreach (Game target in this.GetGames().OrderBy(GetGameSeedI).Where(IsPreseasonWeekJ))
                {
                    // SlotPlacementC carries this game's team IDs and proposed week for the check
                    // below.
                    var v = new Schedule.SlotPlacementC();
                    v.FirstTeamId = target.HomeTeamID;
                    v.SecondTeamId = target.AwayTeamID;
                    works = true;
                    v.Week = this.FindOpenWeek(v.FirstTeamId, v.SecondTeamId);

                    // The proposed week sticks only when every game MatchesWeek selects passes
                    // ExcludesBothTeams.
                    bool ok = this.GetGames().Where(v.MatchesWeek).All(v.ExcludesBothTeams);

                    if (ok)
                    {
                        target.WeekNumber = v.Week;
                    }
                }

                // The loop exits only when no game passes the filter in a pass; there is no
                // iteration limit.
                if (works == false)
                    break;
            }

            // The reshuffle runs at most 1000 times, with looser streak thresholds after 300 and
            // 600 tries.
            for (int counter = 0; counter < 1000; counter++)
            {
                // Because this check runs before the swap, the first six iterations always swap.
                if (counter > 5 && !this.HasLongHomeStreak(3) && !this.HasBackToBackMatchup())
                    break;
                if (counter > 300 && !this.HasLongHomeStreak(4) && !this.HasBackToBackMatchup())
                    break;
                if (counter > 600 && !this.HasLongHomeStreak(5) && !this.HasBackToBackMatchup())
                    break;


                // Reshuffle code.
                int romanes = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                // Both weeks are drawn from 1 to the league's regular-season week count.
                int romanes2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());

                // Games in either drawn week switch to the other week; games in all other weeks
                // are untouched.
                foreach (Game game in this.GetGames())
                {
                    if (game.WeekNumber == romanes)
                    {
                        game.WeekNumber = romanes2;
                    }

                    else if (game.WeekNumber == romanes2)
                    {
                        game.WeekNumber = romanes;
                    }
                }
            }
        }
        #endregion

        #region Prescheduled Games


        /// <summary>
        /// Inter-conference format: the first two stages are the same as in the
        /// division-and-conference format. A third stage adds same-conference, cross-division games
        /// with count checks at 9 and no HasMatchup test, with TallyTeamHomeAwayGames called with
        /// 6, 10 and 18.
        /// </summary>
        private void BuildInterConferenceRotation(int season, League league)
        {
            // Setup Variables
            this.SetSeason(season);
            // A fresh game list, since this build reads counts from it throughout.
            this.SetGames(new List<Game>());
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            this.SetOffensivePlayerOfWeek(new List<Int32>());
            this.SetDefensivePlayerOfWeek(new List<Int32>());
            this.SetAfcProBowl(new List<Int32>());
            this.SetNfcProBowl(new List<Int32>());

            List<Team> values = league.GetTeams();

            List<Team> ordered = values.OrderBy(d => d.TeamID).ToList();

            // DIVISION
            foreach (Team home in ordered)
            {
                foreach (Team away in ordered)
                {
                    // Intra-division pairs in both roles, so each division opponent appears twice.
                    if (away.TeamID != home.TeamID && away.Division == home.Division && away.Conference == home.Conference)
                    {
                        Game game = new Game
                        {
                            HomeTeamID = home.TeamID,
                            AwayTeamID = away.TeamID,
                            GameType = Enums.GameType.RegularSeason
                        };
                        this.GetGames().Add(game);
                    }
                }
            }

            // Called with 6 after the division stage.
            this.TallyTeamHomeAwayGames(league, 6);
            // NON-CONFERENCE
            if (SessionState.CurrentLeague.GetCurrentSeason() % 2 == 0)
            {
                foreach (Team home in ordered.OrderBy(d => d.TeamID))
                {
                    foreach (Team away in ordered.OrderBy(d => d.TeamID))
                    {
                        // Cross-conference pairs come from GetPairingGroup of the home team's
                        // standing, and the count checks stop at 5.
                        if (away.TeamID != home.TeamID &&
                            away.Conference != home.Conference &&
                            this.GetPairingGroup(home.LastYearStandings).Contains(away.LastYearStandings) &&
                            !this.HasMatchup(away.TeamID, home.TeamID) && !this.HasMinimumTeamGames(home.TeamID, 5) &&
                            !this.HasMinimumOpponentGames(away.TeamID, 5))
                        {
                            Game game = new Game
                            {
                                HomeTeamID = home.TeamID,
                                AwayTeamID = away.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            };
                            this.GetGames().Add(game);
                        }
                    }
                }
            }
            else
            {
                foreach (Team away in ordered.OrderBy(d => d.TeamID))
                {
                    foreach (Team home in ordered.OrderBy(d => d.TeamID))
                    {
                        // In odd seasons the group comes from the away team's standing and the
                        // loops run with away teams outside.
                        if (home.TeamID != away.TeamID &&
                            home.Conference !=
                            away.Conference &&
                            this.GetPairingGroup(away.LastYearStandings).Contains(home.LastYearStandings) &&
                            !this.HasMatchup(home.TeamID, away.TeamID) && !this.HasMinimumTeamGames(home.TeamID, 5) &&
                            !this.HasMinimumOpponentGames(away.TeamID, 5))
                        {
                            Game game = new Game
                            {
                                HomeTeamID = home.TeamID,
                                AwayTeamID = away.TeamID,
                                GameType = Enums.GameType.RegularSeason
                            };
                            this.GetGames().Add(game);
                        }
                    }
                }
            }

            // INTERdivisional games.
            this.TallyTeamHomeAwayGames(league, 10);
            // This stage has no parity branch and no HasMatchup check, so only the count checks at
            // 9 limit it. A cross-division pair can be added in both home/away roles.
            foreach (Team home in ordered.OrderBy(d => d.TeamID))
            {
                foreach (Team away in ordered.OrderBy(d => d.TeamID))
                {
                    if (away.TeamID != home.TeamID &&
                        away.Conference == home.Conference &&
                        away.Division != home.Division &&
                        !this.HasMinimumTeamGames(home.TeamID, 9) &&
                        !this.HasMinimumOpponentGames(away.TeamID, 9))
                    {
                        Game game = new Game
                        {
                            HomeTeamID = home.TeamID,
                            AwayTeamID = away.TeamID,
                            GameType = Enums.GameType.RegularSeason
                        };
                        this.GetGames().Add(game);
                    }
                }
            }
            // Called with 18 once the cross-division stage has finished.
            this.TallyTeamHomeAwayGames(league, 18);

            // Choose random Spot.

            for (var l = 1; true; l++)
            {
                // Every tenth pass clears all weeks to 0 and restarts placement.
                if (l % 10 == 0)
                    foreach (Game g in this.GetGames())
                        g.WeekNumber = 0;

                bool works = false;

                // Games are visited in GetGameSeedJ order, filtered by IsPreseasonWeekK,
                // re-evaluated on every pass.
                foreach (Game target in this.GetGames().OrderBy(GetGameSeedJ).Where(IsPreseasonWeekK))
                {
                    // SlotPlacementE holds the pair and candidate week that MatchesWeek and
                    // ExcludesBothTeams read.
                    var v = new Schedule.SlotPlacementE();
                    v.FirstTeamId = target.HomeTeamID;
                    v.SecondTeamId = target.AwayTeamID;
                    works = true;
                    v.Week = this.FindOpenWeek(v.FirstTeamId, v.SecondTeamId);

                    // An empty match set passes All, so a week with no games accepts the game.
                    bool ok = this.GetGames().Where(v.MatchesWeek).All(v.ExcludesBothTeams);

                    if (ok)
                    {
                        target.WeekNumber = v.Week;
                    }
                }

                // The loop runs until a pass finds no game to visit.
                if (works == false)
                    break;
            }

            // Random week swaps run at most 1000 times, with the streak threshold relaxed after
            // 300 and 600 tries.
            for (int counter = 0; counter < 1000; counter++)
            {
                if (counter > 5 && !this.HasLongHomeStreak(3) && !this.HasBackToBackMatchup())
                    break;
                if (counter > 300 && !this.HasLongHomeStreak(4) && !this.HasBackToBackMatchup())
                    break;
                if (counter > 600 && !this.HasLongHomeStreak(5) && !this.HasBackToBackMatchup())
                    break;


                // Reshuffle code.
                int romanes = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                // Equal draws leave the layout unchanged for this iteration.
                int romanes2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());

                // Games in the two drawn weeks trade weeks; every other week stays as it was.
                foreach (Game game in this.GetGames())
                {
                    if (game.WeekNumber == romanes)
                    {
                        game.WeekNumber = romanes2;
                    }

                    else if (game.WeekNumber == romanes2)
                    {
                        game.WeekNumber = romanes;
                    }
                }
            }
        }
#endregion

        #region Prescheduled Games

        /// <summary>
        /// Conference round robin: every ordered pair within a conference becomes a game, with no
        /// count checks or HasMatchup test. Each conference opponent is therefore met twice, once
        /// at each home. Example: 16 teams in a conference give 16 × 15 = 240 games, 30 per team.
        /// </summary>
        private void BuildConferenceRoundRobin(int season, League league)
        {
            // Setup Variables
            this.SetSeason(season);
            this.SetGames(new List<Game>());
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            this.SetOffensivePlayerOfWeek(new List<Int32>());
            this.SetDefensivePlayerOfWeek(new List<Int32>());
            this.SetAfcProBowl(new List<Int32>());
            this.SetNfcProBowl(new List<Int32>());

            List<Team> values = league.GetTeams();

            // TeamID order fixes the order in which games are appended, and so the list order that
            // the placement passes start from.
            List<Team> ordered = values.OrderBy(d => d.TeamID).ToList();

            // CONFERENCE 
            foreach (Team home in ordered)
            {
                foreach (Team away in ordered)
                {
                    // Only the conference must match; division is ignored in this format.
                    if (away.TeamID != home.TeamID && away.Conference == home.Conference)
                    {
                        Game game = new Game
                        {
                            HomeTeamID = home.TeamID,
                            AwayTeamID = away.TeamID,
                            GameType = Enums.GameType.RegularSeason
                        };
                        this.GetGames().Add(game);
                    }
                }
            }

            // Called with 18 after the single conference stage.
            this.TallyTeamHomeAwayGames(league, 18);

            // Choose random Spot.

            for (var i = 1; true; i++)
            {
                // Every tenth pass wipes all weeks and placement begins again.
                if (i % 10 == 0)
                    foreach (Game g in this.GetGames())
                        g.WeekNumber = 0;

                bool works = false;

                // Games are visited in GetGameSeedK order, filtered by IsPreseasonWeekL.
                foreach (Game target in this.GetGames().OrderBy(GetGameSeedK).Where(IsPreseasonWeekL))
                {
                    // SlotPlacementD carries this game's teams and proposed week.
                    var v = new Schedule.SlotPlacementD();
                    v.FirstTeamId = target.HomeTeamID;
                    v.SecondTeamId = target.AwayTeamID;
                    works = true;
                    v.Week = this.FindOpenWeek(v.FirstTeamId, v.SecondTeamId);

                    // A failing week leaves the game's current week in place until a later pass.
                    bool ok = this.GetGames().Where(v.MatchesWeek).All(v.ExcludesBothTeams);

                    if (ok)
                    {
                        target.WeekNumber = v.Week;
                    }
                }

                // The only exit from this loop is a pass that selects no game.
                if (works == false)
                    break;
            }

            // The same three-tier acceptance and 1000-try limit as in the other formats applies
            // here.
            for (int counter = 0; counter < 1000; counter++)
            {
                if (counter > 5 && !this.HasLongHomeStreak(3) && !this.HasBackToBackMatchup())
                    break;
                if (counter > 300 && !this.HasLongHomeStreak(4) && !this.HasBackToBackMatchup())
                    break;
                if (counter > 600 && !this.HasLongHomeStreak(5) && !this.HasBackToBackMatchup())
                    break;


                // Reshuffle code.
                int romanes = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                // Both draws span 1 to the league's regular-season week count.
                int romanes2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());

                foreach (Game game in this.GetGames())
                {
                    if (game.WeekNumber == romanes)
                    {
                        game.WeekNumber = romanes2;
                    }

                    else if (game.WeekNumber == romanes2)
                    {
                        // Games from the second drawn week move to the first, completing the swap
                        // of the two weeks.
                        game.WeekNumber = romanes;
                    }
                }
            }
        }
#endregion



    }
}
