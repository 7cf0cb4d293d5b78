/*
 * Builds one season's regular schedule in one of two ways: it can generate home-and-away pairings
 * and place them into weeks, or it can load a fixed list of games whose weeks are written in. Both
 * paths first reset the schedule through the Set methods: the season, an empty game list, seven
 * playoff games, and empty player-of-week and pro bowl lists. Both then end with
 * TallyTeamHomeAwayGames. The generator pairs teams within each conference and assigns weeks in
 * repeated passes until its game filter yields nothing. It then swaps whole weeks at random until
 * HasLongHomeStreak and HasBackToBackMatchup both report false, or its pass limit runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;
using PFS;

namespace PFS
{
    /// <summary>
    /// Class that holds the schedule for a single season.
    /// </summary>
    public sealed partial class Schedule
    {
		/// <summary>
		/// Generates a schedule in three stages: it adds every pairing as a Game with no week set,
		/// places games through FindOpenWeek, then shuffles whole weeks. Teams come from the league
		/// argument, but the week count comes from SessionState.CurrentLeague, so both should refer
		/// to the same league.
		/// </summary>
		private void GenerateWeeklySchedule(int season, League league)
		{
			// Every per-season collection is replaced before games are added, so a second call
			// starts from an empty schedule rather than appending to the earlier one.
			SetSeason(season);
			SetGames(new List<Game>());
			// Seven playoff Game objects are built with an empty constructor argument array and
			// cast to Game[]; no teams are set on them here.
			SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
			SetOffensivePlayerOfWeek(new List<int>());
			SetDefensivePlayerOfWeek(new List<int>());
			SetAfcProBowl(new List<int>());
			SetNfcProBowl(new List<int>());
			List<Team> allTeams = league.GetTeams();
			// The ordering key and both conference filters are stored in fields on first use and
			// reused by every later call.
			if (teamOrderKey3 == null)
			{
				teamOrderKey3 = new Func<Team, int>(GetTeamIdAu);
			}
			// The team order fixes the order in which pairings are appended to the game list.
			// Because OrderBy is stable, it also breaks ties in the later sort by GetGameSeedW.
			List<Team> orderedTeams = allTeams.OrderBy<Team, int>(teamOrderKey3).ToList<Team>();
			if (teamFilterFirst == null)
			{
				teamFilterFirst = new Func<Team, bool>(IsInFirstConference);
			}
			// Both conference lists are filtered from the same ordered list, so each keeps that
			// order; a team that passes neither filter gets no games in this method.
			List<Team> firstConferenceTeams = orderedTeams.Where<Team>(teamFilterFirst).ToList<Team>();
			if (teamFilterSecond == null)
			{
				teamFilterSecond = new Func<Team, bool>(IsInSecondConference);
			}
			List<Team> secondConferenceTeams = orderedTeams.Where<Team>(teamFilterSecond).ToList<Team>();
			// Division games in the first conference: every ordered pair of distinct teams in the
			// same division. Each pair therefore meets twice, with home and away swapped; for
			// example, a 4-team division gives 4×3 = 12 games.
			foreach (Team home in firstConferenceTeams)
			{
				foreach (Team away in firstConferenceTeams)
				{
					if (away.TeamID != home.TeamID && away.Division == home.Division)
					{
						Game game = new Game
						{
							HomeTeamID = home.TeamID,
							AwayTeamID = away.TeamID,
							GameType = Enums.GameType.RegularSeason
						};
						GetGames().Add(game);
					}
				}
			}
			// Cross-division games in the first conference are made only between teams with equal
			// LastYearStandings, and again for each ordered pair. Two teams that both have
			// standing 2 in different divisions play once at each home.
			foreach (Team home in firstConferenceTeams)
			{
				foreach (Team away in firstConferenceTeams)
				{
					if (away.TeamID != home.TeamID && away.Division != home.Division && away.LastYearStandings == home.LastYearStandings)
					{
						Game game = new Game
						{
							HomeTeamID = home.TeamID,
							AwayTeamID = away.TeamID,
							GameType = Enums.GameType.RegularSeason
						};
						GetGames().Add(game);
					}
				}
			}
			// The second conference gets a full double round robin with no division or standings
			// condition; for example, a 6-team conference gives 6×5 = 30 games.
			foreach (Team home in secondConferenceTeams)
			{
				foreach (Team away in secondConferenceTeams)
				{
					if (away.TeamID != home.TeamID)
					{
						Game game = new Game
						{
							HomeTeamID = home.TeamID,
							AwayTeamID = away.TeamID,
							GameType = Enums.GameType.RegularSeason
						};
						GetGames().Add(game);
					}
				}
			}
			// This runs once every pairing exists and before any week is assigned, with argument
			// 14; ScheduleFixedGames passes 16.
			TallyTeamHomeAwayGames(league, 14);
			bool fits;
			// pending keeps the placement loop going, and attempt counts its passes for the
			// periodic reset below.
			bool pending = true;
			int attempt = 0;
			while (pending)
			{
				attempt++;
				// On every tenth pass (10, 20, 30 and so on), all games lose their week. Placement
				// then restarts from an empty calendar instead of building on choices that kept
				// failing.
				if (attempt % 10 == 0)
				{
					foreach (Game game in GetGames())
					{
						game.WeekNumber = 0;
					}
				}
				// pending is cleared at the start of each pass and becomes true again only if
				// gameFilter2 yields at least one game. The loop therefore ends on the first pass
				// in which the filter accepts no game.
				pending = false;
				if (gameOrderKey == null)
				{
					gameOrderKey = new Func<Game, int>(GetGameSeedW);
				}
				// This sequence is lazy, so it is re-sorted on every pass, after earlier passes
				// have changed WeekNumber values. Games with equal GetGameSeedW keys keep their
				// list order.
				IOrderedEnumerable<Game> orderedGames = GetGames().OrderBy<Game, int>(gameOrderKey);
				if (gameFilter2 == null)
				{
					gameFilter2 = new Func<Game, bool>(IsPreseasonWeekX);
				}
				// The filter is checked game by game as the sorted sequence is walked, so week
				// numbers set earlier in the same pass are already in place. Only WeekNumber
				// changes inside this loop; the list itself is not added to or removed from.
				foreach (Game game in orderedGames.Where<Game>(gameFilter2))
				{
					WeekQuadExclusionFilter filter = new WeekQuadExclusionFilter();
					filter.FirstTeamId = game.HomeTeamID;
					filter.SecondTeamId = game.AwayTeamID;
					// pending is set before the week is tried, so a game that fails to fit still
					// forces another pass.
					pending = true;
					// FindOpenWeek chooses a candidate week for the two teams; the filter object
					// carries both team IDs and that week into the check below.
					filter.Week = FindOpenWeek(filter.FirstTeamId, filter.SecondTeamId);
					// fits is true only when every game accepted by MatchesWeek also passes
					// ExcludesBothTeams. If MatchesWeek accepts no game, All returns true and the
					// candidate week is taken.
					fits = GetGames().Where<Game>(filter.MatchesWeek).All<Game>(filter.ExcludesBothTeams);
					if (fits)
					{
						// A game that does not fit keeps its current WeekNumber and is tried again
						// on a later pass.
						game.WeekNumber = filter.Week;
					}
				}
			}
			// This loop makes up to 1000 random week swaps. The checks at the top of each pass
			// return early once the schedule is accepted; if no pass accepts it, the arrangement
			// after the last swap is kept.
			for (int pass = 0; pass < 1000; pass++)
			{
				// The checks run before each swap, so passes 0 to 5 always swap. Pass 6 is the
				// first that can return, and only when neither HasLongHomeStreak(3) nor
				// HasBackToBackMatchup reports true.
				if (pass > 5 && !HasLongHomeStreak(3) && !HasBackToBackMatchup())
				{
					return;
				}
				// From pass 301 the streak argument rises to 4, so a schedule rejected only by
				// HasLongHomeStreak(3) can now be accepted; from pass 601 it rises to 5. The
				// back-to-back condition never relaxes.
				if (pass > 300 && !HasLongHomeStreak(4) && !HasBackToBackMatchup())
				{
					return;
				}
				if (pass > 600 && !HasLongHomeStreak(5) && !HasBackToBackMatchup())
				{
					return;
				}
				// The two weeks are drawn independently between 1 and GetRegularSeasonWeeks() of
				// SessionState.CurrentLeague. When both draws are equal, the loop below changes
				// nothing.
				int firstWeek = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
				int secondWeek = GameDataUtilities.NextIntBetween(1, SessionState.CurrentLeague.GetRegularSeasonWeeks());
				// Swaps the two weeks as wholes: with firstWeek 3 and secondWeek 8, every week-3
				// game moves to 8 and every week-8 game moves to 3. The else stops a game just
				// moved into secondWeek from being moved straight back, and games in any other
				// week, including 0, are untouched.
				foreach (Game game in GetGames())
				{
					if (game.WeekNumber == firstWeek)
					{
						game.WeekNumber = secondWeek;
					}
					else
					{
						if (game.WeekNumber == secondWeek)
						{
							game.WeekNumber = firstWeek;
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds the fixed schedule of 168 games, each created with its week already set. Week 1
		/// has three games and weeks 2 to 16 have eleven each, and no placement or swapping step
		/// follows.
		/// </summary>
		private void ScheduleFixedGames(int season, League league)
		{
			SetSeason(season);
			SetGames(new List<Game>());
			SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(7, typeof(Game), new object[0]));
			SetOffensivePlayerOfWeek(new List<int>());
			SetDefensivePlayerOfWeek(new List<int>());
			SetAfcProBowl(new List<int>());
			SetNfcProBowl(new List<int>());
			// The divisions come from SessionState.CurrentLeague, not from the league argument:
			// div1 and div2 are the first two divisions of conference 0, and div3 and div4 are the
			// first two of conference 1. The positions passed to FindTeamInDivision go up to 8, 7,
			// 5 and 4 respectively.
			Division div1 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
			Division div2 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
			Division div3 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
			Division div4 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];
			// Week 1 holds only games between div3 and div4 teams, so conference 0 teams start in
			// week 2. Every game in this list pairs two teams from the same conference.
			GetGames().Add(new Game(FindTeamInDivision(div3, 5), FindTeamInDivision(div4, 2), Enums.GameType.RegularSeason, 1));
			GetGames().Add(new Game(FindTeamInDivision(div3, 4), FindTeamInDivision(div4, 4), Enums.GameType.RegularSeason, 1));
			GetGames().Add(new Game(FindTeamInDivision(div4, 1), FindTeamInDivision(div3, 1), Enums.GameType.RegularSeason, 1));
			// From week 2 onward, each week holds four conference 1 games and seven conference 0
			// games, 22 teams in all out of the 24 positions used; in week 2, for example, these
			// are the entries up to and including the div1 7 against div1 3 game.
			GetGames().Add(new Game(FindTeamInDivision(div3, 5), FindTeamInDivision(div3, 2), Enums.GameType.RegularSeason, 2));
			GetGames().Add(new Game(FindTeamInDivision(div3, 1), FindTeamInDivision(div4, 3), Enums.GameType.RegularSeason, 2));
			GetGames().Add(new Game(FindTeamInDivision(div4, 1), FindTeamInDivision(div3, 3), Enums.GameType.RegularSeason, 2));
			GetGames().Add(new Game(FindTeamInDivision(div3, 4), FindTeamInDivision(div4, 2), Enums.GameType.RegularSeason, 2));
			// This is the first conference 0 game in the list: div1 position 8 against div2
			// position 7, in week 2.
			GetGames().Add(new Game(FindTeamInDivision(div1, 8), FindTeamInDivision(div2, 7), Enums.GameType.RegularSeason, 2));
			GetGames().Add(new Game(FindTeamInDivision(div1, 4), FindTeamInDivision(div1, 1), Enums.GameType.RegularSeason, 2));
			GetGames().Add(new Game(FindTeamInDivision(div2, 1), FindTeamInDivision(div2, 2), Enums.GameType.RegularSeason, 2));
			GetGames().Add(new Game(FindTeamInDivision(div2, 6), FindTeamInDivision(div2, 3), Enums.GameType.RegularSeason, 2));
			GetGames().Add(new Game(FindTeamInDivision(div1, 6), FindTeamInDivision(div1, 5), Enums.GameType.RegularSeason, 2));
			GetGames().Add(new Game(FindTeamInDivision(div2, 4), FindTeamInDivision(div2, 5), Enums.GameType.RegularSeason, 2));
			GetGames().Add(new Game(FindTeamInDivision(div1, 7), FindTeamInDivision(div1, 3), Enums.GameType.RegularSeason, 2));
			// Entries are grouped by week only for reading; each Game carries its own week number,
			// so the order of the Add calls does not change the result.
			GetGames().Add(new Game(FindTeamInDivision(div4, 2), FindTeamInDivision(div4, 3), Enums.GameType.RegularSeason, 3));
			GetGames().Add(new Game(FindTeamInDivision(div4, 4), FindTeamInDivision(div3, 3), Enums.GameType.RegularSeason, 3));
			GetGames().Add(new Game(FindTeamInDivision(div3, 2), FindTeamInDivision(div3, 4), Enums.GameType.RegularSeason, 3));
			GetGames().Add(new Game(FindTeamInDivision(div3, 1), FindTeamInDivision(div3, 5), Enums.GameType.RegularSeason, 3));
			GetGames().Add(new Game(FindTeamInDivision(div2, 5), FindTeamInDivision(div2, 2), Enums.GameType.RegularSeason, 3));
			GetGames().Add(new Game(FindTeamInDivision(div1, 1), FindTeamInDivision(div2, 1), Enums.GameType.RegularSeason, 3));
			GetGames().Add(new Game(FindTeamInDivision(div1, 2), FindTeamInDivision(div1, 3), Enums.GameType.RegularSeason, 3));
			GetGames().Add(new Game(FindTeamInDivision(div2, 7), FindTeamInDivision(div2, 3), Enums.GameType.RegularSeason, 3));
			GetGames().Add(new Game(FindTeamInDivision(div1, 7), FindTeamInDivision(div2, 6), Enums.GameType.RegularSeason, 3));
			GetGames().Add(new Game(FindTeamInDivision(div1, 6), FindTeamInDivision(div1, 4), Enums.GameType.RegularSeason, 3));
			GetGames().Add(new Game(FindTeamInDivision(div1, 5), FindTeamInDivision(div1, 8), Enums.GameType.RegularSeason, 3));
			GetGames().Add(new Game(FindTeamInDivision(div4, 4), FindTeamInDivision(div3, 2), Enums.GameType.RegularSeason, 4));
			GetGames().Add(new Game(FindTeamInDivision(div3, 3), FindTeamInDivision(div4, 3), Enums.GameType.RegularSeason, 4));
			GetGames().Add(new Game(FindTeamInDivision(div4, 2), FindTeamInDivision(div4, 1), Enums.GameType.RegularSeason, 4));
			GetGames().Add(new Game(FindTeamInDivision(div3, 1), FindTeamInDivision(div3, 4), Enums.GameType.RegularSeason, 4));
			GetGames().Add(new Game(FindTeamInDivision(div1, 7), FindTeamInDivision(div1, 4), Enums.GameType.RegularSeason, 4));
			GetGames().Add(new Game(FindTeamInDivision(div1, 1), FindTeamInDivision(div1, 6), Enums.GameType.RegularSeason, 4));
			GetGames().Add(new Game(FindTeamInDivision(div1, 2), FindTeamInDivision(div2, 5), Enums.GameType.RegularSeason, 4));
			GetGames().Add(new Game(FindTeamInDivision(div1, 5), FindTeamInDivision(div1, 3), Enums.GameType.RegularSeason, 4));
			GetGames().Add(new Game(FindTeamInDivision(div2, 1), FindTeamInDivision(div2, 7), Enums.GameType.RegularSeason, 4));
			GetGames().Add(new Game(FindTeamInDivision(div2, 2), FindTeamInDivision(div2, 4), Enums.GameType.RegularSeason, 4));
			GetGames().Add(new Game(FindTeamInDivision(div2, 6), FindTeamInDivision(div1, 8), Enums.GameType.RegularSeason, 4));
			GetGames().Add(new Game(FindTeamInDivision(div3, 3), FindTeamInDivision(div3, 2), Enums.GameType.RegularSeason, 5));
			GetGames().Add(new Game(FindTeamInDivision(div4, 3), FindTeamInDivision(div3, 1), Enums.GameType.RegularSeason, 5));
			GetGames().Add(new Game(FindTeamInDivision(div4, 1), FindTeamInDivision(div3, 5), Enums.GameType.RegularSeason, 5));
			GetGames().Add(new Game(FindTeamInDivision(div4, 4), FindTeamInDivision(div3, 4), Enums.GameType.RegularSeason, 5));
			GetGames().Add(new Game(FindTeamInDivision(div2, 5), FindTeamInDivision(div2, 3), Enums.GameType.RegularSeason, 5));
			GetGames().Add(new Game(FindTeamInDivision(div1, 5), FindTeamInDivision(div1, 6), Enums.GameType.RegularSeason, 5));
			GetGames().Add(new Game(FindTeamInDivision(div1, 3), FindTeamInDivision(div1, 1), Enums.GameType.RegularSeason, 5));
			GetGames().Add(new Game(FindTeamInDivision(div1, 8), FindTeamInDivision(div1, 2), Enums.GameType.RegularSeason, 5));
			GetGames().Add(new Game(FindTeamInDivision(div2, 7), FindTeamInDivision(div2, 4), Enums.GameType.RegularSeason, 5));
			GetGames().Add(new Game(FindTeamInDivision(div1, 4), FindTeamInDivision(div1, 7), Enums.GameType.RegularSeason, 5));
			GetGames().Add(new Game(FindTeamInDivision(div2, 1), FindTeamInDivision(div2, 6), Enums.GameType.RegularSeason, 5));
			GetGames().Add(new Game(FindTeamInDivision(div3, 1), FindTeamInDivision(div3, 3), Enums.GameType.RegularSeason, 6));
			GetGames().Add(new Game(FindTeamInDivision(div4, 3), FindTeamInDivision(div4, 4), Enums.GameType.RegularSeason, 6));
			GetGames().Add(new Game(FindTeamInDivision(div3, 2), FindTeamInDivision(div4, 1), Enums.GameType.RegularSeason, 6));
			GetGames().Add(new Game(FindTeamInDivision(div4, 2), FindTeamInDivision(div3, 5), Enums.GameType.RegularSeason, 6));
			GetGames().Add(new Game(FindTeamInDivision(div2, 6), FindTeamInDivision(div2, 7), Enums.GameType.RegularSeason, 6));
			GetGames().Add(new Game(FindTeamInDivision(div1, 2), FindTeamInDivision(div1, 5), Enums.GameType.RegularSeason, 6));
			GetGames().Add(new Game(FindTeamInDivision(div2, 3), FindTeamInDivision(div2, 2), Enums.GameType.RegularSeason, 6));
			GetGames().Add(new Game(FindTeamInDivision(div1, 1), FindTeamInDivision(div1, 7), Enums.GameType.RegularSeason, 6));
			GetGames().Add(new Game(FindTeamInDivision(div2, 4), FindTeamInDivision(div2, 1), Enums.GameType.RegularSeason, 6));
			GetGames().Add(new Game(FindTeamInDivision(div1, 6), FindTeamInDivision(div1, 3), Enums.GameType.RegularSeason, 6));
			GetGames().Add(new Game(FindTeamInDivision(div1, 4), FindTeamInDivision(div1, 8), Enums.GameType.RegularSeason, 6));
			GetGames().Add(new Game(FindTeamInDivision(div4, 3), FindTeamInDivision(div4, 2), Enums.GameType.RegularSeason, 7));
			GetGames().Add(new Game(FindTeamInDivision(div3, 1), FindTeamInDivision(div4, 1), Enums.GameType.RegularSeason, 7));
			GetGames().Add(new Game(FindTeamInDivision(div3, 4), FindTeamInDivision(div3, 2), Enums.GameType.RegularSeason, 7));
			GetGames().Add(new Game(FindTeamInDivision(div3, 5), FindTeamInDivision(div4, 4), Enums.GameType.RegularSeason, 7));
			GetGames().Add(new Game(FindTeamInDivision(div2, 3), FindTeamInDivision(div2, 1), Enums.GameType.RegularSeason, 7));
			GetGames().Add(new Game(FindTeamInDivision(div1, 8), FindTeamInDivision(div2, 4), Enums.GameType.RegularSeason, 7));
			GetGames().Add(new Game(FindTeamInDivision(div1, 7), FindTeamInDivision(div1, 5), Enums.GameType.RegularSeason, 7));
			GetGames().Add(new Game(FindTeamInDivision(div1, 6), FindTeamInDivision(div1, 2), Enums.GameType.RegularSeason, 7));
			GetGames().Add(new Game(FindTeamInDivision(div2, 2), FindTeamInDivision(div2, 6), Enums.GameType.RegularSeason, 7));
			GetGames().Add(new Game(FindTeamInDivision(div2, 5), FindTeamInDivision(div2, 7), Enums.GameType.RegularSeason, 7));
			GetGames().Add(new Game(FindTeamInDivision(div1, 3), FindTeamInDivision(div1, 4), Enums.GameType.RegularSeason, 7));
			GetGames().Add(new Game(FindTeamInDivision(div4, 4), FindTeamInDivision(div4, 3), Enums.GameType.RegularSeason, 8));
			GetGames().Add(new Game(FindTeamInDivision(div3, 4), FindTeamInDivision(div3, 5), Enums.GameType.RegularSeason, 8));
			GetGames().Add(new Game(FindTeamInDivision(div3, 2), FindTeamInDivision(div4, 2), Enums.GameType.RegularSeason, 8));
			GetGames().Add(new Game(FindTeamInDivision(div3, 3), FindTeamInDivision(div4, 1), Enums.GameType.RegularSeason, 8));
			GetGames().Add(new Game(FindTeamInDivision(div1, 3), FindTeamInDivision(div1, 5), Enums.GameType.RegularSeason, 8));
			GetGames().Add(new Game(FindTeamInDivision(div2, 2), FindTeamInDivision(div2, 5), Enums.GameType.RegularSeason, 8));
			GetGames().Add(new Game(FindTeamInDivision(div1, 1), FindTeamInDivision(div1, 2), Enums.GameType.RegularSeason, 8));
			GetGames().Add(new Game(FindTeamInDivision(div2, 3), FindTeamInDivision(div2, 7), Enums.GameType.RegularSeason, 8));
			GetGames().Add(new Game(FindTeamInDivision(div2, 4), FindTeamInDivision(div2, 6), Enums.GameType.RegularSeason, 8));
			GetGames().Add(new Game(FindTeamInDivision(div1, 4), FindTeamInDivision(div1, 6), Enums.GameType.RegularSeason, 8));
			GetGames().Add(new Game(FindTeamInDivision(div2, 1), FindTeamInDivision(div1, 8), Enums.GameType.RegularSeason, 8));
			GetGames().Add(new Game(FindTeamInDivision(div3, 2), FindTeamInDivision(div3, 1), Enums.GameType.RegularSeason, 9));
			GetGames().Add(new Game(FindTeamInDivision(div3, 3), FindTeamInDivision(div4, 2), Enums.GameType.RegularSeason, 9));
			GetGames().Add(new Game(FindTeamInDivision(div4, 3), FindTeamInDivision(div3, 4), Enums.GameType.RegularSeason, 9));
			GetGames().Add(new Game(FindTeamInDivision(div4, 1), FindTeamInDivision(div4, 4), Enums.GameType.RegularSeason, 9));
			GetGames().Add(new Game(FindTeamInDivision(div2, 7), FindTeamInDivision(div2, 2), Enums.GameType.RegularSeason, 9));
			GetGames().Add(new Game(FindTeamInDivision(div1, 5), FindTeamInDivision(div1, 4), Enums.GameType.RegularSeason, 9));
			GetGames().Add(new Game(FindTeamInDivision(div2, 6), FindTeamInDivision(div2, 1), Enums.GameType.RegularSeason, 9));
			GetGames().Add(new Game(FindTeamInDivision(div1, 8), FindTeamInDivision(div1, 1), Enums.GameType.RegularSeason, 9));
			GetGames().Add(new Game(FindTeamInDivision(div1, 2), FindTeamInDivision(div1, 7), Enums.GameType.RegularSeason, 9));
			GetGames().Add(new Game(FindTeamInDivision(div2, 5), FindTeamInDivision(div2, 4), Enums.GameType.RegularSeason, 9));
			GetGames().Add(new Game(FindTeamInDivision(div1, 6), FindTeamInDivision(div2, 3), Enums.GameType.RegularSeason, 9));
			GetGames().Add(new Game(FindTeamInDivision(div3, 5), FindTeamInDivision(div3, 1), Enums.GameType.RegularSeason, 10));
			GetGames().Add(new Game(FindTeamInDivision(div3, 3), FindTeamInDivision(div4, 4), Enums.GameType.RegularSeason, 10));
			GetGames().Add(new Game(FindTeamInDivision(div4, 3), FindTeamInDivision(div4, 1), Enums.GameType.RegularSeason, 10));
			GetGames().Add(new Game(FindTeamInDivision(div4, 2), FindTeamInDivision(div3, 4), Enums.GameType.RegularSeason, 10));
			GetGames().Add(new Game(FindTeamInDivision(div2, 3), FindTeamInDivision(div2, 6), Enums.GameType.RegularSeason, 10));
			GetGames().Add(new Game(FindTeamInDivision(div2, 1), FindTeamInDivision(div2, 5), Enums.GameType.RegularSeason, 10));
			GetGames().Add(new Game(FindTeamInDivision(div1, 3), FindTeamInDivision(div1, 6), Enums.GameType.RegularSeason, 10));
			GetGames().Add(new Game(FindTeamInDivision(div1, 7), FindTeamInDivision(div1, 1), Enums.GameType.RegularSeason, 10));
			GetGames().Add(new Game(FindTeamInDivision(div2, 2), FindTeamInDivision(div1, 4), Enums.GameType.RegularSeason, 10));
			GetGames().Add(new Game(FindTeamInDivision(div1, 5), FindTeamInDivision(div1, 2), Enums.GameType.RegularSeason, 10));
			GetGames().Add(new Game(FindTeamInDivision(div2, 4), FindTeamInDivision(div2, 7), Enums.GameType.RegularSeason, 10));
			GetGames().Add(new Game(FindTeamInDivision(div4, 1), FindTeamInDivision(div4, 2), Enums.GameType.RegularSeason, 11));
			GetGames().Add(new Game(FindTeamInDivision(div3, 3), FindTeamInDivision(div3, 4), Enums.GameType.RegularSeason, 11));
			GetGames().Add(new Game(FindTeamInDivision(div3, 1), FindTeamInDivision(div3, 2), Enums.GameType.RegularSeason, 11));
			GetGames().Add(new Game(FindTeamInDivision(div4, 3), FindTeamInDivision(div3, 5), Enums.GameType.RegularSeason, 11));
			GetGames().Add(new Game(FindTeamInDivision(div1, 4), FindTeamInDivision(div1, 2), Enums.GameType.RegularSeason, 11));
			GetGames().Add(new Game(FindTeamInDivision(div2, 3), FindTeamInDivision(div2, 4), Enums.GameType.RegularSeason, 11));
			GetGames().Add(new Game(FindTeamInDivision(div1, 8), FindTeamInDivision(div2, 2), Enums.GameType.RegularSeason, 11));
			GetGames().Add(new Game(FindTeamInDivision(div2, 5), FindTeamInDivision(div2, 6), Enums.GameType.RegularSeason, 11));
			GetGames().Add(new Game(FindTeamInDivision(div1, 1), FindTeamInDivision(div1, 5), Enums.GameType.RegularSeason, 11));
			GetGames().Add(new Game(FindTeamInDivision(div2, 7), FindTeamInDivision(div1, 3), Enums.GameType.RegularSeason, 11));
			GetGames().Add(new Game(FindTeamInDivision(div1, 7), FindTeamInDivision(div1, 6), Enums.GameType.RegularSeason, 11));
			GetGames().Add(new Game(FindTeamInDivision(div4, 4), FindTeamInDivision(div4, 2), Enums.GameType.RegularSeason, 12));
			GetGames().Add(new Game(FindTeamInDivision(div3, 4), FindTeamInDivision(div3, 1), Enums.GameType.RegularSeason, 12));
			GetGames().Add(new Game(FindTeamInDivision(div4, 3), FindTeamInDivision(div3, 3), Enums.GameType.RegularSeason, 12));
			GetGames().Add(new Game(FindTeamInDivision(div3, 2), FindTeamInDivision(div3, 5), Enums.GameType.RegularSeason, 12));
			GetGames().Add(new Game(FindTeamInDivision(div1, 7), FindTeamInDivision(div1, 2), Enums.GameType.RegularSeason, 12));
			GetGames().Add(new Game(FindTeamInDivision(div1, 3), FindTeamInDivision(div1, 8), Enums.GameType.RegularSeason, 12));
			GetGames().Add(new Game(FindTeamInDivision(div2, 4), FindTeamInDivision(div1, 5), Enums.GameType.RegularSeason, 12));
			GetGames().Add(new Game(FindTeamInDivision(div2, 7), FindTeamInDivision(div2, 5), Enums.GameType.RegularSeason, 12));
			GetGames().Add(new Game(FindTeamInDivision(div2, 6), FindTeamInDivision(div2, 2), Enums.GameType.RegularSeason, 12));
			GetGames().Add(new Game(FindTeamInDivision(div1, 1), FindTeamInDivision(div1, 4), Enums.GameType.RegularSeason, 12));
			GetGames().Add(new Game(FindTeamInDivision(div2, 1), FindTeamInDivision(div2, 3), Enums.GameType.RegularSeason, 12));
			GetGames().Add(new Game(FindTeamInDivision(div4, 2), FindTeamInDivision(div3, 1), Enums.GameType.RegularSeason, 13));
			GetGames().Add(new Game(FindTeamInDivision(div3, 5), FindTeamInDivision(div3, 3), Enums.GameType.RegularSeason, 13));
			GetGames().Add(new Game(FindTeamInDivision(div3, 2), FindTeamInDivision(div4, 3), Enums.GameType.RegularSeason, 13));
			GetGames().Add(new Game(FindTeamInDivision(div4, 4), FindTeamInDivision(div4, 1), Enums.GameType.RegularSeason, 13));
			GetGames().Add(new Game(FindTeamInDivision(div2, 5), FindTeamInDivision(div2, 1), Enums.GameType.RegularSeason, 13));
			GetGames().Add(new Game(FindTeamInDivision(div2, 2), FindTeamInDivision(div2, 7), Enums.GameType.RegularSeason, 13));
			GetGames().Add(new Game(FindTeamInDivision(div2, 6), FindTeamInDivision(div2, 4), Enums.GameType.RegularSeason, 13));
			GetGames().Add(new Game(FindTeamInDivision(div1, 2), FindTeamInDivision(div1, 1), Enums.GameType.RegularSeason, 13));
			GetGames().Add(new Game(FindTeamInDivision(div1, 4), FindTeamInDivision(div1, 3), Enums.GameType.RegularSeason, 13));
			GetGames().Add(new Game(FindTeamInDivision(div1, 6), FindTeamInDivision(div1, 7), Enums.GameType.RegularSeason, 13));
			GetGames().Add(new Game(FindTeamInDivision(div2, 3), FindTeamInDivision(div1, 8), Enums.GameType.RegularSeason, 13));
			GetGames().Add(new Game(FindTeamInDivision(div3, 4), FindTeamInDivision(div4, 1), Enums.GameType.RegularSeason, 14));
			GetGames().Add(new Game(FindTeamInDivision(div4, 2), FindTeamInDivision(div3, 2), Enums.GameType.RegularSeason, 14));
			GetGames().Add(new Game(FindTeamInDivision(div4, 4), FindTeamInDivision(div3, 5), Enums.GameType.RegularSeason, 14));
			GetGames().Add(new Game(FindTeamInDivision(div3, 3), FindTeamInDivision(div3, 1), Enums.GameType.RegularSeason, 14));
			GetGames().Add(new Game(FindTeamInDivision(div2, 5), FindTeamInDivision(div1, 8), Enums.GameType.RegularSeason, 14));
			GetGames().Add(new Game(FindTeamInDivision(div1, 5), FindTeamInDivision(div1, 7), Enums.GameType.RegularSeason, 14));
			GetGames().Add(new Game(FindTeamInDivision(div2, 1), FindTeamInDivision(div2, 4), Enums.GameType.RegularSeason, 14));
			GetGames().Add(new Game(FindTeamInDivision(div1, 2), FindTeamInDivision(div1, 6), Enums.GameType.RegularSeason, 14));
			GetGames().Add(new Game(FindTeamInDivision(div1, 1), FindTeamInDivision(div1, 3), Enums.GameType.RegularSeason, 14));
			GetGames().Add(new Game(FindTeamInDivision(div2, 2), FindTeamInDivision(div2, 3), Enums.GameType.RegularSeason, 14));
			GetGames().Add(new Game(FindTeamInDivision(div2, 7), FindTeamInDivision(div2, 6), Enums.GameType.RegularSeason, 14));
			GetGames().Add(new Game(FindTeamInDivision(div3, 4), FindTeamInDivision(div3, 3), Enums.GameType.RegularSeason, 15));
			GetGames().Add(new Game(FindTeamInDivision(div3, 5), FindTeamInDivision(div4, 3), Enums.GameType.RegularSeason, 15));
			GetGames().Add(new Game(FindTeamInDivision(div4, 1), FindTeamInDivision(div3, 2), Enums.GameType.RegularSeason, 15));
			GetGames().Add(new Game(FindTeamInDivision(div4, 2), FindTeamInDivision(div4, 4), Enums.GameType.RegularSeason, 15));
			GetGames().Add(new Game(FindTeamInDivision(div2, 2), FindTeamInDivision(div2, 1), Enums.GameType.RegularSeason, 15));
			GetGames().Add(new Game(FindTeamInDivision(div1, 3), FindTeamInDivision(div1, 7), Enums.GameType.RegularSeason, 15));
			GetGames().Add(new Game(FindTeamInDivision(div1, 2), FindTeamInDivision(div1, 4), Enums.GameType.RegularSeason, 15));
			GetGames().Add(new Game(FindTeamInDivision(div2, 6), FindTeamInDivision(div2, 5), Enums.GameType.RegularSeason, 15));
			GetGames().Add(new Game(FindTeamInDivision(div1, 5), FindTeamInDivision(div1, 1), Enums.GameType.RegularSeason, 15));
			GetGames().Add(new Game(FindTeamInDivision(div2, 4), FindTeamInDivision(div2, 3), Enums.GameType.RegularSeason, 15));
			GetGames().Add(new Game(FindTeamInDivision(div1, 8), FindTeamInDivision(div1, 6), Enums.GameType.RegularSeason, 15));
			GetGames().Add(new Game(FindTeamInDivision(div4, 1), FindTeamInDivision(div4, 3), Enums.GameType.RegularSeason, 16));
			GetGames().Add(new Game(FindTeamInDivision(div3, 2), FindTeamInDivision(div3, 3), Enums.GameType.RegularSeason, 16));
			GetGames().Add(new Game(FindTeamInDivision(div3, 1), FindTeamInDivision(div4, 4), Enums.GameType.RegularSeason, 16));
			GetGames().Add(new Game(FindTeamInDivision(div3, 5), FindTeamInDivision(div3, 4), Enums.GameType.RegularSeason, 16));
			GetGames().Add(new Game(FindTeamInDivision(div1, 6), FindTeamInDivision(div1, 1), Enums.GameType.RegularSeason, 16));
			GetGames().Add(new Game(FindTeamInDivision(div1, 4), FindTeamInDivision(div1, 5), Enums.GameType.RegularSeason, 16));
			GetGames().Add(new Game(FindTeamInDivision(div2, 7), FindTeamInDivision(div2, 1), Enums.GameType.RegularSeason, 16));
			GetGames().Add(new Game(FindTeamInDivision(div1, 3), FindTeamInDivision(div1, 2), Enums.GameType.RegularSeason, 16));
			GetGames().Add(new Game(FindTeamInDivision(div2, 4), FindTeamInDivision(div2, 2), Enums.GameType.RegularSeason, 16));
			GetGames().Add(new Game(FindTeamInDivision(div1, 8), FindTeamInDivision(div1, 7), Enums.GameType.RegularSeason, 16));
			GetGames().Add(new Game(FindTeamInDivision(div2, 3), FindTeamInDivision(div2, 5), Enums.GameType.RegularSeason, 16));
			// The tally runs after every game exists, with argument 16 here where
			// GenerateWeeklySchedule passes 14.
			TallyTeamHomeAwayGames(league, 16);
		}
    }
}
