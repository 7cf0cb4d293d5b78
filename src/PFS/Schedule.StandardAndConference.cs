/*
 * Builds one season's regular-season schedule in one of several formats: standard,
 * standings-offset, cross-division, whole-conference, a custom 24-team 12-game layout and a
 * rotating-division layout. Each builder first replaces the season, game list, playoff slots and
 * award lists, then fills the list returned by GetGames in three phases. First it turns ordered
 * team pairs into games, one hosted by each side. Then it gives each game a week through repeated
 * placement passes. Last, it swaps whole weeks at random until HasLongHomeStreak and
 * HasBackToBackMatchup both report false, or until a round limit is reached.
 */
#region Usings

using System.Collections.Generic;
using System.Linq;

#endregion

namespace PFS
{
    public sealed partial class Schedule
    {
        #region Methods

        /// <summary>
        /// Calling this replaces any earlier schedule, because the Set calls below install new,
        /// empty lists before any game is generated. The three phases then work on that one shared
        /// list, so generation must finish before placement and placement before the week swaps.
        /// </summary>
        private void BuildStandardSchedule(int season, League league)
        {
            SetSeason(season);
            SetGames(new List<Game>());
            // The playoff slots are default Game objects cast to Game[]; this builder makes seven,
            // while the rotation builder makes nine and the conference builders make eleven.
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // Sorting by GetTeamIdAg fixes the order in which pairs are generated and so the order
            // of the game list.
            List<Team> teams = league.GetTeams().OrderBy(GetTeamIdAg).ToList();
            // Each ordered pair of distinct teams in the same division and conference gives one
            // game hosted by the first team, so every pair of rivals meets twice, once at each
            // home. In a four-team division each team gets three home and three away games.
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Division == iTeam.Division)
                            if (jTeam.Conference == iTeam.Conference)
                            {
                                Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                                GetGames().Add(t);
                            }
            // This runs after only the division games are in the list and before the next group is
            // added, so it sees just the games generated so far.
            TallyTeamHomeAwayGames(league, 12);

            // Pairs from opposite conferences with equal LastYearStandings also meet twice, once
            // hosted by each side. A team with no equal-standings partner in the other conference
            // gets no games from this group.
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Conference != iTeam.Conference)
                            if (jTeam.LastYearStandings == iTeam.LastYearStandings)
                            {
                                Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                                GetGames().Add(t);
                            }
            TallyTeamHomeAwayGames(league, 14);

            // flag is raised for any game the filter IsPreseasonWeekM lets through in a pass. The
            // loop therefore ends only on a pass in which the filter yields no game at all.
            var flag = true;
            var pass = 0;
            while (flag)
            {
                pass++;
                // Every tenth pass clears all week numbers back to 0. The next passes then rebuild
                // the calendar from empty instead of retrying the same partial one.
                if (pass % 10 == 0)
                    foreach (var g in GetGames())
                        g.WeekNumber = 0;
                flag = false;
                // Games are visited in GetGameSeedL order. Weeks stored earlier in the same pass
                // are already visible to FindOpenWeek and to the guard below.
                foreach (var g in GetGames().OrderBy(GetGameSeedL).Where(IsPreseasonWeekM))
                {
                    var home = g.HomeTeamID;
                    var away = g.AwayTeamID;
                    flag = true;
                    // The proposed week is only a candidate, because it is stored only when the
                    // guard below finds both teams free in it.
                    var wk = FindOpenWeek(home, away);

                    // The game is placed only if neither team already appears in week wk (a wk of
                    // 0, no open week, matches the game itself). This keeps any team from playing twice in one
                    // week.
                    var flag1 = GetGames().Where(g1 => g1.WeekNumber == wk).All(g1 => g1.HomeTeamID != home && g1.AwayTeamID != home && g1.HomeTeamID != away && g1.AwayTeamID != away);
                    if (flag1)
                        g.WeekNumber = wk;
                }
            }

            // Each round swaps the whole contents of two random weeks. Games move together, so the
            // rule that no team plays twice in a week, set up during placement, still holds. The
            // checks run before the swap, so at least six swaps (rounds 0 to 5) happen before the
            // schedule can be accepted.
            for (int i1 = 0; i1 < 1000; i1++)
            {
                // The length passed to HasLongHomeStreak rises over time: 3 from round 6, 4 from
                // round 301 and 5 from round 601. HasBackToBackMatchup must be false in every
                // case. After 1000 rounds the loop ends and the last week order stays.
                if (i1 > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
                    return;
                if (i1 > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
                    return;
                if (i1 > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    return;
                // The week range comes from SessionState.CurrentLeague, not from the league
                // argument. When week1 equals week2 the swap below changes nothing and the round
                // passes without effect.
                int week1 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                int week2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                foreach (var g in GetGames())
                {
                    // The else keeps a game just moved into week2 from being matched again by the
                    // second test and moved back in the same round.
                    if (g.WeekNumber == week1)
                        g.WeekNumber = week2;
                    else if (g.WeekNumber == week2)
                        g.WeekNumber = week1;
                }
            }
        }

        /// <summary>
        /// This builder has the same phases and reset as BuildStandardSchedule, plus a third
        /// matchup group that pairs teams across conferences by neighbouring standings.
        /// </summary>
        private void BuildStandingsOffsetSchedule(int season, League league)
        {
            SetSeason(season);
            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // GetTeamIdAh fixes the generation order of the pairs.
            List<Team> teams = league.GetTeams().OrderBy(GetTeamIdAh).ToList();
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Division == iTeam.Division)
                            if (jTeam.Conference == iTeam.Conference)
                            {
                                Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                                GetGames().Add(t);
                            }
            TallyTeamHomeAwayGames(league, 12);

            // As in the standard builder, pairs from opposite conferences with equal standings get
            // two games, one hosted by each side.
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Conference != iTeam.Conference)
                            if (jTeam.LastYearStandings == iTeam.LastYearStandings)
                            {
                                Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                                GetGames().Add(t);
                            }
            TallyTeamHomeAwayGames(league, 14);

            // Unlike the equal-standings group, this one is one-way: team i hosts the
            // other-conference team whose LastYearStandings equals NextIndexWrapping of i's
            // standings with 7. A team is the away side wherever its own standings are that result
            // for some other team.
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Conference != iTeam.Conference)
                            if (jTeam.LastYearStandings == NextIndexWrapping(iTeam.LastYearStandings, 7))
                            {
                                Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                                GetGames().Add(t);
                            }
            // The tally follows the third group, so it sees all three groups of games.
            TallyTeamHomeAwayGames(league, 16);

            var flag = true;
            var pass = 0;
            // This is the same placement scheme as the standard builder: passes run until the
            // IsPreseasonWeekN filter yields nothing, and every tenth pass wipes all weeks.
            while (flag)
            {
                pass++;
                if (pass % 10 == 0)
                    foreach (var g in GetGames())
                        g.WeekNumber = 0;
                flag = false;
                foreach (var g in GetGames().OrderBy(GetGameSeedM).Where(IsPreseasonWeekN))
                {
                    var home = g.HomeTeamID;
                    var away = g.AwayTeamID;
                    flag = true;
                    var wk = FindOpenWeek(home, away);

                    // Placement checks every game already in week wk. It keeps only games where
                    // neither team appears, so one blocked team is enough to skip the pair for
                    // this pass.
                    var flag1 = GetGames().Where(g1 => g1.WeekNumber == wk).All(g1 => g1.HomeTeamID != home && g1.AwayTeamID != home && g1.HomeTeamID != away && g1.AwayTeamID != away);
                    if (flag1)
                        g.WeekNumber = wk;
                }
            }

            // This is the same week-swap acceptance as the standard builder, with the streak limit
            // passed to HasLongHomeStreak rising at rounds 301 and 601 and a cap of 1000 rounds.
            for (int i1 = 0; i1 < 1000; i1++)
            {
                if (i1 > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
                    return;
                if (i1 > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
                    return;
                if (i1 > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    return;
                int week1 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                int week2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                foreach (var g in GetGames())
                {
                    if (g.WeekNumber == week1)
                        g.WeekNumber = week2;
                    else if (g.WeekNumber == week2)
                        g.WeekNumber = week1;
                }
            }
        }

        /// <summary>
        /// This layout has two groups: division games, then equal-standings games against teams
        /// outside the team's own division in either conference.
        /// </summary>
        private void BuildCrossDivisionSchedule(int season, League league)
        {
            SetSeason(season);

            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // GetTeamIdAi fixes the generation order of the pairs.
            List<Team> teams = league.GetTeams().OrderBy(GetTeamIdAi).ToList();
            // Division rivals meet twice, once at each home, as in the other builders.
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Division == iTeam.Division)
                            if (jTeam.Conference == iTeam.Conference)
                            {
                                Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                                GetGames().Add(t);
                            }
            TallyTeamHomeAwayGames(league, 20);

            // A pair qualifies unless it shares both division and conference. Same-conference
            // teams from other divisions with equal standings are included along with opponents
            // from the other conference, and division rivals are not paired a second time. Each
            // qualifying pair gets two games, one hosted by each side.
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Division != iTeam.Division || jTeam.Conference != iTeam.Conference)
                            if (jTeam.LastYearStandings == iTeam.LastYearStandings)
                            {
                                Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                                GetGames().Add(t);
                            }
            TallyTeamHomeAwayGames(league, 30);

            var flag = true;
            var pass = 0;
            // Passes stop on the first pass in which IsPreseasonWeekO yields no game, and every
            // tenth pass resets all weeks to 0.
            while (flag)
            {
                pass++;
                if (pass % 10 == 0)
                    foreach (var g in GetGames())
                        g.WeekNumber = 0;
                flag = false;
                foreach (var g in GetGames().OrderBy(GetGameSeedN).Where(IsPreseasonWeekO))
                {
                    var home = g.HomeTeamID;
                    var away = g.AwayTeamID;
                    flag = true;
                    var wk = FindOpenWeek(home, away);

                    var flag1 = GetGames().Where(g1 => g1.WeekNumber == wk).All(g1 => g1.HomeTeamID != home && g1.AwayTeamID != home && g1.HomeTeamID != away && g1.AwayTeamID != away);
                    if (flag1)
                        g.WeekNumber = wk;
                }
            }

            // Whole weeks are swapped at random until the streak and back-to-back checks pass or
            // the 1000 rounds run out.
            for (int i1 = 0; i1 < 1000; i1++)
            {
                if (i1 > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
                    return;
                if (i1 > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
                    return;
                if (i1 > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    return;
                int week1 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                int week2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                foreach (var g in GetGames())
                {
                    if (g.WeekNumber == week1)
                        g.WeekNumber = week2;
                    else if (g.WeekNumber == week2)
                        g.WeekNumber = week1;
                }
            }
        }

        /// <summary>
        /// Playoff slots here number eleven. Regular-season games are a full home-and-away round
        /// inside each conference plus equal-standings games across conferences.
        /// </summary>
        private void BuildConferenceSchedule(int season, League league)
        {
            SetSeason(season);

            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(11, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            List<Team> teams = league.GetTeams().OrderBy(GetTeamIdAj).ToList();
            // Every ordered pair within a conference gives a game, whatever the division, which
            // makes a double round robin. In an eight-team conference each team hosts seven games
            // and visits seven.
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Conference == iTeam.Conference)
                        {
                            Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                            GetGames().Add(t);
                        }
            TallyTeamHomeAwayGames(league, 22);
            // Cross-conference pairs with equal standings again meet twice, one game hosted by
            // each side.
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Conference != iTeam.Conference)
                            if (jTeam.LastYearStandings == iTeam.LastYearStandings)
                            {
                                Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                                GetGames().Add(t);
                            }
            TallyTeamHomeAwayGames(league, 26);

            var flag = true;
            var pass = 0;
            // Placement uses the GetGameSeedO order and the IsPreseasonWeekP filter, with the same
            // reset every tenth pass.
            while (flag)
            {
                pass++;
                if (pass % 10 == 0)
                    foreach (var g in GetGames())
                        g.WeekNumber = 0;
                flag = false;
                foreach (var g in GetGames().OrderBy(GetGameSeedO).Where(IsPreseasonWeekP))
                {
                    var home = g.HomeTeamID;
                    var away = g.AwayTeamID;
                    flag = true;
                    var wk = FindOpenWeek(home, away);

                    var flag1 = GetGames().Where(g1 => g1.WeekNumber == wk).All(g1 => g1.HomeTeamID != home && g1.AwayTeamID != home && g1.HomeTeamID != away && g1.AwayTeamID != away);
                    if (flag1)
                        g.WeekNumber = wk;
                }
            }

            // The same week-swap loop runs here; its checks read the full game list produced
            // above.
            for (int i1 = 0; i1 < 1000; i1++)
            {
                if (i1 > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
                    return;
                if (i1 > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
                    return;
                if (i1 > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    return;
                int week1 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                int week2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                foreach (var g in GetGames())
                {
                    if (g.WeekNumber == week1)
                        g.WeekNumber = week2;
                    else if (g.WeekNumber == week2)
                        g.WeekNumber = week1;
                }
            }
        }

        /// <summary>
        /// This layout keeps every game inside a conference: division games, then equal-standings
        /// games against the conference's other divisions.
        /// </summary>
        private void BuildCustom24Team12GameSchedule(int season, League league)
        {
            SetSeason(season);

            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(11, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            // Teams are gathered from SessionState.CurrentLeague by conference, then division,
            // then team order. They are neither sorted by ID nor taken from the league argument,
            // so generation follows the league's structure.
            var conferenceDivisions =
                from q in SessionState.CurrentLeague.GetConferences()
                from w in q.GetDivisions()
                from e in w.Teams()
                select e;

            var teams = conferenceDivisions.ToList();
            // Division rivals meet twice, once at each home.
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Division == iTeam.Division)
                            if (jTeam.Conference == iTeam.Conference)
                            {
                                Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                                GetGames().Add(t);
                            }
            TallyTeamHomeAwayGames(league, 10);

            // The second group needs the same conference, a different division and equal
            // LastYearStandings. Teams in different conferences never meet in this format.
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Conference == iTeam.Conference)
                            if (jTeam.Division != iTeam.Division)
                                if (jTeam.LastYearStandings == iTeam.LastYearStandings)
                                {
                                    Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                                    GetGames().Add(t);
                                }
            TallyTeamHomeAwayGames(league, 12);

            var flag = true;
            var pass = 0;
            while (flag)
            {
                pass++;
                // Every tenth pass clears all weeks so placement restarts from an empty calendar.
                if (pass % 10 == 0)
                {
                    foreach (var g in GetGames())
                        g.WeekNumber = 0;
                }

                flag = false;
                // Games are ordered by GetGameSeedP and filtered by IsPreseasonWeekQ; the pass
                // loop ends when the filter yields none.
                foreach (var g in GetGames().OrderBy(GetGameSeedP).Where(IsPreseasonWeekQ))
                {
                    var home = g.HomeTeamID;
                    var away = g.AwayTeamID;
                    flag = true;
                    var wk = FindOpenWeek(home, away);

                    var flag1 = GetGames().Where(g1 => g1.WeekNumber == wk).All(g1 => g1.HomeTeamID != home && g1.AwayTeamID != home && g1.HomeTeamID != away && g1.AwayTeamID != away);
                    if (flag1)
                        g.WeekNumber = wk;
                }
            }

            // Swapping stops early once neither HasLongHomeStreak at the current limit nor
            // HasBackToBackMatchup reports a problem.
            for (int i1 = 0; i1 < 1000; i1++)
            {
                if (i1 > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
                    return;
                if (i1 > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
                    return;
                if (i1 > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    return;
                int week1 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                int week2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                foreach (var g in GetGames())
                {
                    if (g.WeekNumber == week1)
                        g.WeekNumber = week2;
                    else if (g.WeekNumber == week2)
                        g.WeekNumber = week1;
                }
            }
        }

        /// <summary>
        /// This builder has nine playoff slots. Besides home-and-away division games, each team
        /// meets every team of its conference's two other listed divisions once, and the home side
        /// depends on the season.
        /// </summary>
        private void BuildRotationSchedule(int season, League league)
        {
            SetSeason(season);
            SetGames(new List<Game>());
            SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(9, typeof(Game), new object[0]));
            SetOffensivePlayerOfWeek(new List<int>());
            SetDefensivePlayerOfWeek(new List<int>());
            SetAfcProBowl(new List<int>());
            SetNfcProBowl(new List<int>());

            var conferenceDivisions =
                from q in SessionState.CurrentLeague.GetConferences()
                from w in q.GetDivisions()
                from e in w.Teams()
                select e;
            // Teams come from SessionState.CurrentLeague in conference, division and team order,
            // as in the custom 24-team builder.
            var teams = conferenceDivisions.ToList();

            // Division rivals meet twice, once at each home.
            foreach (var iTeam in teams)
                foreach (var jTeam in teams)
                    if (jTeam.TeamID != iTeam.TeamID)
                        if (jTeam.Conference == iTeam.Conference)
                            if (jTeam.Division == iTeam.Division)
                            {
                                Game t = new Game { HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                                GetGames().Add(t);
                            }

            TallyTeamHomeAwayGames(league, 6);

            // The home side flips with the parity of the season read back through GetSeason.
            // SetSeason at the top must therefore run before this line.
            var useFlip = GetSeason() % 2 == 0;
            foreach (var conference in SessionState.CurrentLeague.GetConferences())
            {
                // Only the first three divisions of each conference are read, so each conference
                // needs at least three. Any further divisions get no games from this block.
                var divA = conference.GetDivisions()[0].Teams();
                var divB = conference.GetDivisions()[1].Teams();
                var divC = conference.GetDivisions()[2].Teams();
                // A teams meet B teams: A hosts in even seasons and B hosts in odd ones. Every A
                // team meets every B team exactly once.
                foreach (var iTeam in divA)
                foreach (var jTeam in divB)
                {
                    if (useFlip)
                    {
                        var t = new Game {HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason};
                        GetGames().Add(t);
                    }
                    else
                    {
                        var t = new Game { AwayTeamID = iTeam.TeamID, HomeTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                        GetGames().Add(t);
                    }
                }

                // B teams meet C teams: B hosts in even seasons and C in odd ones.
                foreach (var jTeam in divB)
                foreach (var iTeam in divC)
                {
                    if (useFlip)
                    {
                        var t = new Game {HomeTeamID = jTeam.TeamID, AwayTeamID = iTeam.TeamID, GameType = Enums.GameType.RegularSeason};
                        GetGames().Add(t);
                    }
                    else
                    {
                        var t = new Game { AwayTeamID = jTeam.TeamID, HomeTeamID = iTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                        GetGames().Add(t);
                    }
                }
                // C teams meet A teams: C hosts in even seasons and A in odd ones. With even
                // season 10, A hosts B, B hosts C and C hosts A; season 11 reverses all three.
                // With four-team divisions each team gets four home and four away games from these
                // blocks.
                foreach (var iTeam in divC)
                foreach (var jTeam in divA)
                {
                    if (useFlip)
                    {
                        var t = new Game {HomeTeamID = iTeam.TeamID, AwayTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason};
                        GetGames().Add(t);
                    }
                    else
                    {
                        var t = new Game { AwayTeamID = iTeam.TeamID, HomeTeamID = jTeam.TeamID, GameType = Enums.GameType.RegularSeason };
                        GetGames().Add(t);
                    }
                }
            }
            // This tally sees both the division games and the rotation games.
            TallyTeamHomeAwayGames(league, 14);

            var flag = true;
            var pass = 0;
            // Placement passes use GetGameSeedQ and IsPreseasonWeekR, with all weeks reset every
            // tenth pass.
            while (flag)
            {
                pass++;
                if (pass % 10 == 0)
                    foreach (var g in GetGames())
                        g.WeekNumber = 0;
                flag = false;
                foreach (var g in GetGames().OrderBy(GetGameSeedQ).Where(IsPreseasonWeekR))
                {
                    var home = g.HomeTeamID;
                    var away = g.AwayTeamID;
                    flag = true;
                    var wk = FindOpenWeek(home, away);

                    var flag1 = GetGames().Where(g1 => g1.WeekNumber == wk).All(g1 => g1.HomeTeamID != home && g1.AwayTeamID != home && g1.HomeTeamID != away && g1.AwayTeamID != away);
                    if (flag1)
                        g.WeekNumber = wk;
                }
            }

            // Whole weeks are swapped at random until the streak and back-to-back checks pass or
            // round 1000 is reached.
            for (int i1 = 0; i1 < 1000; i1++)
            {
                if (i1 > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
                    return;
                if (i1 > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
                    return;
                if (i1 > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
                    return;
                int week1 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                int week2 = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
                foreach (var g in GetGames())
                {
                    if (g.WeekNumber == week1)
                        g.WeekNumber = week2;
                    else if (g.WeekNumber == week2)
                        g.WeekNumber = week1;
                }
            }
        }

        #endregion
    }
}
