/*
 * Resolves one offensive play against one defensive play by simulation and writes the outcome into
 * the game. A PlayData entry is recorded first with both formations and each player's stat line at
 * the snap. Then a pre-snap penalty is rolled and player actions are assigned. A completion chance
 * built from receiver and quarterback ratings decides whether the pass falls incomplete at once.
 * Otherwise a frame loop moves the offense and then the defense until the carrier scores, is
 * tackled, goes out of bounds or the throw is picked off. The result drives the play text, ball
 * spot, stats, streaks and turnovers, and unless a penalty or turnover returns early, a final
 * ApplyPlayOutcome call; BallPosition, Down, FirstDownLine and the player lists are state shared
 * across PlaySimulator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PFS;
using static PFS.Enums;

public static partial class PlaySimulator
{
	/// <summary>
	/// OffensivePlayers[0] is treated as both the quarterback and the initial ball carrier, so the
	/// offensive list must hold at least one player.
	/// </summary>
	public static void ResolvePlay(Game game, Play offensivePlay, Play defensivePlay)
	{
		// The clock is read before any time is consumed, so every description line shows the time
		// at the snap rather than after the play.
		ClockSnapshot = SecondsRemaining;
		// Reset for each play; below, only the incompletion branch and the out-of-bounds check set
		// it again.
		ClockStopped = false;

		// Must run before everything below, since every later step reads OffensivePlayers and
		// DefensivePlayers.
		PickPlayersForPlay(offensivePlay, defensivePlay, game);

		PlayData playData = new PlayData
			{
				OffensiveFormation = offensivePlay.Formation.ToString(),
				OffensivePlayName = offensivePlay.Name,
				DefensiveFormation = defensivePlay.Formation.ToString(),
				DefensivePlayName = defensivePlay.Name,
				GameID = game.GameID,
				OffensiveStats = new List<string>(),
				DefensiveStats = new List<string>()
			};
		// Stat lines are read before any stat changes in this method, so they show each player's
		// line as it stood at the snap.
		foreach (Player offensivePlayer in OffensivePlayers)
			playData.OffensiveStats.Add(offensivePlayer.GameStats.ShortPerformanceDisplay(offensivePlayer, false, false));

		foreach (Player defensivePlayer in DefensivePlayers)
			playData.DefensiveStats.Add(defensivePlayer.GameStats.ShortPerformanceDisplay(defensivePlayer, false, false));

		// The entry is appended before the penalty roll, so a play stopped by a pre-snap penalty
		// still leaves a record with both formations and play names.
		game.GamePlayData.Add(playData);

		// Pre-snap penalty check with zero yards gained; when it returns true the play stops here,
		// before actions are assigned, time runs off or any stat changes.
		if (RollPenalty(game, "K", "P", 0, playData))
			return;

		// Both sides get the same flag, computed from the offensive play's type, so the defense's
		// assignments depend on what the offense is running.
		AssignPlayerActions(OffensivePlayers, offensivePlay, game, offensivePlay.Type == "P");
		AssignPlayerActions(DefensivePlayers, defensivePlay, game, offensivePlay.Type == "P");

		// The quarterback starts with the ball; the context switches to the receiver at the throw
		// and is what fumble recovery measures distance from.
		PlayContext context = new PlayContext();
		context.Ballcarrier = OffensivePlayers[0];
		context.Ballcarrier.HasBall = true;
		// A CPU offense whose primary receiver is still 0 gets a strategy set now, because
		// PickBallCarrier reads StrategyPrimaryReceiver on the next step.
		if (game.OffensiveTeam.CPURun && game.OffensiveTeam.StrategyPrimaryReceiver == 0)
			game.OffensiveTeam.AutoSetStrategy();
		// Charges 3 to 7 units of time before the snap; the frame loop later charges one more unit
		// per frame.
		ConsumeRandomTime(game, 3, 7);

		// defender stays null until an interception or tackle names one, and quarterback is the
		// same player as the initial ball carrier.
		Player receiver = PickBallCarrier(offensivePlay, game.OffensiveTeam.StrategyPrimaryReceiver), defender = null, quarterback = OffensivePlayers[0];
		// Defenders whose action IsBlockingAction accepts are each aimed at the offensive player
		// nearest them before the snap.
		foreach (Player coverage in DefensivePlayers.Where(IsBlockingAction))
			coverage.TargetPlayer = FindNearestOffensivePlayer(coverage);

		// Base chance is 61, lowered to 56 against Dime or Nickel, and set to 45 whenever the
		// session's import and export folders are equal, whatever the formation.
		var baseChance = 61;
		if (defensivePlay.Formation == Enums.Formation.Dime || defensivePlay.Formation == Enums.Formation.Nickel)
			baseChance = 56;
		if (SessionState.ImportFolder == SessionState.ExportFolder)
			baseChance = 45;

		// Receiver bonuses: one point each for height above 74 and hands above 74.
		if (receiver.Height > 74)
			baseChance++;
		if (receiver.Attributes.Hands > 74)
			baseChance++;

		var completionChance = baseChance;

		// Quarterback bonuses are tiered, so only the highest tier reached counts per rating: arm
		// up to 3, accuracy up to 4, intelligence up to 3, plus 2 if the three ratings sum above
		// 285 and 1 each for experience above 2 and above 4. The largest total over the 61 base is
		// 61 + 2 + 3 + 4 + 3 + 2 + 2 = 77.
		if (quarterback.Attributes.Arm > 90)
			completionChance += 3;
		else if (quarterback.Attributes.Arm > 80)
			completionChance++;

		if (quarterback.Attributes.Accuracy > 95)
			completionChance += 4;
		else if (quarterback.Attributes.Accuracy > 90)
			completionChance += 3;
		else if (quarterback.Attributes.Accuracy > 80)
			completionChance += 2;
		else if (quarterback.Attributes.Accuracy > 70)
			completionChance++;

		if (quarterback.Attributes.Intelligence > 90)
			completionChance += 3;
		else if (quarterback.Attributes.Intelligence > 80)
			completionChance += 2;
		else if (quarterback.Attributes.Intelligence > 70)
			completionChance++;

		if (quarterback.Attributes.Intelligence + quarterback.Attributes.Accuracy + quarterback.Attributes.Arm > 285)
			completionChance += 2;

		if(quarterback.Experience > 2)
			completionChance++;

		if (quarterback.Experience > 4)
			completionChance++;

		// Example: base 61 with receiver height 75 and hands 80 gives 63; arm 85 (+1), accuracy 92
		// (+3), intelligence 75 (+1), rating sum 252 (no bonus) and experience 5 (+2) give 70, so
		// a roll of 71 or more takes the incompletion branch.
		var roll = GameDataUtilities.NextIntBetween(1, 100);
		if (roll > completionChance)
		{
			// Counted as an attempt only; this branch never credits a completion.
			quarterback.GameStats.PassingAttempts++;
			// Drop check: a value from NextIntBetween(1, dropRange) beats hands plus experience,
			// and weaker hands widen the range. Example: hands 80 and experience 3 give range 120
			// and a drop on any value above 83; hands 90 and experience 3 give range 105 and a
			// drop above 93.
			var dropRange = 105;
			if (receiver.Attributes.Hands < 70)
				dropRange = 140;
			else if (receiver.Attributes.Hands < 85)
				dropRange = 120;
			if (GameDataUtilities.NextIntBetween(1, dropRange) > receiver.Attributes.Hands + receiver.Experience)
			{
				receiver.GameStats.DroppedPasses++;
				// context.Ballcarrier is still the quarterback here, because the throw only
				// happens inside the frame loop.
				FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} Pass by {context.Ballcarrier.ShortName} was dropped by {receiver.ShortName}", true, playData, 0);
			}
			else if (GameDataUtilities.NextIntBetween(1, 100) > 60)
			{
				// When the drop check fails, a second 1 to 100 roll above 60 credits a pass
				// defended to the non-lineman nearest the receiver; otherwise the incompletion is
				// logged with no defender credited.
				Player passDefender = FindNearestNonLineman(receiver);
				passDefender.GameStats.PassesDefensed++;
				FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} Pass by {context.Ballcarrier.ShortName} pass defended by {receiver.ShortName} intended for {passDefender.ShortName}", true, playData, 0);
			}
			else
			{
				FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} Pass by {context.Ballcarrier.ShortName} pass defended by {receiver.ShortName}", true, playData, 0);
			}

			// Regular-season only: passes 0 with true for consecutive completions and 1 with false
			// for passes without interception; the interception path passes 0 with true for both,
			// and a tackled completion passes 1 with false for both.
			if (game.GameType == GameType.RegularSeason)
			{
				quarterback.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Enums.Streaks.ConsecutiveCompletions, 0, true);
				quarterback.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Enums.Streaks.ConsecutivePassesNoInt, 1, false);
			}
			// Stops the clock and gives ApplyPlayOutcome zero yards and no defender, returning
			// before the frame loop, so no positions are recorded for this incompletion.
			ClockStopped = true;
			ApplyPlayOutcome(game, offensivePlay.Type, quarterback, 0, null, playData);
			return;
		}

		// The loop ends on the first of reachedEndZone, tackled, outOfBounds or intercepted;
		// ballThrown and fumbled don't end it and are read after it.
		var tackled = false;
		var reachedEndZone = false;
		var outOfBounds = false;
		var ballThrown = false;
		var fumbled = false;
		var intercepted = false;
		// frame is 1 on the first pass through the loop and is stored with each recorded
		// coordinate.
		var frame = 0;
		while (!reachedEndZone && !tackled && !outOfBounds && !intercepted)
		{
			frame++;
			ConsumeTimeOfPossession(game, 1);

			foreach (Player offensivePlayer in OffensivePlayers)
			{
				var actionExecuted = false;
				// The break lets only the first incomplete action run per frame, so a player works
				// through his action list one frame at a time before any default behaviour below.
				foreach (PFS.Action action in offensivePlayer.Actions.Where(IsIncomplete))
				{
					actionExecuted = true;
					offensivePlayer.Block(DefensivePlayers, offensivePlay);
					offensivePlayer.ExecuteAction(action, frame, offensivePlay);
					break;
				}
				if (!actionExecuted)
				{
					// A ball holder with no actions left throws once and then runs; at the snap
					// this is the quarterback, and after the throw it is the receiver, for whom
					// ballThrown is already true.
					if (offensivePlayer.HasBall)
					{
						if (!ballThrown) // Only once
						{
							// The ball passes from quarterback to receiver in one step, costing
							// the receiver 4 energy, and the context follows so chasers and
							// recorded HasBall flags switch to him.
							ballThrown = true;
							quarterback.HasBall = false;
							receiver.HasBall = true;
							receiver.Energy -= 4;

							context.Ballcarrier = receiver;

							// The interception chance is rolled once, at the throw, against a
							// random lineman found from the receiver. A success credits that
							// player with an interception and a pass defended, charges the
							// quarterback an attempt and an interception, and ends the loop once
							// this frame's offense has moved.
							Player coverage = FindRandomLineman(receiver);
							if (RollCoverageSuccess(game, coverage, quarterback))
							{
								defender = coverage;

								coverage.GameStats.Interceptions++;
								coverage.GameStats.PassesDefensed++;

								quarterback.GameStats.PassingAttempts++;
								quarterback.GameStats.PassingInterceptions++;
								intercepted = true;

								if (game.GameType == GameType.RegularSeason)
								{
									quarterback.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Enums.Streaks.ConsecutiveCompletions, 0, true);
									quarterback.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Enums.Streaks.ConsecutivePassesNoInt, 0, true);
								}
							}
						}
						// Runs for the ball holder, and also for the quarterback in the same frame
						// he throws.
						offensivePlayer.Run(DefensivePlayers, frame, offensivePlay);
					}
					else
					{
						// Players out of actions and without the ball block, then chase whoever
						// the context says has the ball.
						offensivePlayer.Block(DefensivePlayers, offensivePlay);
						offensivePlayer.TargetPlayer = context.Ballcarrier;
						offensivePlayer.Chase(frame, offensivePlay);
					}
				}
				offensivePlayer.InternalUpdate();

				// Coordinates are kept only when at least one team is user-run, the league is
				// Sandbox or Career, or the game is a playoff game, and play display is on. Only
				// frame 1 and frames where the player moves are stored, so a standing player
				// leaves just his starting spot.
				if (!game.HomeTeam.CPURun || !game.AwayTeam.CPURun || SessionState.CurrentLeague.GetLeagueType() == LeagueType.Sandbox || SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career || game.GameType == GameType.Playoffs)
				{
					if (!SessionState.CurrentLeague.GetDisablePlayDisplay())
					{
						if (frame == 1 || !GameDataUtilities.IsApproximatelyFloat(offensivePlayer.Velocity.X, 0f) || !GameDataUtilities.IsApproximatelyFloat(offensivePlayer.Velocity.Y, 0f))
						{
							// HasBall compares IDs with the current carrier, so after the throw
							// the receiver's entries carry the ball.
							PlayerCoordinate coordinate = new PlayerCoordinate
								{
									PlayerID = offensivePlayer.PlayerID,
									HasBall = offensivePlayer.PlayerID == context.Ballcarrier.PlayerID,
									X = Convert.ToInt16(offensivePlayer.X),
									Y = Convert.ToInt16(offensivePlayer.Y),
									Frame = Convert.ToInt16(frame)
								};
							playData.OffensiveTeam.Add(coordinate);
						}
					}
				}
			}

			// Y of 300 is the goal line and the sidelines sit at X 0 and 180; yardage later
			// divides Y differences by 3. The checks use the carrier's spot after every offensive
			// player has moved this frame.
			if (context.Ballcarrier.Y >= 300) // Ball carrier reached the end zone
				reachedEndZone = true;
			if (context.Ballcarrier.X >= 180 || context.Ballcarrier.X <= 0) // Out of bounds
			{
				// Leaving the field on either side stops the clock.
				ClockStopped = true;
				outOfBounds = true;

			}
			// Defense moves only while the play is live, so on the frame the carrier scores, steps
			// out or the pass is picked off, no defender moves or is recorded.
			if (!reachedEndZone && !outOfBounds && !intercepted)
			{
				foreach (Player defensivePlayer in DefensivePlayers)
				{
					defensivePlayer.MissedTackle = false;
					// SP and HS chase the receiver once he has the ball, else the carrier only
					// when he is past BallPosition, otherwise keeping their previous target; SL
					// takes the receiver or carrier; RP always takes the quarterback; BH takes the
					// receiver once he has the ball, else the quarterback. Any other code gets no
					// target update and no UpdatePlayerTurn call.
					switch (defensivePlayer.CurrentAction)
					{
						case "SP":
							if (receiver.HasBall)
								defensivePlayer.TargetPlayer = receiver;
							else if (context.Ballcarrier.Y > BallPosition)
								defensivePlayer.TargetPlayer = context.Ballcarrier;
							UpdatePlayerTurn(defensivePlayer, frame, offensivePlay);
							break;
						case "SL":
							defensivePlayer.TargetPlayer = receiver.HasBall ? receiver : context.Ballcarrier;
							UpdatePlayerTurn(defensivePlayer, frame, offensivePlay);
							break;
						case "HS":
							if (receiver.HasBall)
								defensivePlayer.TargetPlayer = receiver;
							else if (context.Ballcarrier.Y > BallPosition)
								defensivePlayer.TargetPlayer = context.Ballcarrier;
							UpdatePlayerTurn(defensivePlayer, frame, offensivePlay);
							break;
						case "RP":
							defensivePlayer.TargetPlayer = quarterback;
							UpdatePlayerTurn(defensivePlayer, frame, offensivePlay);
							break;
						case "BH":
							defensivePlayer.TargetPlayer = receiver.HasBall ? receiver : quarterback;
							UpdatePlayerTurn(defensivePlayer, frame, offensivePlay);
							break;
					}
					// Same recording rule as for the offense.
					if (!game.HomeTeam.CPURun || !game.AwayTeam.CPURun || SessionState.CurrentLeague.GetLeagueType() == LeagueType.Sandbox || SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career || game.GameType == GameType.Playoffs)
					{
						if (!SessionState.CurrentLeague.GetDisablePlayDisplay())
						{
							if (frame == 1 || !GameDataUtilities.IsApproximatelyFloat(defensivePlayer.Velocity.X, 0f) || !GameDataUtilities.IsApproximatelyFloat(defensivePlayer.Velocity.Y, 0f))
							{
								PlayerCoordinate coordinate = new PlayerCoordinate
									{
										PlayerID = defensivePlayer.PlayerID,
										HasBall = defensivePlayer.PlayerID == context.Ballcarrier.PlayerID,
										X = Convert.ToInt16(defensivePlayer.X),
										Y = Convert.ToInt16(defensivePlayer.Y),
										Frame = Convert.ToInt16(frame)
									};
								playData.DefensiveTeam.Add(coordinate);
							}
						}
					}
				}

				// The first defender who collides with the carrier and wins ResolveTackle ends the
				// play; defenders checked before him may shed blocks, those after him are not
				// checked this frame.
				foreach (Player tackler in DefensivePlayers)
				{
					if (context.Ballcarrier.CollidesWith(tackler) && ResolveTackle(game, tackler, context.Ballcarrier, offensivePlay, defensivePlay))
					{
						if (ballThrown)
						{
							// Post-tackle penalty roll using the spot reached before the
							// adjustment below; a true result returns at once with no tackle, sack
							// or streak credited. Example: BallPosition 150 and carrier Y 186 give
							// (186 - 150) / 3 = 12 yards.
							if (RollPenalty(game, "T", "P", (int) ((Math.Min(300d, context.Ballcarrier.Y) - BallPosition) / 3d), playData))
								return;
						}
						else
						{
							if (RollPenalty(game, "T", "SR", (int) ((Math.Min(300d, context.Ballcarrier.Y) - BallPosition) / 3d), playData))
								return;
						}
						if (ballThrown)
						{
							// A tackle after the throw credits the tackler, adding a tackle for
							// loss if the receiver is behind BallPosition.
							defender = tackler;
							tackler.GameStats.Tackles++;
							if (context.Ballcarrier.Y < BallPosition)
								tackler.GameStats.TacklesForLoss++;

							if (game.GameType == GameType.RegularSeason)
							{
								quarterback.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Enums.Streaks.ConsecutiveCompletions, 1, false);
								quarterback.RegularSeasonStreaks.EvaluatePlayerStreakByValue(Enums.Streaks.ConsecutivePassesNoInt, 1, false);
							}
						}
						else
						{
							// Before a throw the spot is nudged at random: at Y of 1 or less the
							// carrier gains 0 to 18 units; otherwise a 1 to 100 roll below Agility
							// shifts him -3 to 6, else -6 to 3.
							if (context.Ballcarrier.Y <= 1)
								context.Ballcarrier.Y += GameDataUtilities.NextIntBetween(0, 18);
							else if (GameDataUtilities.NextIntBetween(1, 100) < context.Ballcarrier.Agility)
								context.Ballcarrier.Y += GameDataUtilities.NextIntBetween(-3, 6);
							else
								context.Ballcarrier.Y += GameDataUtilities.NextIntBetween(-6, 3);

							// A quarterback downed behind BallPosition is a sack: tackle and sack
							// for the tackler, a sack charged to the quarterback, a sack allowed
							// for the player in BlockedBy if he plays C, G, T, FB, TE or RB, then
							// an injury roll.
							if (quarterback == context.Ballcarrier && context.Ballcarrier.Y < BallPosition)
							{
								tackler.GameStats.Tackles++;
								tackler.GameStats.Sacks++;
								quarterback.GameStats.WasSacked++;

								if (tackler.BlockedBy != null)
								{
									if (tackler.BlockedBy.Position == Position.C || tackler.BlockedBy.Position == Position.G || tackler.BlockedBy.Position == Position.T || tackler.BlockedBy.Position == Position.FB || tackler.BlockedBy.Position == Position.TE || tackler.BlockedBy.Position == Position.RB)
										tackler.BlockedBy.GameStats.SacksAllowed++;
								}

								ApplyPlayInjury(game, quarterback);
							}
							else
							{
								tackler.GameStats.Tackles++;

								if (context.Ballcarrier.Y < BallPosition)
									tackler.GameStats.TacklesForLoss++;
							}
							defender = tackler;
						}

						// Ends the while loop after this frame.
						tackled = true;

						// A true AttemptKickBlock result here is booked as a forced fumble for the
						// tackler and a fumble for the carrier, then an injury roll; who recovers
						// is decided after the loop.
						if (!intercepted && AttemptKickBlock(game, tackler, context.Ballcarrier, ballThrown))
						{
							defender = tackler;
							tackler.GameStats.ForcedFumbles++;
							context.Ballcarrier.GameStats.Fumbles++;
							fumbled = true;
							ApplyPlayInjury(game, context.Ballcarrier);
						}

						break;
					}
					// A defender who didn't make the tackle sheds his block when a 1 to 100 roll
					// comes in under his Strength.
					if (GameDataUtilities.NextIntBetween(1, 100) < tackler.Attributes.Strength)
						tackler.EngagedInBlock = false;
				}
			}
		}

		// Yards are the carrier's gain in units of 3, capped at the goal line and truncated toward
		// zero by the cast. Example: BallPosition 150 and Y 152 give 0; a score from BallPosition
		// 298 also gives 0, which the next check raises to 1 so a score or first down never reads
		// as no gain.
		int yards = (int) ((Math.Min(300d, context.Ballcarrier.Y) - BallPosition) / 3d);
		if (yards == 0 && (reachedEndZone || context.Ballcarrier.Y >= FirstDownLine))
			yards = 1;

		// Plays of 60 yards or more join the league highlights unless play display is off or the
		// game is Preseason, Exhibition or ProBowl.
		if (!SessionState.CurrentLeague.GetDisablePlayDisplay() && yards >= 60 && game.GameType != GameType.Preseason && game.GameType != GameType.Exhibition && game.GameType != GameType.ProBowl)
		{
				SessionState.CurrentLeague.GetGameHighlights().Add(playData);
		}

		// Without a throw no interception is possible, so any branch here that is neither out of
		// bounds nor in the end zone follows a tackle, and defender is set.
		if (!ballThrown)
		{
			if (yards == 0 && context.Ballcarrier.Y > BallPosition)
			{
				if (outOfBounds)
				{
					FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {context.Ballcarrier.ShortName} incomplete. Defense with no sack!", true, playData, yards);
				}
				else
				{
					if (!reachedEndZone)
					{
						FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {context.Ballcarrier.ShortName} incomplete. {defender.ShortName} intercepted!", true, playData, yards);
					}
					else
					{
						FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {context.Ballcarrier.ShortName} incomplete. Defense with no sack!", true, playData, yards);
					}
				}
			}
			else if (context.Ballcarrier.Y < BallPosition)
			{
				if (outOfBounds)
				{
					FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {context.Ballcarrier.ShortName}'s run gains {yards} yards behind the LOS", true, playData, yards);
				}
				else
				{
					if (!reachedEndZone)
					{
						FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {context.Ballcarrier.ShortName}'s run gains {yards} yards behind the LOS tackled by {defender}", true, playData, yards);
					}
					else
					{
						FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {context.Ballcarrier.ShortName}'s run gains {yards} yards behind the LOS tackled by {defender}", true, playData, yards);
					}
				}
			}
			else
			{
				if (outOfBounds)
				{
					FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {context.Ballcarrier.ShortName}'s completion gains {yards} yards", true, playData, yards);
				}
				else
				{
					if (!reachedEndZone)
					{
						FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {context.Ballcarrier.ShortName}'s completion gains {yards} yards tackled by {defender.ShortName}", true, playData, yards);
					}
					else
					{
						FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {context.Ballcarrier.ShortName}'s completion gains {yards} yards", true, playData, yards);
					}
				}
			}
		}
		else
		{
			// With a throw, the branches that read defender.ShortName exclude end zone, out of
			// bounds and interception, so the loop ended with a tackle and defender is set.
			if (yards == 0 && context.Ballcarrier.Y > BallPosition)
			{
				if (outOfBounds)
				{
					FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {quarterback.ShortName}'s pass to {receiver.ShortName}, no gain", true, playData, yards);
				}
				else if (!reachedEndZone && !intercepted)
				{
					FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {quarterback.ShortName}'s pass to {receiver.ShortName}, no gain, tackled by {defender.ShortName}", true, playData, yards);
				}
				else if (!intercepted)
				{
					FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {quarterback.ShortName}'s pass to {receiver.ShortName}, no gain", true, playData, yards);
				}
				else
				{
					FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {quarterback.ShortName}'s pass intended for {receiver.ShortName} was intercepted", true, playData, yards);
				}
			}
			else if (outOfBounds)
			{
				FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {quarterback.ShortName}'s pass to {receiver.ShortName} gains {yards} yards", true, playData, yards);
			}
			else if (!reachedEndZone && !intercepted)
			{
				FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {quarterback.ShortName}'s pass to {receiver.ShortName} gains {yards} yards, tackled by {defender.ShortName}", true, playData, yards);
			}
			else if (!intercepted)
			{
				FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {quarterback.ShortName}'s pass to {receiver.ShortName} gains {yards} yards", true, playData, yards);
			}
			else
			{
				FillPlayData(game, $"{game.OffensiveTeam.TeamID} {Game.Time(ClockSnapshot)} - {game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition)} at {game.FieldLocation(BallPosition)} {quarterback.ShortName}'s pass intended for {receiver.ShortName} was intercepted", true, playData, yards);
			}
		}

		// A score puts the ball at 300 directly; otherwise AdvanceBallPosition applies the
		// yardage.
		if (reachedEndZone)
		{
			BallPosition = 300;
		}
		else
		{
			AdvanceBallPosition(yards);
		}

		if (!ballThrown)
		{
			// Rushing credit only for a positive gain; 21 to 40 yards adds Rush20, and more than
			// 40 adds both Rush20 and Rush40.
			if (yards > 0)
			{
				context.Ballcarrier.GameStats.RushingAttempts++;
				context.Ballcarrier.GameStats.RushingYards += yards;

				if (yards > 20)
					context.Ballcarrier.GameStats.Rush20++;
				if (yards > 40)
					context.Ballcarrier.GameStats.Rush40++;
			}

			if (fumbled)
			{
				// Candidates come from both rosters, filtered by distance to the carrier, and one
				// is picked at random by index. An offensive recovery lets the play reach
				// ApplyPlayOutcome; a defensive one charges a lost fumble, changes possession,
				// calls AddPoints and returns, skipping ApplyPlayOutcome.
				var candidates = OffensivePlayers.Concat(DefensivePlayers).Where(context.IsFumbleRecoverer).ToList();
				Player recoverer = candidates[GameDataUtilities.NextIntBetween(0, candidates.Count - 1)];
				recoverer.GameStats.RecoveredFumbles++;
				if (OffensivePlayers.Contains(recoverer))
				{
					FillPlayData(game, $"{context.Ballcarrier.ShortName} fumbled. Recovered by {recoverer.ShortName}!", false, playData, yards);
				}
				else
				{
					context.Ballcarrier.GameStats.FumblesLost++;
					StartPossession(game);
					AddPoints(game, recoverer, StringTable.Get(805550705), playData);
					return;
				}
			}
		}
		else if (intercepted)
		{
			// Credits the defender chosen at the throw, switches possession and returns before
			// ApplyPlayOutcome.
			StartPossession(game);
			AddPoints(game, defender, StringTable.Get(805554162), playData);
			return;
		}
		else if (!reachedEndZone)
		{
			// A catch short of the end zone credits receiver and quarterback with catch, attempt,
			// completion and yards; the 20 and 40 markers use the same thresholds as rushing, and
			// longest catch and pass are raised only by a larger gain.
			context.Ballcarrier.GameStats.Catches++;
			context.Ballcarrier.GameStats.ReceivingYards += yards;

			quarterback.GameStats.PassingAttempts++;
			quarterback.GameStats.PassingCompletions++;
			quarterback.GameStats.PassingYards += yards;

			if (yards > 20)
			{
				context.Ballcarrier.GameStats.Rec20++;
				quarterback.GameStats.Pass20++;
			}
			if (yards > 40)
			{
				context.Ballcarrier.GameStats.Rec40++;
				quarterback.GameStats.Pass40++;
			}

			if (yards > context.Ballcarrier.GameStats.LongestCatch)
				context.Ballcarrier.GameStats.LongestCatch = yards;

			if (yards > quarterback.GameStats.LongestPass)
				quarterback.GameStats.LongestPass = yards;

			// A fumble after the catch is resolved the same way as on the run path.
			if (fumbled)
			{
				var candidates = OffensivePlayers.Concat(DefensivePlayers).Where(context.IsFumbleRecoverer).ToList();
				Player recoverer = candidates[GameDataUtilities.NextIntBetween(0, candidates.Count - 1)];

				recoverer.GameStats.RecoveredFumbles++;

				if (OffensivePlayers.Contains(recoverer))
				{
					FillPlayData(game, $"{context.Ballcarrier.ShortName} fumbled. Recovered by {recoverer.ShortName}!", false, playData, yards);
				}
				else
				{
					context.Ballcarrier.GameStats.FumblesLost++;
					StartPossession(game);
					AddPoints(game, recoverer, StringTable.Get(805550705), playData);
					return;
				}
			}
		}
		else
		{
			// A scoring catch gets the same credit with no fumble check: fumbles are only set by a
			// tackle, and reaching the end zone ends the loop before the defense acts.
			context.Ballcarrier.GameStats.Catches++;
			context.Ballcarrier.GameStats.ReceivingYards += yards;

			quarterback.GameStats.PassingAttempts++;
			quarterback.GameStats.PassingCompletions++;
			quarterback.GameStats.PassingYards += yards;

			if (yards > 20)
			{
				context.Ballcarrier.GameStats.Rec20++;
				quarterback.GameStats.Pass20++;
			}
			if (yards > 40)
			{
				context.Ballcarrier.GameStats.Rec40++;
				quarterback.GameStats.Pass40++;
			}

			if (yards > context.Ballcarrier.GameStats.LongestCatch)
				context.Ballcarrier.GameStats.LongestCatch = yards;

			if (yards > quarterback.GameStats.LongestPass)
				quarterback.GameStats.LongestPass = yards;
		}

		// The value passed depends on the new ball spot: after a score BallPosition is 300 and it
		// equals yards; if AdvanceBallPosition left it at 270, a 10-yard gain is passed as 10 -
		// (270 - 300) = 40.
		ApplyPlayOutcome(game, offensivePlay.Type, context.Ballcarrier, yards - (BallPosition - 300), defender, playData);
	}

	/// <summary>
	/// The ball carrier of the pass play being run, and who may recover his fumble: a player of
	/// either team close enough to him (he always is).
	/// </summary>
	private sealed class PlayContext
	{
		/// <summary>
		/// Set to the quarterback at the snap and to the receiver at the throw; chasing, recorded
		/// HasBall flags, play text and stats all read it.
		/// </summary>
		public Player Ballcarrier;

		/// <summary>
		/// Used as the Where filter over both rosters when a fumble is recovered.
		/// </summary>
		public bool IsFumbleRecoverer(Player a)
		{
			return a.CloseEnoughToRecoverFumble(Ballcarrier);
		}
	}
}
