using System;
using System.Linq;
using System.Collections.Generic;
using Enums = PFS.Enums;

public static partial class PlaySimulator
{
	/// <summary>
	/// Applies a finished play's result to the game state: a ball at or behind 0 is a safety, one
	/// at or past 300 is an offensive touchdown, and anything else advances the down or resets it
	/// at the first-down line. It reads and writes the shared static BallPosition, Down,
	/// FirstDownLine, ClockStopped and OffensivePlayers, so OffensivePlayers must already hold the
	/// current play's offense.
	/// </summary>
	public static void ApplyPlayOutcome(PFS.Game game, string playType, PFS.Player ballCarrier, int yards, PFS.Player tackler, PFS.PlayData playRecord)
	{
		// Safety branch: the defense gets 2 points, the tackler (if any) a safety stat, and play
		// resumes through ResolveSafetyFreeKick, so the method returns without touching downs.
		if (BallPosition <= 0)
		{
			ClockStopped = true;
			// A null tackler still scores the safety; only the individual stat is skipped.
			if (tackler != null)
			{
				tackler.GameStats.Safeties++;
			}
			// The score is added before the summary item is built, so the item records the totals
			// after the safety.
			AddDefensiveScore(game, 2);
			game.ScoringSummaryItems.Add(new PFS.ScoringSummaryItem(game.DefensiveTeam.TeamID, quarter, (double)ClockSnapshot, string.Format(StringTable.Get(805555365u), ballCarrier.FullName), game.HomeScore, game.AwayScore, StringTable.Get(805555333u)));
			FillPlayData(game, string.Format(StringTable.Get(805555452u)), false, playRecord, 0);
			// The kicking play comes from the offense's playbook and the return play from the
			// defense's, using the same second key, and both are passed to ResolveSafetyFreeKick
			// in that order.
			PFS.Play kickPlay = FindPlayFromPlaybook(game.OffensiveTeam, StringTable.Get(805526682u), StringTable.Get(805551158u));
			PFS.Play returnPlay = FindPlayFromPlaybook(game.DefensiveTeam, StringTable.Get(805521609u), StringTable.Get(805551158u));
			ResolveSafetyFreeKick(game, kickPlay, returnPlay);
			return;
		}
		// At 300 or beyond the offense scores a touchdown; the type string playType decides which stat is
		// credited.
		if (BallPosition >= 300)
		{
			// The clock stops and the 6 points are added before any summary item is built, so
			// every touchdown item below carries the new score.
			ClockStopped = true;
			AddOffensiveScore(game, 6);
			string text = playType;
			int result = -1;
			if (text != null)
			{
				// The table is built on first use and kept in LookupCache for later calls; it maps
				// each play-type string to a case index 0 to 7.
				if (LookupCache.lookupTable == null)
				{
					LookupCache.lookupTable = new Dictionary<string, int>(8)
					{
						{ StringTable.Get(805550477u), 0 },
						{ StringTable.Get(805550470u), 1 },
						{ StringTable.Get(805551160u), 2 },
						{ StringTable.Get(805555411u), 3 },
						{ StringTable.Get(805551158u), 4 },
						{ StringTable.Get(805555399u), 5 },
						{ StringTable.Get(805554162u), 6 },
						{ StringTable.Get(805550705u), 7 }
					};
				}
				// A play type that is not in the table, or a null playType, leaves result at -1
				// and reaches the default case below.
				if (!LookupCache.lookupTable.TryGetValue(text, out result))
				{
					result = -1;
				}
			}
			switch (result)
			{
			case 0:
				// Case 0 tells the two credits apart by identity: if the ball carrier is
				// OffensivePlayers[0] he gets a rushing touchdown; otherwise the carrier gets a
				// receiving touchdown and OffensivePlayers[0] a passing touchdown.
				if (ballCarrier.PlayerID == OffensivePlayers[0].PlayerID)
				{
					ballCarrier.GameStats.RushingTouchdowns++;
					game.ScoringSummaryItems.Add(new PFS.ScoringSummaryItem(game.OffensiveTeam.TeamID, quarter, (double)ClockSnapshot, string.Format(StringTable.Get(805555254u), ballCarrier.FullName, yards), game.HomeScore, game.AwayScore, StringTable.Get(805555228u)));
				}
				else
				{
					ballCarrier.GameStats.ReceivingTouchdowns++;
					OffensivePlayers[0].GameStats.PassingTouchdowns++;
					game.ScoringSummaryItems.Add(new PFS.ScoringSummaryItem(game.OffensiveTeam.TeamID, quarter, (double)ClockSnapshot, string.Format(StringTable.Get(805555223u), ballCarrier.FullName, yards, OffensivePlayers[0].FullName), game.HomeScore, game.AwayScore, StringTable.Get(805555228u)));
				}
				break;
			case 1:
				ballCarrier.GameStats.RushingTouchdowns++;
				game.ScoringSummaryItems.Add(new PFS.ScoringSummaryItem(game.OffensiveTeam.TeamID, quarter, (double)ClockSnapshot, string.Format(StringTable.Get(805555254u), ballCarrier.FullName, yards), game.HomeScore, game.AwayScore, StringTable.Get(805555228u)));
				break;
			// Indexes 2 and 3 share one credit and summary format, as do 4 and 5; 6 and 7 share
			// the stat but use different summary formats.
			case 2:
			case 3:
				ballCarrier.GameStats.KickoffReturnTouchdowns++;
				game.ScoringSummaryItems.Add(new PFS.ScoringSummaryItem(game.OffensiveTeam.TeamID, quarter, (double)ClockSnapshot, string.Format(StringTable.Get(805555319u), ballCarrier.FullName, yards), game.HomeScore, game.AwayScore, StringTable.Get(805555228u)));
				break;
			case 4:
			case 5:
				ballCarrier.GameStats.PuntReturnTouchdowns++;
				game.ScoringSummaryItems.Add(new PFS.ScoringSummaryItem(game.OffensiveTeam.TeamID, quarter, (double)ClockSnapshot, string.Format(StringTable.Get(805555286u), ballCarrier.FullName, yards), game.HomeScore, game.AwayScore, StringTable.Get(805555228u)));
				break;
			case 6:
				ballCarrier.GameStats.DefensiveTouchdowns++;
				game.ScoringSummaryItems.Add(new PFS.ScoringSummaryItem(game.OffensiveTeam.TeamID, quarter, (double)ClockSnapshot, string.Format(StringTable.Get(805556148u), ballCarrier.FullName, yards), game.HomeScore, game.AwayScore, StringTable.Get(805555228u)));
				break;
			case 7:
				ballCarrier.GameStats.DefensiveTouchdowns++;
				game.ScoringSummaryItems.Add(new PFS.ScoringSummaryItem(game.OffensiveTeam.TeamID, quarter, (double)ClockSnapshot, string.Format(StringTable.Get(805556106u), ballCarrier.FullName, yards), game.HomeScore, game.AwayScore, StringTable.Get(805555228u)));
				break;
			// Any touchdown whose play type did not map to an index ends in an exception, after
			// the 6 points have already been added.
			default:
				throw new Exception(StringTable.Get(805556202u));
			}
			// flag chooses between the two follow-ups below. It is only set from quarter 4 on,
			// when the scoring team's margin after the touchdown is one of -10, -5, -2, 1 or 5.
			bool flag = false;
			if (quarter > 3)
			{
				if (game.OffensiveTeam.TeamID == game.HomeTeam.TeamID)
				{
					// Example: the home team trails 17 to 21, scores, and now leads 23 to 21; the
					// margin is 2, which is not listed, so flag stays false and the kick is used.
					switch (game.HomeScore - game.AwayScore)
					{
					case -5:
					case -10:
					case -2:
					case 1:
					case 5:
						flag = true;
						break;
					}
				}
				else
				{
					switch (game.AwayScore - game.HomeScore)
					{
					case -5:
					case -10:
					case -2:
					case 1:
					case 5:
						flag = true;
						break;
					}
				}
			}
			// Nothing further runs when quarter is 5 or more and ShouldContinueGame returns false.
			if (quarter < 5 || ShouldContinueGame(game))
			{
				if (flag)
				{
					// With flag set, the ball is placed at 294 and ApplyRandomYardage resolves the
					// attempt instead of KickExtraPoint.
					BallPosition = 294;
					ApplyRandomYardage(game);
				}
				else
				{
					PFS.Play n = FindPlayFromPlaybook(game.OffensiveTeam, StringTable.Get(805526682u), StringTable.Get(805551297u));
					PFS.Play n2 = FindPlayFromPlaybook(game.DefensiveTeam, StringTable.Get(805521609u), StringTable.Get(805551297u));
					KickExtraPoint(game, n, n2);
				}
				// ResolveKickoff follows either kind of attempt.
				ResolveKickoff(game);
			}
		}
		else
		{
			// Third- and fourth-down attempts are counted before the conversion test, so every
			// such play counts as an attempt whatever its result.
			if (Down == 3)
			{
				if (game.OffensiveTeam.TeamID == game.HomeTeam.TeamID)
				{
					game.HomeThirdDownsAtt++;
				}
				else
				{
					game.AwayThirdDownsAtt++;
				}
			}
			if (Down == 4)
			{
				if (game.OffensiveTeam.TeamID == game.HomeTeam.TeamID)
				{
					game.HomeFourthDownsAtt++;
				}
				else
				{
					game.AwayFourthDownsAtt++;
				}
			}
			// Reaching FirstDownLine resets the down for every play type, but first-down and
			// conversion stats are only credited for the two play types tested next.
			if (BallPosition >= FirstDownLine)
			{
				// The type that maps to index 1 credits RushFD to the carrier; the type that maps
				// to index 0 credits PassFD to OffensivePlayers[0] and RecFD to the carrier.
				if (playType == StringTable.Get(805550477u) || playType == StringTable.Get(805550470u))
				{
					if (playType == StringTable.Get(805550470u))
					{
						ballCarrier.GameStats.RushFD++;
					}
					if (playType == StringTable.Get(805550477u))
					{
						OffensivePlayers[0].GameStats.PassFD++;
						ballCarrier.GameStats.RecFD++;
					}
					if (Down == 3)
					{
						if (game.OffensiveTeam.TeamID == game.HomeTeam.TeamID)
						{
							game.HomeThirdDownsComp++;
						}
						else
						{
							game.AwayThirdDownsComp++;
						}
					}
					if (Down == 4)
					{
						if (game.OffensiveTeam.TeamID == game.HomeTeam.TeamID)
						{
							game.HomeFourthDownsComp++;
						}
						else
						{
							game.AwayFourthDownsComp++;
						}
					}
					if (game.OffensiveTeam.TeamID == game.HomeTeam.TeamID)
					{
						game.HomeFirstDowns++;
					}
					else
					{
						game.AwayFirstDowns++;
					}
				}
				// The new line is 30 units ahead, capped at 300. Example: ball at 285 gives
				// min(300, 315) = 300, so the line sits at the goal line.
				FirstDownLine = Math.Min(300, BallPosition + 30);
				Down = 1;
			}
			else if (Down == 4)
			{
				// A fourth down that stops short of the line records its own PlayData entry and
				// then calls StartPossession instead of advancing Down.
				PFS.PlayData playData = new PFS.PlayData();
				game.GamePlayData.Add(playData);
				FillPlayData(game, string.Format(StringTable.Get(805556181u), game.OffensiveTeam.TeamID, PFS.Game.Time(ClockSnapshot), game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition), game.FieldLocation(BallPosition)), true, playData, 0);
				StartPossession(game);
			}
			else
			{
				// Downs 1 to 3 that fall short simply advance; Down is only ever reset to 1 at the
				// first-down line.
				Down++;
			}
		}
	}

	/// <summary>
	/// Records the result of the attempt that follows a touchdown: at or past 300 the offense gets
	/// 2 points. Either way the last ScoringSummaryItem is amended, so the list must not be empty.
	/// </summary>
	public static void RecordKickoff(PFS.Game game)
	{
		PFS.PlayData playData = new PFS.PlayData();
		game.GamePlayData.Add(playData);
		if (BallPosition >= 300)
		{
			AddOffensiveScore(game, 2);
			// The text goes onto the most recent summary item rather than a new one, and its
			// scores are refreshed because AddOffensiveScore has just changed them.
			game.ScoringSummaryItems[game.ScoringSummaryItems.Count - 1].Summary += StringTable.Get(805556012u);
			game.ScoringSummaryItems[game.ScoringSummaryItems.Count - 1].HomeTeamScore = game.HomeScore;
			game.ScoringSummaryItems[game.ScoringSummaryItems.Count - 1].AwayTeamScore = game.AwayScore;
			FillPlayData(game, string.Format(StringTable.Get(805555979u), game.OffensiveTeam.TeamID, PFS.Game.Time(ClockSnapshot), string.Empty, string.Empty), true, playData, 0);
		}
		else
		{
			game.ScoringSummaryItems[game.ScoringSummaryItems.Count - 1].Summary += StringTable.Get(805556043u);
			FillPlayData(game, string.Format(StringTable.Get(805555880u), game.OffensiveTeam.TeamID, PFS.Game.Time(ClockSnapshot), string.Empty, string.Empty), true, playData, 0);
		}
	}

	/// <summary>
	/// Marks the starters of the team's base offense, kickers and 3-4 and 4-3 defenses by setting
	/// GamesStarted to 1.
	/// </summary>
	private static void SetStartersForGame(PFS.Team team)
	{
		foreach (PFS.Formation item in team.OffensiveFormations.Concat(team.SpecialTeamsFormations))
		{
			// Depth charts that are unset or invalid are rebuilt before reading, so the slot
			// lookups below always see a filled chart.
			if (!item.DepthChart.IsSet || !item.DepthChart.IsValid)
			{
				team.AutoSetDepthCharts(item, true);
			}
			// The formation whose Name is the enum's default value counts as the base offense; all
			// 11 of its slots are checked.
			if (item.Name == default(Enums.Formation))
			{
				for (int num = 1; num <= 11; num++)
				{
					for (int i = 0; i < 3; i++)
					{
						// Each slot has three depth entries; the first whose player has
						// InjurySeverity below 10 is the starter. A missing player ends that
						// slot's search early, leaving it without a starter.
						PFS.Player playerByID = team.GetPlayerByID(item.DepthChart.GetSlot(num)[i].PlayerID);
						if (playerByID == null)
						{
							break;
						}
						if (playerByID.InjurySeverity < 10)
						{
							// GamesStarted is set to 1 rather than incremented, so a player who
							// starts in several formations is still counted once.
							playerByID.GameStats.GamesStarted = 1;
							break;
						}
					}
				}
			}
			// For FG, Kickoff and Punt only slot 1 is checked.
			if (item.Name == Enums.Formation.FG || item.Name == Enums.Formation.Kickoff || item.Name == Enums.Formation.Punt)
			{
				for (int j = 0; j < 3; j++)
				{
					PFS.Player playerByID2 = team.GetPlayerByID(item.DepthChart.GetSlot(1)[j].PlayerID);
					if (playerByID2 == null)
					{
						break;
					}
					if (playerByID2.InjurySeverity < 10)
					{
						playerByID2.GameStats.GamesStarted = 1;
						break;
					}
				}
			}
		}
		foreach (PFS.Formation defensiveFormation in team.DefensiveFormations)
		{
			if (!defensiveFormation.DepthChart.IsSet || !defensiveFormation.DepthChart.IsValid)
			{
				team.AutoSetDepthCharts(defensiveFormation, true);
			}
			// Only D34 and D43 defenses mark starters; other defensive formations are just given
			// valid depth charts.
			if (defensiveFormation.Name == Enums.Formation.D34 || defensiveFormation.Name == Enums.Formation.D43)
			{
				for (int k = 1; k <= 11; k++)
				{
					for (int l = 0; l < 3; l++)
					{
						PFS.Player playerByID3 = team.GetPlayerByID(defensiveFormation.DepthChart.GetSlot(k)[l].PlayerID);
						if (playerByID3 == null)
						{
							break;
						}
						if (playerByID3.InjurySeverity < 10)
						{
							playerByID3.GameStats.GamesStarted = 1;
							break;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fills OffensivePlayers and DefensivePlayers with 11 players each for the given plays. Per
	/// slot it tries up to five passes, each looser than the last, and stops at the first player
	/// found; no player can be added twice.
	/// </summary>
	private static void PickPlayersForPlay(PFS.Play offensivePlay, PFS.Play defensivePlay, PFS.Game game)
	{
		// num and num2 are the percent chance that the offense's and the defense's first depth
		// entry is skipped on a given roll; num3 is an extra skip chance for a running-back
		// starter.
		int num = 5;
		int num2 = 0;
		if (game.OffensiveTeam.StrategyStarter == 1)
		{
			num = 20;
		}
		if (game.DefensiveTeam.StrategyStarter == 1)
		{
			num2 = 20;
		}
		if (game.OffensiveTeam.StrategyStarter == 2)
		{
			num = 75;
		}
		if (game.DefensiveTeam.StrategyStarter == 2)
		{
			num2 = 75;
		}
		// Later assignments override earlier ones. Example: GameType 0 with StrategyStarter 2 sets
		// num to 100, but CPURun in GameType 0 then lowers it to 75.
		if (game.GameType == 0 && game.OffensiveTeam.StrategyStarter == 2)
		{
			num = 100;
		}
		if (game.GameType == 0 && game.DefensiveTeam.StrategyStarter == 2)
		{
			num2 = 100;
		}
		if (game.OffensiveTeam.CPURun && game.GameType == 0)
		{
			num = 75;
		}
		if (game.DefensiveTeam.CPURun && game.GameType == 0)
		{
			num2 = 75;
		}
		// In quarter 4 the offense rests starters more when leading: by more than 21, num is 90;
		// by more than 14, num is 75. This overrides every setting above.
		if (quarter == 4)
		{
			if (game.HomeTeam.TeamID == game.OffensiveTeam.TeamID)
			{
				if (game.HomeScore > game.AwayScore + 21)
				{
					num = 90;
				}
				else if (game.HomeScore > game.AwayScore + 14)
				{
					num = 75;
				}
			}
			else if (game.AwayScore > game.HomeScore + 21)
			{
				num = 90;
			}
			else if (game.AwayScore > game.HomeScore + 14)
			{
				num = 75;
			}
		}
		int num3 = 0;
		if (game.OffensiveTeam.StrategyBackfield == 1)
		{
			num3 = 40;
		}
		// Energy is updated before selection because the first passes only take players with
		// Energy above 80.
		UpdatePlayerEnergy(game);
		OffensivePlayers.Clear();
		DefensivePlayers.Clear();
		PFS.DepthChart depthChart = game.OffensiveTeam.GetFormation(offensivePlay.Formation).DepthChart;
		PFS.DepthChart depthChart2 = game.DefensiveTeam.GetFormation(defensivePlay.Formation).DepthChart;
		for (int num4 = 1; num4 <= 11; num4++)
		{
			bool flag = false;
			for (int i = 0; i < 3; i++)
			{
				// Skip rules for the first depth entry: a starter at any position other than the
				// default, P or K is skipped with chance num; one at the default position only
				// when num is at least 75; an RB starter also has the num3 chance.
				if (i == 0 && depthChart.GetSlot(num4)[0].PrimaryPosition != default(Enums.Position) && depthChart.GetSlot(num4)[0].PrimaryPosition != Enums.Position.P && depthChart.GetSlot(num4)[0].PrimaryPosition != Enums.Position.K && GameDataUtilities.NextIntBetween(1, 100) < num)
				{
					continue;
				}
				if (i == 0 && num >= 75 && depthChart.GetSlot(num4)[0].PrimaryPosition == default(Enums.Position) && GameDataUtilities.NextIntBetween(1, 100) < num)
				{
					continue;
				}
				if (i == 0 && depthChart.GetSlot(num4)[0].PrimaryPosition == Enums.Position.RB && GameDataUtilities.NextIntBetween(1, 100) < num3)
				{
					continue;
				}
				int playerID = depthChart.GetSlot(num4)[i].PlayerID;
				if (playerID > 0)
				{
					PFS.Player playerByID = game.OffensiveTeam.GetPlayerByID(playerID);
					// The first pass also excludes players past 140 receiving or 160 rushing yards
					// in this game, as well as tired or injured ones.
					if (playerByID.GameStats.ReceivingYards < 140 && playerByID.GameStats.RushingYards < 160 && playerByID.InjurySeverity < 10 && playerByID.Energy > 80 && !OffensivePlayers.Contains(playerByID))
					{
						playerByID.HasBall = false;
						playerByID.GameStats.Games = 1;
						playerByID.MissedTackle = false;
						playerByID.EngagedInBlock = false;
						// Slots 3 to 6 are given a fixed action string here; AssignPlayerActions
						// may replace it later.
						if (num4 > 2 && num4 < 7)
						{
							playerByID.CurrentAction = StringTable.Get(805555956u);
						}
						OffensivePlayers.Add(playerByID);
						flag = true;
						break;
					}
				}
			}
			if (!flag)
			{
				// The second pass rolls the skips again but drops the energy and yardage limits,
				// keeping only the injury and duplicate checks.
				for (int j = 0; j < 3; j++)
				{
					if (j == 0 && depthChart.GetSlot(num4)[0].PrimaryPosition != default(Enums.Position) && GameDataUtilities.NextIntBetween(1, 100) < num)
					{
						continue;
					}
					if (j == 0 && num == 75 && depthChart.GetSlot(num4)[0].PrimaryPosition == default(Enums.Position) && GameDataUtilities.NextIntBetween(1, 100) < num)
					{
						continue;
					}
					if (j == 0 && depthChart.GetSlot(num4)[0].PrimaryPosition == Enums.Position.RB && GameDataUtilities.NextIntBetween(1, 100) < num3)
					{
						continue;
					}
					int playerID2 = depthChart.GetSlot(num4)[j].PlayerID;
					if (playerID2 > 0)
					{
						PFS.Player playerByID2 = game.OffensiveTeam.GetPlayerByID(playerID2);
						if (playerByID2.InjurySeverity < 10 && !OffensivePlayers.Contains(playerByID2))
						{
							playerByID2.HasBall = false;
							playerByID2.GameStats.Games = 1;
							playerByID2.MissedTackle = false;
							playerByID2.EngagedInBlock = false;
							if (num4 > 2 && num4 < 7)
							{
								playerByID2.CurrentAction = StringTable.Get(805555956u);
							}
							OffensivePlayers.Add(playerByID2);
							flag = true;
							break;
						}
					}
				}
			}
			if (!flag)
			{
				// EvaluationPosition is static and is set right before the ordered lookup, so it
				// must be assigned again for each slot that reaches this pass.
				PFS.Player.EvaluationPosition = depthChart.GetSlot(num4)[0].PrimaryPosition;
				List<PFS.Player> list = game.OffensiveTeam.GetPlayersByPositionListOrdered(game.OffensiveTeam.GetFormation(offensivePlay.Formation).GetPositionList(num4));
				foreach (PFS.Player current in list)
				{
					if (current.InjurySeverity >= 10 || OffensivePlayers.Contains(current))
					{
						continue;
					}
					current.HasBall = false;
					current.GameStats.Games = 1;
					current.MissedTackle = false;
					current.EngagedInBlock = false;
					if (num4 > 2 && num4 < 7)
					{
						current.CurrentAction = StringTable.Get(805555956u);
					}
					OffensivePlayers.Add(current);
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				PFS.Player.EvaluationPosition = depthChart.GetSlot(num4)[0].PrimaryPosition;
				// Fourth pass: any healthy, unused player at an offensive position, in the same
				// ordering.
				List<PFS.Player> list2 = game.OffensiveTeam.GetPlayersByPositionListOrdered(GameDataUtilities.OffensivePositions);
				foreach (PFS.Player current2 in list2)
				{
					if (current2.InjurySeverity >= 10 || OffensivePlayers.Contains(current2))
					{
						continue;
					}
					current2.HasBall = false;
					current2.GameStats.Games = 1;
					current2.MissedTackle = false;
					current2.EngagedInBlock = false;
					if (num4 > 2 && num4 < 7)
					{
						current2.CurrentAction = StringTable.Get(805555956u);
					}
					OffensivePlayers.Add(current2);
					flag = true;
					break;
				}
			}
			if (!flag)
			{
				// Last resort: the first healthy, unused player on the roster, in roster order. If
				// none exists, the slot stays empty.
				foreach (PFS.Player current3 in game.OffensiveTeam.Players)
				{
					if (current3.InjurySeverity < 10 && !OffensivePlayers.Contains(current3))
					{
						current3.HasBall = false;
						current3.GameStats.Games = 1;
						current3.MissedTackle = false;
						current3.EngagedInBlock = false;
						if (num4 > 2 && num4 < 7)
						{
							current3.CurrentAction = StringTable.Get(805555956u);
						}
						OffensivePlayers.Add(current3);
						break;
					}
				}
			}
		}
		for (int k = 1; k <= 11; k++)
		{
			bool flag2 = false;
			// The defense follows the same passes, but with a single skip roll against num2 for
			// its first depth entry, no position exceptions, and no yardage limits.
			for (int num5 = 0; num5 < 3; num5++)
			{
				if (num5 == 0 && GameDataUtilities.NextIntBetween(1, 100) < num2)
				{
					continue;
				}
				int playerID3 = depthChart2.GetSlot(k)[num5].PlayerID;
				if (playerID3 > 0)
				{
					PFS.Player playerByID3 = game.DefensiveTeam.GetPlayerByID(playerID3);
					if (playerByID3.InjurySeverity < 10 && playerByID3.Energy > 80 && !DefensivePlayers.Contains(playerByID3))
					{
						playerByID3.HasBall = false;
						playerByID3.GameStats.Games = 1;
						playerByID3.MissedTackle = false;
						playerByID3.EngagedInBlock = false;
						DefensivePlayers.Add(playerByID3);
						flag2 = true;
						break;
					}
				}
			}
			if (!flag2)
			{
				for (int l = 0; l < 3; l++)
				{
					// This is the same skip roll as the first pass, written as its negation: the
					// first depth entry is considered only when the roll is at least num2.
					if ((l != 0) || GameDataUtilities.NextIntBetween(1, 100) >= num2)
					{
						int playerID4 = depthChart2.GetSlot(k)[l].PlayerID;
						if (playerID4 > 0)
						{
							PFS.Player playerByID4 = game.DefensiveTeam.GetPlayerByID(playerID4);
							if (playerByID4.InjurySeverity < 10 && !DefensivePlayers.Contains(playerByID4))
							{
								playerByID4.HasBall = false;
								playerByID4.GameStats.Games = 1;
								playerByID4.MissedTackle = false;
								playerByID4.EngagedInBlock = false;
								DefensivePlayers.Add(playerByID4);
								flag2 = true;
								break;
							}
						}
					}
				}
			}
			if (!flag2)
			{
				PFS.Player.EvaluationPosition = depthChart2.GetSlot(k)[0].PrimaryPosition;
				List<PFS.Player> list3 = game.DefensiveTeam.GetPlayersByPositionListOrdered(game.DefensiveTeam.GetFormation(defensivePlay.Formation).GetPositionList(k));
				foreach (PFS.Player current4 in list3)
				{
					if (current4.InjurySeverity >= 10 || DefensivePlayers.Contains(current4))
					{
						continue;
					}
					current4.HasBall = false;
					current4.GameStats.Games = 1;
					current4.MissedTackle = false;
					current4.EngagedInBlock = false;
					DefensivePlayers.Add(current4);
					flag2 = true;
					break;
				}
			}
			if (!flag2)
			{
				PFS.Player.EvaluationPosition = depthChart2.GetSlot(k)[0].PrimaryPosition;
				List<PFS.Player> list4 = game.DefensiveTeam.GetPlayersByPositionListOrdered(GameDataUtilities.DefensivePositions);
				foreach (PFS.Player current5 in list4)
				{
					if (current5.InjurySeverity >= 10 || DefensivePlayers.Contains(current5))
					{
						continue;
					}
					current5.HasBall = false;
					current5.GameStats.Games = 1;
					current5.MissedTackle = false;
					current5.EngagedInBlock = false;
					DefensivePlayers.Add(current5);
					flag2 = true;
					break;
				}
			}
			if (!flag2)
			{
				foreach (PFS.Player current6 in game.DefensiveTeam.Players)
				{
					if (current6.InjurySeverity < 10 && !DefensivePlayers.Contains(current6))
					{
						current6.HasBall = false;
						current6.GameStats.Games = 1;
						current6.MissedTackle = false;
						current6.EngagedInBlock = false;
						DefensivePlayers.Add(current6);
						break;
					}
				}
			}
		}
		// The selection throws when the defense did not end up with exactly 11 players, for
		// example when too few healthy players are left.
		if (DefensivePlayers.Count != 11)
		{
			throw new Exception(StringTable.Get(805555941u));
		}
		// Each selected player on both sides gets one play added to GameStats.Plays.
		foreach (PFS.Player current7 in OffensivePlayers.Concat(DefensivePlayers))
		{
			current7.GameStats.Plays++;
		}
	}

	/// <summary>
	/// Gives each player the action and route from the play slot at the same index, so the order of
	/// players must match play.Slots.
	/// </summary>
	private static void AssignPlayerActions(IEnumerable<PFS.Player> players, PFS.Play play, PFS.Game game, bool allowBlitz)
	{
		// The defensive scenario decides which play-calling preference supplies CoverBlitzRatio
		// for the blitz roll below.
		Enums.ScenarioType scenario = OffensiveScenario(game);
		Enums.ScenarioType scenario2 = DefensiveScenario(game);
		GameDataUtilities.GetOffensivePreference(game.OffensiveTeam, scenario);
		PFS.PlayCallingPreference playCallingForEvaluation = GameDataUtilities.GetDefensivePreference(game.DefensiveTeam, scenario2);
		int num = 0;
		foreach (PFS.Player current in players)
		{
			current.MissedTackle = false;
			current.BlockedBy = null;
			current.TargetPlayer = null;
			if (play.Type == StringTable.Get(805550477u) && current.TeamID == game.OffensiveTeam.TeamID)
			{
				// For the play type that maps to index 0, an offensive slot with a BallCarrierPct
				// above 0 gets the same fixed action PickPlayersForPlay gives slots 3 to 6; other
				// slots take the slot's Action.
				current.CurrentAction = ((double)play.Slots[num].BallCarrierPct <= 0.0) ? play.Slots[num].Action : StringTable.Get(805555956u);
			}
			else
			{
				// An empty slot Action keeps the player's current action, such as the one set
				// during selection.
				current.CurrentAction = string.IsNullOrEmpty(play.Slots[num].Action) ? current.CurrentAction : play.Slots[num].Action;
			}
			// When allowBlitz is set, coverage players may turn into blitzers. A first roll against the
			// coverage/blitz ratio, then a position roll: SS 15, LB 10, CB and FS 5, others 3
			// percent.
			if (allowBlitz)
			{
				// Only players whose action is one of these three strings can be turned into
				// blitzers.
				bool flag = current.CurrentAction == StringTable.Get(805550884u) || current.CurrentAction == StringTable.Get(805551042u) || current.CurrentAction == StringTable.Get(805551062u);
				if (flag && GameDataUtilities.NextIntBetween(1, 100) < playCallingForEvaluation.CoverBlitzRatio)
				{
					int num2 = 3;
					switch (current.Position)
					{
					case Enums.Position.CB:
					case Enums.Position.FS:
						num2 = 5;
						break;
					case Enums.Position.SS:
						num2 = 15;
						break;
					case Enums.Position.LB:
						num2 = 10;
						break;
					}
					// Example: an SS who passes the ratio roll blitzes when the second roll is
					// below 15.
					if (GameDataUtilities.NextIntBetween(1, 100) < num2)
					{
						current.CurrentAction = StringTable.Get(805550911u);
					}
				}
			}
			current.Actions.Clear();
			// Action coordinates build up: X starts at 90 and Y at BallPosition, and each action's
			// X and Y are added in Order. Example: BallPosition 100 with Y offsets 5 then 10 gives
			// Y of 105 and then 115.
			float num3 = 90f;
			float num4 = BallPosition;
			foreach (PFS.Action item in from x in play.Slots[num].Actions
				orderby x.Order
				select x)
			{
				PFS.Action action = new PFS.Action
				{
					Order = item.Order,
					Type = item.Type
				};
				PFS.Action action2 = action;
				num3 += item.X;
				num4 += (float)item.Y;
				action2.X = num3;
				action2.Y = (int)num4;
				// A blitzer ignores the scripted path: every one of its actions aims 6 past
				// BallPosition, at a random X within 15 of 90, and has no delay.
				if (current.CurrentAction == StringTable.Get(805550911u))
				{
					action2.Delay = 0;
					action2.Y = BallPosition + 6;
					action2.X = (float)(90 + GameDataUtilities.NextIntBetween(-15, 15));
				}
				else
				{
					action2.Delay = item.Delay;
				}
				// CurrentDelay is reset so each action's delay counts from the start of this play.
				action2.CurrentDelay = 0;
				current.Actions.Add(action2);
			}
			num++;
		}
	}

	/// <summary>
	/// Runs the first unfinished scripted action, blocking beforehand. When the script is done, the
	/// ball carrier runs and other players block and then chase ballCarrier.
	/// </summary>
	private static void RunPlayerTurn(PFS.Player player, PFS.Player ballCarrier, int frame, PFS.Play play)
	{
		bool flag = false;
		// Only the first incomplete action runs in a frame; later actions wait until it is marked
		// complete.
		foreach (PFS.Action current in player.Actions.Where((PFS.Action x) => !x.Complete))
		{
			flag = true;
			player.Block(DefensivePlayers, play);
			player.ExecuteAction(current, frame, play);
			break;
		}
		if (!flag)
		{
			// Block is always given DefensivePlayers, whichever side the player is on.
			if (player.HasBall)
			{
				player.Run(DefensivePlayers, frame, play);
			}
			else
			{
				player.Block(DefensivePlayers, play);
				player.TargetPlayer = ballCarrier;
				player.Chase(frame, play);
			}
		}
		// InternalUpdate runs on every path, scripted or not.
		player.InternalUpdate();
	}

	/// <summary>
	/// Works like RunPlayerTurn but never blocks and never sets TargetPlayer, so Chase follows
	/// whatever target was set earlier.
	/// </summary>
	private static void UpdatePlayerTurn(PFS.Player player, int frame, PFS.Play play)
	{
		bool flag = false;
		foreach (PFS.Action current in player.Actions)
		{
			if (current.Complete)
			{
				continue;
			}
			flag = true;
			player.ExecuteAction(current, frame, play);
			break;
		}
		if (!flag)
		{
			player.Chase(frame, play);
		}
		player.InternalUpdate();
	}

	/// <summary>
	/// Returns the offensive player, among those whose action matches the fixed string given to
	/// slots 3 to 6 (ignoring case), whose first action is nearest to the given player's first
	/// action; it returns null if none match. Every player compared needs at least one action.
	/// </summary>
	public static PFS.Player FindNearestOffensivePlayer(PFS.Player player)
	{
		DefensivePlayers.Where((PFS.Player x) => x.CurrentAction.Equals(StringTable.Get(805550909u), StringComparison.OrdinalIgnoreCase)).ToList();
		PFS.Player result = null;
		float num = float.MaxValue;
		if (result == null)
		{
			foreach (PFS.Player item in OffensivePlayers)
			{
				if (item.CurrentAction.Equals(StringTable.Get(805555956u), StringComparison.OrdinalIgnoreCase))
				{
					// The 90 and BallPosition terms cancel out in each difference, so the distance
					// depends only on the two first-action positions.
					PFS.Vector2F vector2F = new PFS.Vector2F(item.Actions[0].X + 90f - (player.Actions[0].X + 90f), item.Actions[0].Y + BallPosition - (player.Actions[0].Y + BallPosition));
					if (vector2F.GetLength() < num)
					{
						result = item;
						num = vector2F.GetLength();
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the defender, excluding DT and DE, whose first action lies nearest to the given
	/// player's first action, or null if every defender is a DT or DE.
	/// </summary>
	public static PFS.Player FindNearestNonLineman(PFS.Player player)
	{
		Enums.Position[] array = new Enums.Position[2]
		{
			Enums.Position.DT,
			Enums.Position.DE
		};
		PFS.Player result = null;
		float num = float.MaxValue;
		foreach (PFS.Player item in DefensivePlayers)
		{
			if (!array.Contains(item.Position))
			{
				PFS.Vector2F vector2F = new PFS.Vector2F(player.Actions[0].X + 90f - (item.Actions[0].X + 90f), player.Actions[0].Y + BallPosition - (item.Actions[0].Y + BallPosition));
				if (vector2F.GetLength() < num)
				{
					result = item;
					num = vector2F.GetLength();
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Returns a random defender that is not a DT or DE, or null when every defender is one of
	/// those.
	/// </summary>
	public static PFS.Player FindRandomLineman(PFS.Player player)
	{
		Enums.Position[] playerPositions = new Enums.Position[2]
		{
			Enums.Position.DT,
			Enums.Position.DE
		};
		List<PFS.Player> list = (from x in DefensivePlayers
			where !playerPositions.Contains(x.Position)
			select x).ToList();
		if (list.Count == 0)
		{
			return null;
		}
		return list[GameDataUtilities.NextIntBetween(0, list.Count - 1)];
	}

	/// <summary>
	/// Between games, injury severities above 1 drop by a random amount from NextIntBetween(0, 10),
	/// except a severity of 100, which this method never changes. Severities of 1 or less are set
	/// to 0. Nothing happens in the offseason.
	/// </summary>
	public static void UpdateInjuries()
	{
		if (SessionState.CurrentLeague.IsOffseason())
		{
			return;
		}
		foreach (PFS.Player current in SessionState.CurrentLeague.GetEveryPlayer())
		{
			// A severity that falls below zero stays negative until the next call sets it to 0, so
			// only a player at exactly 0 reaches ApplyRandomInjury on this call.
			if (current.InjurySeverity > 1)
			{
				if (current.InjurySeverity != 100)
				{
					current.InjurySeverity -= Math.Max(GameDataUtilities.NextIntBetween(0, 10), 0);
				}
			}
			else
			{
				current.InjurySeverity = 0;
			}
			// Players with TeamID 0 are never passed to ApplyRandomInjury.
			if (current.InjurySeverity == 0 && current.TeamID != 0)
			{
				ApplyRandomInjury(current);
			}
		}
	}

	/// <summary>
	/// Keeps the highlight list at no more than 10 entries and removes the detailed per-play data
	/// of simulated games that have no highlight left.
	/// </summary>
	public static void ClearOldPlayData()
	{
		// Removing from index 0 drops the earliest entries in the list first.
		while (SessionState.CurrentLeague.GetGameHighlights().Count > 10)
		{
			SessionState.CurrentLeague.GetGameHighlights().RemoveAt(0);
		}
		// Only games in the first schedule returned, and only those marked Simmed, are checked.
		foreach (PFS.Game item in SessionState.CurrentLeague.FindFirstSchedule().GetGames().Where(IsPlayedGame))
		{
			if (item.GamePlayData == null)
			{
				continue;
			}
			int gameID = item.GameID;
			List<PFS.PlayData> gamePlayData = SessionState.CurrentLeague.GetGameHighlights();
			// A game with even one remaining highlight keeps all of its play data.
			if (!gamePlayData.Exists((PFS.PlayData x) => x.GameID == gameID))
			{
				foreach (PFS.PlayData gamePlayDatum in item.GamePlayData)
				{
					if (gamePlayDatum.OffensiveTeam != null)
					{
						gamePlayDatum.OffensiveTeam.Clear();
						gamePlayDatum.OffensiveTeam = null;
					}
					if (gamePlayDatum.DefensiveTeam != null)
					{
						gamePlayDatum.DefensiveTeam.Clear();
						gamePlayDatum.DefensiveTeam = null;
					}
					// The PlayData entries themselves stay in GamePlayData; only their team lists
					// and stats are emptied.
					gamePlayDatum.DefensiveStats.Clear();
					gamePlayDatum.OffensiveStats.Clear();
				}
			}
		}
	}

	private static bool IsWithoutGameStats(PFS.Player a)
	{
		return a.GameStats == null;
	}

	private static bool IsWithoutStats(PFS.Player a)
	{
		return a.GameStats == null;
	}

	private static bool IsInFrontGroup(PFS.Player a)
	{
		return GameDataUtilities.OffensivePositions.Contains(a.Position);
	}

	private static bool HasPositivePerformance(PFS.Player a)
	{
		return a.GameStats.PerformanceValue > 0;
	}

	private static int GetPerformanceValue(PFS.Player a)
	{
		return a.GameStats.PerformanceValue;
	}

	private static int GetPlayerId(PFS.Player a)
	{
		return a.PlayerID;
	}

	private static bool IsInBackGroup(PFS.Player a)
	{
		return GameDataUtilities.DefensivePositions.Contains(a.Position);
	}

	private static bool HasPositivePerformanceRating(PFS.Player a)
	{
		return a.GameStats.PerformanceValue > 0;
	}

	private static int GetPerformanceRating(PFS.Player a)
	{
		return a.GameStats.PerformanceValue;
	}

	private static int GetPlayerIdentifier(PFS.Player a)
	{
		return a.PlayerID;
	}

	/// <summary>
	/// Each kicker predicate compares KickDistance with its own threshold, so a kicker above 98
	/// also passes IsMediumKicker.
	/// </summary>
	private static bool IsLongKicker(PFS.Player a)
	{
		return (a.Position == Enums.Position.K) && a.KickDistance > 98;
	}

	private static bool IsMediumKicker(PFS.Player a)
	{
		return a.Position == Enums.Position.K && a.KickDistance > 95;
	}

	private static bool IsShortKicker(PFS.Player a)
	{
		return (a.Position == Enums.Position.K) && a.KickDistance < 80;
	}

	private static bool IsBlockingAction(PFS.Player a)
	{
		return a.CurrentAction.Equals(StringTable.Get(805551062u), StringComparison.OrdinalIgnoreCase);
	}

	private static bool IsIncomplete(PFS.Action a)
	{
		return !a.Complete;
	}

	private static bool IsPlayedGame(PFS.Game a)
	{
		return a.Simmed;
	}

	/// <summary>
	/// Holds ApplyPlayOutcome's play-type table, built on first use.
	/// </summary>
	private static class LookupCache
	{
		/// <summary>
		/// Stays null until ApplyPlayOutcome first handles a touchdown with a non-null playType;
		/// the same instance is then reused.
		/// </summary>
		internal static Dictionary<string, int> lookupTable;
	}
}
