/*
 * Settles a finished simulated game by writing its result into game, team, player and league
 * state, then marks the game as simmed. ApplyGameOutcome first picks the two player-of-the-game
 * awards from both rosters, then updates standings, head-to-head tallies, morale and playoff flags
 * by game type, then rolls each player's box score into season or playoff totals and record books.
 * Team yards and points allowed are added next, the game's own stats are recorded, and its
 * temporary play-by-play is released. StartPossession hands the ball to the other side and resets
 * the class-level down, line-to-gain and clock state.
 */
using System;
using System.Linq;
using PFS;
using static PFS.Enums;

public static partial class PlaySimulator
{

	/// <summary>
	/// Expects HomeTeam, AwayTeam, both Players lists and each player's GameStats to be filled in
	/// by the simulation, and the league session to be loaded. Regular-season and playoff games
	/// change standings and totals; for other game types only the award steps and the final
	/// recording and cleanup below apply. The award block runs first, so its messages are written
	/// before this game's stats are merged into season totals.
	/// </summary>
	private static void ApplyGameOutcome(PFS.Game game)
	{
		// One combined list lets each award be chosen from both teams at once and lets the chosen
		// ID be mapped back to its player object.
		System.Collections.Generic.List<PFS.Player> list = new System.Collections.Generic.List<PFS.Player>();
		list.AddRange(game.HomeTeam.Players);
		list.AddRange(game.AwayTeam.Players);
		// Candidates are filtered by the two predicates, ordered by the performance value with the
		// highest first, and reduced to an ID; FirstOrDefault yields 0 when no player passes both
		// filters.
		int offensivePlayerId = list.Where(p => IsInFrontGroup(p)).Where(p => HasPositivePerformance(p)).OrderByDescending(p => GetPerformanceValue(p)).Select(p => GetPlayerId(p)).FirstOrDefault();
		// Built the same way as the offensive pick but with the other helper set, so the two
		// awards are chosen independently of each other.
		int defensivePlayerId = list.Where(p => IsInBackGroup(p)).Where(p => HasPositivePerformanceRating(p)).OrderByDescending(p => GetPerformanceRating(p)).Select(p => GetPlayerIdentifier(p)).FirstOrDefault();
		// An ID of 0 is the "nobody qualified" result from FirstOrDefault, so the award and every
		// side effect below are skipped for that side.
		if (offensivePlayerId != 0)
		{
			game.OffensivePlayerOfTheGame = offensivePlayerId;
			// The ID is mapped back to the player object so the award can change that player's own
			// stats, morale and message list.
			PFS.Player player = list.FirstOrDefault(p => p.PlayerID == offensivePlayerId);
			if (player != null && player.GameStats != null)
			{
				player.GameStats.PlayerOfGame = 1;
				// The award raises morale by a random 10 to 20 points, which the clamp then keeps
				// within 1 to 100; for example, 95 plus 15 gives 110, which is stored as 100.
				if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
				{
					player.Personality.Morale += GameDataUtilities.NextIntBetween(10, 20);
					player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
				}
				PFS.Message message = new PFS.Message();
				message.Type = PFS.Enums.MessageType.PlayerHistory;
				// The playoff wording takes the current season as an extra format argument before
				// the performance summary; the other branch passes only the summary.
				if (game.GameType == PFS.Enums.GameType.Playoffs)
				{
					message.Text = string.Format(StringTable.efe(805550397), SessionState.CurrentLeague.GetCurrentSeason(), player.GameStats.MessagePerformanceDisplay(player, false, false));
				}
				else
				{
					message.Text = string.Format(StringTable.efe(805550461), player.GameStats.MessagePerformanceDisplay(player, false, false));
				}
				player.Messages.Add(message);
			}
		}
		// Mirrors the offensive award, with its own playoff and non-playoff message texts.
		if (defensivePlayerId != 0)
		{
			game.DefensivePlayerOfTheGame = defensivePlayerId;
			PFS.Player player = list.FirstOrDefault(p => p.PlayerID == defensivePlayerId);
			if (player != null && player.GameStats != null)
			{
				player.GameStats.PlayerOfGame = 1;
				if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
				{
					player.Personality.Morale += GameDataUtilities.NextIntBetween(10, 20);
					player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
				}
				PFS.Message message = new PFS.Message();
				message.Type = PFS.Enums.MessageType.PlayerHistory;
				if (game.GameType == PFS.Enums.GameType.Playoffs)
				{
					message.Text = string.Format(StringTable.efe(805550409), SessionState.CurrentLeague.GetCurrentSeason(), player.GameStats.MessagePerformanceDisplay(player, false, false));
				}
				else
				{
					message.Text = string.Format(StringTable.efe(805550217), player.GameStats.MessagePerformanceDisplay(player, false, false));
				}
				player.Messages.Add(message);
			}
		}
		// Only regular-season games feed the standings and the head-to-head dictionaries below.
		if (game.GameType == PFS.Enums.GameType.RegularSeason)
		{
			game.HomeTeam.SeasonStats.Games++;
			game.AwayTeam.SeasonStats.Games++;
			// A tie adds one game and one tie to each team and raises both teams' tie count
			// against this particular opponent.
			if (game.HomeScore == game.AwayScore)
			{
				game.HomeTeam.SeasonStats.Ties++;
				game.AwayTeam.SeasonStats.Ties++;
				// Each head-to-head dictionary is keyed by the opponent's team ID, and the
				// increment below reads the current value first, so a missing key is seeded with 0
				// beforehand.
				if (!game.HomeTeam.VersusTeamTies.ContainsKey(game.AwayTeamID))
				{
					game.HomeTeam.VersusTeamTies[game.AwayTeamID] = 0;
				}
				if (!game.AwayTeam.VersusTeamTies.ContainsKey(game.HomeTeamID))
				{
					game.AwayTeam.VersusTeamTies[game.HomeTeamID] = 0;
				}
				game.HomeTeam.VersusTeamTies[game.AwayTeamID]++;
				game.AwayTeam.VersusTeamTies[game.HomeTeamID]++;
			}
			else if (game.HomeScore > game.AwayScore)
			{
				// A home win credits the home team with a win and the away team with a loss, both
				// overall and in the opponent-keyed head-to-head tallies.
				game.HomeTeam.SeasonStats.Wins++;
				game.AwayTeam.SeasonStats.Losses++;
				if (!game.HomeTeam.VersusTeamWins.ContainsKey(game.AwayTeamID))
				{
					game.HomeTeam.VersusTeamWins[game.AwayTeamID] = 0;
				}
				if (!game.AwayTeam.VersusTeamLosses.ContainsKey(game.HomeTeamID))
				{
					game.AwayTeam.VersusTeamLosses[game.HomeTeamID] = 0;
				}
				game.HomeTeam.VersusTeamWins[game.AwayTeamID]++;
				game.AwayTeam.VersusTeamLosses[game.HomeTeamID]++;
			}
			else
			{
				// Reached only when the away score is higher, which mirrors the home-win branch
				// with the teams swapped.
				game.HomeTeam.SeasonStats.Losses++;
				game.AwayTeam.SeasonStats.Wins++;
				if (!game.HomeTeam.VersusTeamLosses.ContainsKey(game.AwayTeamID))
				{
					game.HomeTeam.VersusTeamLosses[game.AwayTeamID] = 0;
				}
				if (!game.AwayTeam.VersusTeamWins.ContainsKey(game.HomeTeamID))
				{
					game.AwayTeam.VersusTeamWins[game.HomeTeamID] = 0;
				}
				game.HomeTeam.VersusTeamLosses[game.AwayTeamID]++;
				game.AwayTeam.VersusTeamWins[game.HomeTeamID]++;
			}
			// Per-player results are kept separately from the team standings; on a tie every
			// player on both rosters gets a tie and morale does not change.
			if (game.HomeScore == game.AwayScore)
			{
				foreach (PFS.Player player in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
				{
					player.GameStats.Ties++;
				}
			}
			// When the home team wins, each winner gains morale and each loser drops by a random
			// amount, with the largest swing set by competitiveness.
			if (game.HomeScore > game.AwayScore)
			{
				foreach (PFS.Player player in game.HomeTeam.Players)
				{
					player.GameStats.Wins++;
					if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
					{
						int value;
						// Competitiveness picks the largest possible morale swing: below 20 gives
						// 3, 20 to 39 gives 5, 40 to 59 gives 7, 60 to 79 gives 10, and 80 or more
						// gives 12. For example, a competitiveness of 45 selects 7, so the swing
						// is drawn from NextIntBetween(1, 7).
						if (player.Personality.Competitiveness < 20)
						{
							value = 3;
						}
						else if (player.Personality.Competitiveness < 40)
						{
							value = 5;
						}
						else if (player.Personality.Competitiveness < 60)
						{
							value = 7;
						}
						else if (player.Personality.Competitiveness < 80)
						{
							value = 10;
						}
						else
						{
							value = 12;
						}
						// The clamp applies after every change, so morale stays within 1 to 100 no
						// matter how many wins or awards stack up.
						player.Personality.Morale += GameDataUtilities.NextIntBetween(1, value);
						player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
					}
				}
				// Losers use the same tiers as winners, but the random amount is subtracted, so
				// highly competitive players can lose the most morale after a defeat.
				foreach (PFS.Player player in game.AwayTeam.Players)
				{
					if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
					{
						int value;
						if (player.Personality.Competitiveness < 20)
						{
							value = 3;
						}
						else if (player.Personality.Competitiveness < 40)
						{
							value = 5;
						}
						else if (player.Personality.Competitiveness < 60)
						{
							value = 7;
						}
						else if (player.Personality.Competitiveness < 80)
						{
							value = 10;
						}
						else
						{
							value = 12;
						}
						player.Personality.Morale -= GameDataUtilities.NextIntBetween(1, value);
						player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
					}
					player.GameStats.Losses++;
				}
			}
			// An away win mirrors the home-win block: the away roster gains morale and a win, and
			// the home roster loses morale and gets a loss.
			if (game.HomeScore < game.AwayScore)
			{
				foreach (PFS.Player player in game.AwayTeam.Players)
				{
					if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
					{
						int value;
						if (player.Personality.Competitiveness < 20)
						{
							value = 3;
						}
						else if (player.Personality.Competitiveness < 40)
						{
							value = 5;
						}
						else if (player.Personality.Competitiveness < 60)
						{
							value = 7;
						}
						else if (player.Personality.Competitiveness < 80)
						{
							value = 10;
						}
						else
						{
							value = 12;
						}
						player.Personality.Morale += GameDataUtilities.NextIntBetween(1, value);
						player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
					}
					player.GameStats.Wins++;
				}
				foreach (PFS.Player player in game.HomeTeam.Players)
				{
					if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
					{
						int value;
						if (player.Personality.Competitiveness < 20)
						{
							value = 3;
						}
						else if (player.Personality.Competitiveness < 40)
						{
							value = 5;
						}
						else if (player.Personality.Competitiveness < 60)
						{
							value = 7;
						}
						else if (player.Personality.Competitiveness < 80)
						{
							value = 10;
						}
						else
						{
							value = 12;
						}
						player.Personality.Morale -= GameDataUtilities.NextIntBetween(1, value);
						player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
					}
					player.GameStats.Losses++;
				}
			}
		}
		// Playoff games update playoff totals, round flags and playoff head-to-head tallies
		// instead of the regular-season standings.
		if (game.GameType == PFS.Enums.GameType.Playoffs)
		{
			// Every result that is not a home win takes the else branch below, which credits the
			// away team.
			if (game.HomeScore > game.AwayScore)
			{
				game.HomeTeam.PlayoffStats.Wins++;
				game.AwayTeam.PlayoffStats.Losses++;
				// Round results are stored as flags set to 1 rather than counts, and both teams
				// are marked as having made the playoffs whichever round they met in.
				switch (game.PlayoffGameType)
				{
				case PFS.Enums.PlayoffGameType.WildCard:
					game.HomeTeam.SeasonStats.WCWins = 1;
					game.AwayTeam.SeasonStats.WCLosses = 1;
					game.HomeTeam.SeasonStats.MadePlayoffs = 1;
					game.AwayTeam.SeasonStats.MadePlayoffs = 1;
					break;
				case PFS.Enums.PlayoffGameType.DivisionChampionship:
					game.HomeTeam.SeasonStats.DCWins = 1;
					game.AwayTeam.SeasonStats.DCLosses = 1;
					game.HomeTeam.SeasonStats.MadePlayoffs = 1;
					game.AwayTeam.SeasonStats.MadePlayoffs = 1;
					break;
				case PFS.Enums.PlayoffGameType.ConferenceChampionship:
					game.HomeTeam.SeasonStats.CCWins = 1;
					game.AwayTeam.SeasonStats.CCLosses = 1;
					game.HomeTeam.SeasonStats.MadePlayoffs = 1;
					game.AwayTeam.SeasonStats.MadePlayoffs = 1;
					break;
				case PFS.Enums.PlayoffGameType.LeagueChampionship:
				{
					// The championship case also records the league champion: the schedule's
					// winner, team championship flags, and a championship flag, year and message
					// for every player on the winning side.
					game.HomeTeam.SeasonStats.SBWins = 1;
					game.AwayTeam.SeasonStats.SBLosses = 1;
					game.HomeTeam.SeasonStats.MadePlayoffs = 1;
					game.AwayTeam.SeasonStats.MadePlayoffs = 1;
					// The winner is stored on the league's first schedule, which RecordSeasonEnd
					// at the end of this method also uses.
					SessionState.CurrentLeague.FindFirstSchedule().SetSuperBowlWinner(game.HomeTeamID);
					game.HomeTeam.SeasonStats.Championships = 1;
					game.HomeTeam.PlayoffStats.Championships = 1;
					// AllPlayers is used here, while the other loops use Players, so everyone held
					// in that collection gets championship credit even if they are not on the game
					// roster.
					foreach (PFS.Player player in game.HomeTeam.AllPlayers)
					{
						player.SeasonStats.Championships = 1;
						player.PlayoffStats.Championships = 1;
						// Years are kept as one string; a separator is added only when something
						// is already there. For example, an empty string becomes just the current
						// season, while an existing list gets the separator and then the season.
						if (player.CareerStats.Championships_Years.Length > 0)
						{
							player.CareerStats.Championships_Years += StringTable.efe(805551255);
						}
						PFS.PlayerStats careerStats = player.CareerStats;
						careerStats.Championships_Years = careerStats.Championships_Years + SessionState.CurrentLeague.GetCurrentSeason().ToString();
						PFS.Message message = new PFS.Message();
						message.Type = PFS.Enums.MessageType.PlayerHistory;
						message.Text = string.Format(StringTable.efe(805550309), SessionState.CurrentLeague.GetCurrentSeason(), SessionState.CurrentLeague.GetChampionshipGameName());
						player.Messages.Add(message);
					}
					break;
				}
				}
				// Playoff head-to-head wins and losses use their own opponent-keyed dictionaries,
				// seeded with 0 in the same way as the regular-season ones.
				if (!game.HomeTeam.VersusTeamPlayoffWins.ContainsKey(game.AwayTeamID))
				{
					game.HomeTeam.VersusTeamPlayoffWins[game.AwayTeamID] = 0;
				}
				if (!game.AwayTeam.VersusTeamPlayoffLosses.ContainsKey(game.HomeTeamID))
				{
					game.AwayTeam.VersusTeamPlayoffLosses[game.HomeTeamID] = 0;
				}
				game.HomeTeam.VersusTeamPlayoffWins[game.AwayTeamID]++;
				game.AwayTeam.VersusTeamPlayoffLosses[game.HomeTeamID]++;
			}
			else
			{
				game.HomeTeam.PlayoffStats.Losses++;
				game.AwayTeam.PlayoffStats.Wins++;
				switch (game.PlayoffGameType)
				{
				case PFS.Enums.PlayoffGameType.WildCard:
					game.AwayTeam.SeasonStats.WCWins = 1;
					game.HomeTeam.SeasonStats.WCLosses = 1;
					game.HomeTeam.SeasonStats.MadePlayoffs = 1;
					game.AwayTeam.SeasonStats.MadePlayoffs = 1;
					break;
				case PFS.Enums.PlayoffGameType.DivisionChampionship:
					game.AwayTeam.SeasonStats.DCWins = 1;
					game.HomeTeam.SeasonStats.DCLosses = 1;
					game.HomeTeam.SeasonStats.MadePlayoffs = 1;
					game.AwayTeam.SeasonStats.MadePlayoffs = 1;
					break;
				case PFS.Enums.PlayoffGameType.ConferenceChampionship:
					game.AwayTeam.SeasonStats.CCWins = 1;
					game.HomeTeam.SeasonStats.CCLosses = 1;
					game.HomeTeam.SeasonStats.MadePlayoffs = 1;
					game.AwayTeam.SeasonStats.MadePlayoffs = 1;
					break;
				case PFS.Enums.PlayoffGameType.LeagueChampionship:
				{
					// Mirror of the home-win championship case, with the away team as champion.
					game.AwayTeam.SeasonStats.SBWins = 1;
					game.HomeTeam.SeasonStats.SBLosses = 1;
					game.HomeTeam.SeasonStats.MadePlayoffs = 1;
					game.AwayTeam.SeasonStats.MadePlayoffs = 1;
					SessionState.CurrentLeague.FindFirstSchedule().SetSuperBowlWinner(game.AwayTeamID);
					game.AwayTeam.SeasonStats.Championships = 1;
					game.AwayTeam.PlayoffStats.Championships = 1;
					foreach (PFS.Player player in game.AwayTeam.AllPlayers)
					{
						player.SeasonStats.Championships = 1;
						player.PlayoffStats.Championships = 1;
						if (player.CareerStats.Championships_Years.Length > 0)
						{
							player.CareerStats.Championships_Years += StringTable.efe(805551255);
						}
						PFS.PlayerStats careerStats = player.CareerStats;
						careerStats.Championships_Years = careerStats.Championships_Years + SessionState.CurrentLeague.GetCurrentSeason().ToString();
						PFS.Message message = new PFS.Message();
						message.Type = PFS.Enums.MessageType.PlayerHistory;
						message.Text = string.Format(StringTable.efe(805550309), SessionState.CurrentLeague.GetCurrentSeason(), SessionState.CurrentLeague.GetChampionshipGameName());
						player.Messages.Add(message);
					}
					break;
				}
				}
				if (!game.AwayTeam.VersusTeamPlayoffWins.ContainsKey(game.HomeTeamID))
				{
					game.AwayTeam.VersusTeamPlayoffWins[game.HomeTeamID] = 0;
				}
				if (!game.HomeTeam.VersusTeamPlayoffLosses.ContainsKey(game.AwayTeamID))
				{
					game.HomeTeam.VersusTeamPlayoffLosses[game.AwayTeamID] = 0;
				}
				game.AwayTeam.VersusTeamPlayoffWins[game.HomeTeamID]++;
				game.HomeTeam.VersusTeamPlayoffLosses[game.AwayTeamID]++;
			}
			// Playoff results change morale with the same competitiveness tiers and 1 to 100 clamp
			// as the regular season.
			if (game.HomeScore > game.AwayScore)
			{
				foreach (PFS.Player player in game.HomeTeam.Players)
				{
					if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
					{
						int value;
						if (player.Personality.Competitiveness < 20)
						{
							value = 3;
						}
						else if (player.Personality.Competitiveness < 40)
						{
							value = 5;
						}
						else if (player.Personality.Competitiveness < 60)
						{
							value = 7;
						}
						else if (player.Personality.Competitiveness < 80)
						{
							value = 10;
						}
						else
						{
							value = 12;
						}
						player.Personality.Morale += GameDataUtilities.NextIntBetween(1, value);
						player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
					}
					player.GameStats.Wins++;
				}
				foreach (PFS.Player player in game.AwayTeam.Players)
				{
					if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
					{
						int value;
						if (player.Personality.Competitiveness < 20)
						{
							value = 3;
						}
						else if (player.Personality.Competitiveness < 40)
						{
							value = 5;
						}
						else if (player.Personality.Competitiveness < 60)
						{
							value = 7;
						}
						else if (player.Personality.Competitiveness < 80)
						{
							value = 10;
						}
						else
						{
							value = 12;
						}
						player.Personality.Morale -= GameDataUtilities.NextIntBetween(1, value);
						player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
					}
					player.GameStats.Losses++;
				}
			}
			if (game.HomeScore < game.AwayScore)
			{
				foreach (PFS.Player player in game.AwayTeam.Players)
				{
					if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
					{
						int value;
						if (player.Personality.Competitiveness < 20)
						{
							value = 3;
						}
						else if (player.Personality.Competitiveness < 40)
						{
							value = 5;
						}
						else if (player.Personality.Competitiveness < 60)
						{
							value = 7;
						}
						else if (player.Personality.Competitiveness < 80)
						{
							value = 10;
						}
						else
						{
							value = 12;
						}
						player.Personality.Morale += GameDataUtilities.NextIntBetween(1, value);
						player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
					}
					player.GameStats.Wins++;
				}
				foreach (PFS.Player player in game.HomeTeam.Players)
				{
					if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
					{
						int value;
						if (player.Personality.Competitiveness < 20)
						{
							value = 3;
						}
						else if (player.Personality.Competitiveness < 40)
						{
							value = 5;
						}
						else if (player.Personality.Competitiveness < 60)
						{
							value = 7;
						}
						else if (player.Personality.Competitiveness < 80)
						{
							value = 10;
						}
						else
						{
							value = 12;
						}
						player.Personality.Morale -= GameDataUtilities.NextIntBetween(1, value);
						player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
					}
					player.GameStats.Losses++;
				}
			}
		}
		// Merges each player's box score into the team and player totals and checks it against the
		// record books; only regular-season games also update streaks.
		foreach (PFS.Player player in game.HomeTeam.Players)
		{
			if (game.GameType == PFS.Enums.GameType.RegularSeason)
			{
				game.HomeTeam.AddGameToSeason(player.GameStats);
				player.AddGameToSeason(player.GameStats);
				player.RegularSeasonStreaks.EvaluatePlayerStreak(player.GameStats, true);
				// The same box score is checked against three record books: the player's, the
				// team's and the league's. Each call passes the player's team first and the
				// opponent second, along with the week, the season, the player ID, a flag that is
				// false only for the player's own book, and a label string.
				player.Records.EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Game, game.HomeTeam.TeamID, game.AwayTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, false, StringTable.efe(805550283));
				game.HomeTeam.Records.EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Game, game.HomeTeam.TeamID, game.AwayTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, true, StringTable.efe(805504724));
				SessionState.CurrentLeague.GetRecords().EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Game, game.HomeTeam.TeamID, game.AwayTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, true, StringTable.efe(805550136));
			}
			if (game.GameType == PFS.Enums.GameType.Playoffs)
			{
				game.HomeTeam.AddGameToPlayoffs(player.GameStats);
				player.AddGameToPlayoffs(player.GameStats);
				player.Records.EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Playoff, game.HomeTeam.TeamID, game.AwayTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, false, StringTable.efe(805550283));
				game.HomeTeam.Records.EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Playoff, game.HomeTeam.TeamID, game.AwayTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, true, StringTable.efe(805504724));
				SessionState.CurrentLeague.GetRecords().EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Playoff, game.HomeTeam.TeamID, game.AwayTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, true, StringTable.efe(805550136));
			}
		}
		// Same as the home loop, with the team and opponent IDs swapped so the player's own team
		// always comes first.
		foreach (PFS.Player player in game.AwayTeam.Players)
		{
			if (game.GameType == PFS.Enums.GameType.RegularSeason)
			{
				game.AwayTeam.AddGameToSeason(player.GameStats);
				player.AddGameToSeason(player.GameStats);
				player.RegularSeasonStreaks.EvaluatePlayerStreak(player.GameStats, true);
				player.Records.EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Game, game.AwayTeam.TeamID, game.HomeTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, false, StringTable.efe(805550283));
				game.AwayTeam.Records.EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Game, game.AwayTeam.TeamID, game.HomeTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, true, StringTable.efe(805504724));
				SessionState.CurrentLeague.GetRecords().EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Game, game.AwayTeam.TeamID, game.HomeTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, true, StringTable.efe(805550136));
			}
			if (game.GameType == PFS.Enums.GameType.Playoffs)
			{
				game.AwayTeam.AddGameToPlayoffs(player.GameStats);
				player.AddGameToPlayoffs(player.GameStats);
				player.Records.EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Playoff, game.AwayTeam.TeamID, game.HomeTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, false, StringTable.efe(805550283));
				game.AwayTeam.Records.EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Playoff, game.AwayTeam.TeamID, game.HomeTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, true, StringTable.efe(805504724));
				SessionState.CurrentLeague.GetRecords().EvaluateRecord(player.GameStats, PFS.Enums.RecordType.Playoff, game.AwayTeam.TeamID, game.HomeTeam.TeamID, game.WeekNumber, SessionState.CurrentLeague.GetCurrentSeason(), player.PlayerID, true, StringTable.efe(805550136));
			}
		}
		// Yards gained by one roster count as yards allowed by the other team, so home players'
		// passing and rushing yards are added to the away team's against totals.
		foreach (PFS.Player player in game.HomeTeam.Players)
		{
			if (game.GameType == PFS.Enums.GameType.RegularSeason)
			{
				game.AwayTeam.SeasonStats.PassingYardsAgainst += player.GameStats.PassingYards;
				game.AwayTeam.SeasonStats.RushingYardsAgainst += player.GameStats.RushingYards;
			}
			if (game.GameType == PFS.Enums.GameType.Playoffs)
			{
				game.AwayTeam.PlayoffStats.PassingYardsAgainst += player.GameStats.PassingYards;
				game.AwayTeam.PlayoffStats.RushingYardsAgainst += player.GameStats.RushingYards;
			}
		}
		foreach (PFS.Player player in game.AwayTeam.Players)
		{
			if (game.GameType == PFS.Enums.GameType.RegularSeason)
			{
				game.HomeTeam.SeasonStats.PassingYardsAgainst += player.GameStats.PassingYards;
				game.HomeTeam.SeasonStats.RushingYardsAgainst += player.GameStats.RushingYards;
			}
			if (game.GameType == PFS.Enums.GameType.Playoffs)
			{
				game.HomeTeam.PlayoffStats.PassingYardsAgainst += player.GameStats.PassingYards;
				game.HomeTeam.PlayoffStats.RushingYardsAgainst += player.GameStats.RushingYards;
			}
		}
		// Points for and points against go to the season totals or the playoff totals, based on
		// the game type.
		if (game.GameType == PFS.Enums.GameType.RegularSeason)
		{
			game.HomeTeam.SeasonStats.PointsFor += game.HomeScore;
			game.HomeTeam.SeasonStats.PointsAgainst += game.AwayScore;
			game.AwayTeam.SeasonStats.PointsFor += game.AwayScore;
			game.AwayTeam.SeasonStats.PointsAgainst += game.HomeScore;
		}
		if (game.GameType == PFS.Enums.GameType.Playoffs)
		{
			game.HomeTeam.PlayoffStats.PointsFor += game.HomeScore;
			game.HomeTeam.PlayoffStats.PointsAgainst += game.AwayScore;
			game.AwayTeam.PlayoffStats.PointsFor += game.AwayScore;
			game.AwayTeam.PlayoffStats.PointsAgainst += game.HomeScore;
		}
		// Five game types are listed here; any other game type skips RecordStats but is still
		// marked as simmed below.
		if (game.GameType == PFS.Enums.GameType.Exhibition || game.GameType == PFS.Enums.GameType.ProBowl || game.GameType == PFS.Enums.GameType.Preseason || game.GameType == PFS.Enums.GameType.RegularSeason || game.GameType == PFS.Enums.GameType.Playoffs)
		{
			game.RecordStats();
		}
		// Once the game is flagged as simmed, the temporary play-by-play is released because all
		// of its results have been copied into permanent stats.
		game.Simmed = true;
		game.TmpPlayByPlay = null;
		game.TmpPlayByPlayData = null;
		// Finishing the championship game closes the season on the first schedule and moves the
		// league to the ProBowl state, so this runs last, after all stats have been recorded.
		if (game.GameType == PFS.Enums.GameType.Playoffs && game.PlayoffGameType == PFS.Enums.PlayoffGameType.LeagueChampionship)
		{
			SessionState.CurrentLeague.FindFirstSchedule().RecordSeasonEnd();
			SessionState.CurrentLeague.SetState(PFS.Enums.LeagueState.ProBowl);
		}
	}

	/// <summary>
	/// Gives the ball to the other team and resets the possession state; the ball stays where it
	/// was, but its position is restated from the new offense's point of view.
	/// </summary>
	public static void StartPossession(PFS.Game game)
	{
		// The two teams swap offense and defense, and whichever team was not on offense, including
		// when OffensiveTeam is unset, receives the ball.
		if (game.HomeTeam == game.OffensiveTeam)
		{
			game.OffensiveTeam = game.AwayTeam;
			game.DefensiveTeam = game.HomeTeam;
		}
		else
		{
			game.OffensiveTeam = game.HomeTeam;
			game.DefensiveTeam = game.AwayTeam;
		}
		// Positions run from 0 to 300 measured from the offense's side, so switching sides mirrors
		// the position; for example, 220 becomes 80.
		BallPosition = 300 - BallPosition;
		// Keeps the ball inside the field at 1 to 299; for example, a position of 0 mirrors to 300
		// and is clamped back to 299.
		BallPosition = Math.Max(Math.Min(BallPosition, 299), 1);
		Down = 1;
		// The line to gain is 30 units ahead of the ball but never beyond 300; for example, 80
		// gives 110, while 285 gives 300 instead of 315.
		FirstDownLine = Math.Min(300, BallPosition + 30);
		// The clock is stopped at every change of possession, so play does not resume until the
		// next snap starts it again.
		ClockStopped = true;
	}
}
