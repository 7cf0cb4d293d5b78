/*
 * Resolves the incidental events of a simulated play: extra-point kicks, kick-block and coverage
 * rolls, tackles, penalties, injuries and energy changes. The methods share the simulator's static
 * state (OffensivePlayers, DefensivePlayers, BallPosition, FirstDownLine, Down, SecondsRemaining
 * and ClockSnapshot), so the on-field lists and the clock snapshot must be set before a method
 * that reads them runs. Each outcome comes from a GameDataUtilities.NextIntBetween roll compared
 * against a rating built from player attributes. Narrated results go through FillPlayData into a
 * PlayData entry in game.GamePlayData. Penalty and injury kinds are drawn from
 * SessionState.DepthCharts and SessionState.ScoutList, each of which is loaded when found empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PFS;
using static PFS.Enums;

public static partial class PlaySimulator
{
	/// <summary>
	/// Plays a try after a score. It logs a PlayData row holding every on-field player's stat line,
	/// then rolls for a good kick, a block or a miss. Each branch appends its result to the last
	/// scoring-summary item, so the scoring entry for the preceding score must already exist.
	/// </summary>
	public static void KickExtraPoint(PFS.Game game, PFS.Play offensivePlay, PFS.Play defensivePlay)
	{
		// Freezes the clock for the narration timestamps that Game.Time formats below.
		ClockSnapshot = SecondsRemaining;
		// Runs before the player lists are read, because the stat lines and the kicker below are
		// taken from OffensivePlayers and DefensivePlayers.
		PickPlayersForPlay(offensivePlay, defensivePlay, game);
		PFS.PlayData playData = new PFS.PlayData
		{
			OffensiveFormation = offensivePlay.Formation.ToString(),
			OffensivePlayName = offensivePlay.Name,
			DefensiveFormation = defensivePlay.Formation.ToString(),
			DefensivePlayName = defensivePlay.Name,
			GameID = game.GameID,
			OffensiveStats = new List<string>(),
			DefensiveStats = new List<string>()
		};
		// The stat lines are captured before the kick is resolved, so they do not include this
		// attempt.
		foreach (PFS.Player offensivePlayer in OffensivePlayers)
		{
			playData.OffensiveStats.Add(offensivePlayer.GameStats.ShortPerformanceDisplay(offensivePlayer, false, false));
		}
		foreach (PFS.Player defensivePlayer in DefensivePlayers)
		{
			playData.DefensiveStats.Add(defensivePlayer.GameStats.ShortPerformanceDisplay(defensivePlayer, false, false));
		}
		game.GamePlayData.Add(playData);
		// The kicker is taken to be the first slot of the offensive list.
		PFS.Player kicker = OffensivePlayers[0];
		if (kicker == null)
		{
			throw new Exception("Unable to retrieve kicker");
		}
		// The success ceiling is kept between 190 and 200. Example: KickAccuracy 70 and Experience
		// 5 give 115+70+20=205, which is capped to 200. KickAccuracy 50 and Experience 2 give 173,
		// which is raised to 190.
		int highEnd = Math.Max(190, Math.Min(200, 115 + kicker.Attributes.KickAccuracy + kicker.Experience * 4));
		// A roll below highEnd is a good kick, so even the weakest kicker succeeds on most rolls
		// out of roughly 200.
		int kickRoll = GameDataUtilities.NextIntBetween(1, 202);
		kicker.GameStats.XPAttempted++;
		// Success is the only branch that scores. The summary's team scores are copied after
		// AddOffensiveScore so that they include the extra point.
		if (kickRoll < highEnd)
		{
			kicker.GameStats.XPMade++;
			AddOffensiveScore(game, 1);
			// Text is added to the existing last summary item rather than a new item, so the try
			// reads as part of the same scoring entry.
			List<ScoringSummaryItem> scoringSummaryItems = game.ScoringSummaryItems;
			int index = game.ScoringSummaryItems.Count - 1;
			scoringSummaryItems[index].Summary = scoringSummaryItems[index].Summary + string.Format("Extra point kick by {0} was good.", kicker.FullName);
			game.ScoringSummaryItems[game.ScoringSummaryItems.Count - 1].HomeTeamScore = game.HomeScore;
			game.ScoringSummaryItems[game.ScoringSummaryItems.Count - 1].AwayTeamScore = game.AwayScore;
			FillPlayData(game, string.Format("{0}|{1} -||- EXTRA POINT {2} {3}| {4} kicks the point through the uprights for {1}.", new object[]
			{
				game.OffensiveTeam.TeamID,
				Game.Time(ClockSnapshot),
				string.Empty,
				string.Empty,
				kicker.LastName
			}), true, playData, 0);
			return;
		}
		// A failed kick still gets a small block check before it is called wide. The base chance
		// of 5 out of about 350 rises to 8 for a fast, agile blocker.
		int blockChance = 5;
		// One defender is picked at random from indices 0 to 10, so the defensive list is expected
		// to hold 11 players.
		PFS.Player blocker = DefensivePlayers[GameDataUtilities.NextIntBetween(0, 10)];
		if (blocker.Attributes.Speed + blocker.Attributes.Agility > 190)
		{
			blockChance = 8;
		}
		// On a block, the scores in the summary are rewritten unchanged and only the blocker's
		// BlockedPAT is credited.
		if (GameDataUtilities.NextIntBetween(1, 350) < blockChance)
		{
			blocker.GameStats.BlockedPAT++;
			List<ScoringSummaryItem> scoringSummaryItems = game.ScoringSummaryItems;
			int index = game.ScoringSummaryItems.Count - 1;
			scoringSummaryItems[index].Summary = scoringSummaryItems[index].Summary + string.Format("Extra point kick by {0} was blocked!", kicker.FullName);
			game.ScoringSummaryItems[game.ScoringSummaryItems.Count - 1].HomeTeamScore = game.HomeScore;
			game.ScoringSummaryItems[game.ScoringSummaryItems.Count - 1].AwayTeamScore = game.AwayScore;
			FillPlayData(game, string.Format("{0}|{1} -||- EXTRA POINT FAIL {2} {3}|Extra point FAILED! {4} Kick blocked by {5}.", new object[]
			{
				game.OffensiveTeam.TeamID,
				Game.Time(ClockSnapshot),
				string.Empty,
				string.Empty,
				kicker.LastName,
				blocker.LastName
			}), true, playData, 0);
			return;
		}
		// This is the fall-through miss: no block was rolled, the score is unchanged and nobody is
		// credited.
		List<ScoringSummaryItem> scoringSummaryItems2 = game.ScoringSummaryItems;
		int index2 = game.ScoringSummaryItems.Count - 1;
		scoringSummaryItems2[index2].Summary = scoringSummaryItems2[index2].Summary + string.Format("Extra point kick by {0} missed WIDE.", kicker.FullName);
		game.ScoringSummaryItems[game.ScoringSummaryItems.Count - 1].HomeTeamScore = game.HomeScore;
		game.ScoringSummaryItems[game.ScoringSummaryItems.Count - 1].AwayTeamScore = game.AwayScore;
		FillPlayData(game, string.Format("{0}|{1} -||- EXTRA POINT FAIL {2} {3}|Extra point FAILED! {4} Kick went wide!", new object[]
		{
			game.OffensiveTeam.TeamID,
			Game.Time(ClockSnapshot),
			string.Empty,
			string.Empty,
			kicker.LastName
		}), true, playData, 0);
	}

	/// <summary>
	/// Moves the ball by a small random amount between -1 and 5, then hands off to RecordKickoff.
	/// </summary>
	public static void ApplyRandomYardage(PFS.Game game)
	{
		ClockSnapshot = SecondsRemaining;
		// A negative value moves the ball backward, so the net change can be a loss.
		int yards = GameDataUtilities.NextIntBetween(-1, 5);
		AdvanceBallPosition(yards);
		RecordKickoff(game);
	}

	/// <summary>
	/// Returns whether the defender knocks the ball loose from the carrier. A QB raises the base
	/// chance, and the carrier's Hands then scale it down before the defender's bonus is added.
	/// </summary>
	public static bool AttemptKickBlock(PFS.Game game, PFS.Player defender, PFS.Player ballCarrier, bool highRisk)
	{
		// The base chance is on a 1 to 100 roll scale. Example: a QB on a high-risk play has
		// 2+12=14. With Hands 60 that becomes 14*0.4=5.6. A defender with Strength 80 and Tackling
		// 70 adds 0.75*150/200=0.5625, for about 6.16.
		double chance = 2.0;
		// When ExportFolder equals ImportFolder, a flat 0.5 is added before the Hands scaling.
		if (SessionState.ExportFolder == SessionState.ImportFolder)
		{
			chance += 0.5;
		}
		// The high-risk bonus applies only to a QB carrier. Any other carrier keeps the base
		// chance whatever highRisk is.
		if (ballCarrier.Position == Position.QB && highRisk)
		{
			chance += 12.0;
		}
		else if (ballCarrier.Position == Position.QB)
		{
			chance += 6.0;
		}
		// Hands of 100 or more reduce the carrier part to zero or below, leaving only the defender
		// bonus.
		chance *= (double)(100 - ballCarrier.Hands) / 100.0;
		// The defender bonus is at most about 0.75 when Strength plus Tackling is near 200, so the
		// defender adds little next to the carrier terms.
		double defenderBonus = 0.75 * ((double)(defender.Strength + defender.Tackling) / 200.0);
		chance += defenderBonus;
		// The comparison is strict, so the chance must exceed the roll.
		return (double)GameDataUtilities.NextIntBetween(1, 100) < chance;
	}

	/// <summary>
	/// Decides whether the defender wins a coverage roll against the passer. A null defender always
	/// loses. Otherwise the clamped difference between the two ratings is compared with a roll
	/// whose ceiling depends on passer Intelligence.
	/// </summary>
	public static bool RollCoverageSuccess(PFS.Game game, PFS.Player defender, PFS.Player passer)
	{
		if (defender == null)
		{
			return false;
		}
		bool result = false;
		// The adjustment penalises an away passer. It is subtracted from the defender's sum, so
		// the same value helps the defender by as much as it hurts the passer.
		int homeAdjustment = 0;
		if (game.HomeTeamID != passer.TeamID)
		{
			homeAdjustment = -10;
		}
		if (SessionState.ExportFolder == SessionState.ImportFolder)
		{
			homeAdjustment -= 25;
		}
		// A larger ceiling lowers the defender's odds. Intelligence above 90 gives 120 and above
		// 80 gives 114.
		int rollCeiling = 100;
		if (passer.Attributes.Intelligence > 90)
		{
			rollCeiling = 120;
		}
		else if (passer.Attributes.Intelligence > 80)
		{
			rollCeiling = 114;
		}
		// This check is separate from the chain above, but its range cannot overlap those bands,
		// so the ceiling is 94 only for passers below 70.
		if (passer.Attributes.Intelligence < 70)
		{
			rollCeiling = 94;
		}
		// The passer rating is weighted toward Intelligence and Accuracy (4 each). Example: Int
		// 85, Acc 80, Arm 90, Energy 100, Exp 5 at home gives 855/10=85.
		int passerRating = (passer.Attributes.Intelligence * 4 + passer.Attributes.Accuracy * 4 + passer.Attributes.Arm + passer.Energy + passer.Experience + homeAdjustment) / 10;
		// A defender with Agility 80, Hands 70, Int 70, Speed 90, Energy 100 and Exp 5 gives
		// 415/5=83.
		int defenderRating = (defender.Attributes.Agility + defender.Attributes.Hands + defender.Attributes.Intelligence + defender.Attributes.Speed + defender.Energy + defender.Experience - homeAdjustment) / 5;
		// The chance is clamped to 6..60. With the ratings above, 6+83-85=4 is raised to 6.
		// Against a ceiling of 114 that is roughly a 5% success chance.
		int chance = Math.Min(60, Math.Max(6, 6 + defenderRating - passerRating));
		if (chance > GameDataUtilities.NextIntBetween(1, rollCeiling))
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Returns whether the tackler brings down the carrier. Weighted ratings are compared, a
	/// play-type check can soften the tackler, and a clear miss sets the tackler's MissedTackle
	/// flag.
	/// </summary>
	public static bool ResolveTackle(PFS.Game game, PFS.Player tackler, PFS.Player ballCarrier, PFS.Play offensivePlay, PFS.Play defensivePlay)
	{
		// Once the flag is set, this tackler fails every later attempt until something else clears
		// it.
		if (tackler.MissedTackle)
		{
			return false;
		}
		bool result = false;
		// The carrier rating weights Agility, Speed and Strength by 5 each. The multipliers below
		// are applied in sequence, each truncating to int.
		int carrierRating = ballCarrier.Attributes.Agility * 5 + ballCarrier.Speed * 5 + ballCarrier.Attributes.Strength * 5 + ballCarrier.Experience;
		if (ballCarrier.Weight > 225)
		{
			carrierRating = (int)((double)carrierRating * 1.15);
		}
		Position? originalPosition = ballCarrier.OriginalPosition;
		Position position = ballCarrier.Position;
		// A carrier with no OriginalPosition, or one playing away from it, loses 10%.
		if (originalPosition.GetValueOrDefault() != position || originalPosition == null)
		{
			carrierRating = (int)((double)carrierRating * 0.9);
		}
		if (SessionState.ExportFolder == SessionState.ImportFolder)
		{
			carrierRating = (int)((double)carrierRating * 0.7);
		}
		if (ballCarrier.Position == Position.QB)
		{
			carrierRating = (int)((double)carrierRating * 1.1);
		}
		// Tackling carries the heaviest weight (6). Example: Strength 80, Speed 80, Tackling 80,
		// Exp 5 gives 400+320+480+5=1205.
		int tacklerRating = tackler.Attributes.Strength * 5 + tackler.Speed * 4 + tackler.Attributes.Tackling * 6 + tackler.Experience;
		// These branches are exclusive. A tackler already on 11 or more tackles takes only the 0.9
		// cut, even if he is a DE or SS.
		if (tackler.GameStats.Tackles >= 11)
		{
			tacklerRating = (int)((double)tacklerRating * 0.9);
		}
		else if (tackler.Position == Position.DE)
		{
			tacklerRating = (int)((double)tacklerRating * 0.95);
		}
		else if (tackler.Position == Position.SS)
		{
			tacklerRating = (int)((double)tacklerRating * 0.98);
		}
		// Failed tackles are recorded as misses only when the roll is above this threshold, so a
		// narrow failure is not logged as a missed tackle.
		int missThreshold = 90;
		int baseChance = 85;
		// The play-type check compares against a StringTable entry. Only that play type triggers
		// the Dime baseline and the softening branches below.
		if (offensivePlay.Type == StringTable.efe(805550477) && defensivePlay.Formation == Enums.Formation.Dime)
		{
			baseChance = 82;
		}
		// A CB or FS in Dime or Nickel is hit hardest: the rating is halved, the baseline drops to
		// 65 and misses are logged from 80. Otherwise, tacklers below 65 or 70 Tackling get
		// smaller cuts.
		if (offensivePlay.Type == StringTable.efe(805550477) && (tackler.Position == Position.CB || tackler.Position == Position.FS) && (defensivePlay.Formation == Enums.Formation.Dime || defensivePlay.Formation == Enums.Formation.Nickel))
		{
			tacklerRating = (int)((double)tacklerRating * 0.5);
			missThreshold = 80;
			baseChance = 65;
		}
		else if (offensivePlay.Type == StringTable.efe(805550477) && tackler.Tackling < 65)
		{
			tacklerRating = (int)((double)tacklerRating * 0.9);
			missThreshold = 85;
		}
		else if (offensivePlay.Type == StringTable.efe(805550477) && tackler.Tackling < 70)
		{
			tacklerRating = (int)((double)tacklerRating * 0.95);
			missThreshold = 87;
		}
		// Integer division keeps a tenth of the rating gap. Example: tackler 1205 against carrier
		// 1180 gives 85+25/10=87, so rolls up to 86 succeed.
		int chance = baseChance + (tacklerRating - carrierRating) / 10;
		int roll = GameDataUtilities.NextIntBetween(1, 100);
		if (chance > roll)
		{
			result = true;
		}
		// A success never sets the miss flag, even on a high roll.
		if (!result && roll > missThreshold)
		{
			tackler.MissedTackle = true;
			tackler.GameStats.MissedTackles++;
		}
		return result;
	}

	/// <summary>
	/// Maybe applies one penalty after a play and returns whether one was called. It first passes a
	/// gate roll above 65, then tries an offensive foul, and only if that fails a defensive one.
	/// Both adjust BallPosition, narrate the call and charge the penalty to a randomly chosen
	/// player.
	/// </summary>
	public static bool RollPenalty(PFS.Game game, string playFilter, string situationFilter, int playYards, PFS.PlayData playData)
	{
		bool result = false;
		// Most plays stop here with no penalty.
		if (GameDataUtilities.NextIntBetween(1, 100) > 65)
		{
			PFS.Player defensivePlayer = DefensivePlayers[GameDataUtilities.NextIntBetween(0, 10)];
			PFS.Player offensivePlayer = OffensivePlayers[GameDataUtilities.NextIntBetween(0, 10)];
			// The adjustment lowers an away offensive player's foul chance by less than a home
			// one's. It is added to the offensive sum and subtracted from the defensive sum, so it
			// pushes the two chances in opposite directions.
			int homeAdjustment = 5;
			if (game.HomeTeamID != offensivePlayer.TeamID)
			{
				homeAdjustment = -10;
			}
			if (SessionState.ExportFolder == SessionState.ImportFolder)
			{
				homeAdjustment -= 15;
			}
			// Each chance is 100 minus a discipline sum, so a smart, experienced player has a low
			// or even negative chance. It is then compared with a roll of up to 600.
			int offenseChance = 100 - (offensivePlayer.Intelligence + homeAdjustment + offensivePlayer.Experience);
			int defenseChance = 100 - (defensivePlayer.Intelligence - homeAdjustment + defensivePlayer.Experience);
			// When personalities are on, each player's SocialDisposition shifts his chance by up
			// to 10: below 40 and below 20 each add 5, above 60 and above 80 each take 5 away.
			if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
			{
				if (offensivePlayer.Personality.SocialDisposition < 40)
				{
					offenseChance += 5;
				}
				if (offensivePlayer.Personality.SocialDisposition < 20)
				{
					offenseChance += 5;
				}
				if (defensivePlayer.Personality.SocialDisposition < 40)
				{
					defenseChance += 5;
				}
				if (defensivePlayer.Personality.SocialDisposition < 20)
				{
					defenseChance += 5;
				}
				if (offensivePlayer.Personality.SocialDisposition > 60)
				{
					offenseChance -= 5;
				}
				if (offensivePlayer.Personality.SocialDisposition > 80)
				{
					offenseChance -= 5;
				}
				if (defensivePlayer.Personality.SocialDisposition > 60)
				{
					defenseChance -= 5;
				}
				if (defensivePlayer.Personality.SocialDisposition > 80)
				{
					defenseChance -= 5;
				}
			}
			// This is the offensive foul. No offensive penalty is called on fourth down, and a
			// defensive one is not then tried.
			if (offenseChance > GameDataUtilities.NextIntBetween(1, 600))
			{
				// Returning here skips the rest of the method and leaves the ball untouched.
				if (Down == 4)
				{
					return false;
				}
				result = true;
				// The offensive foul looks up the "PenaltiesDefense" category. A missing match
				// cancels the penalty and returns false.
				DepthChart2 penalty = FindPenaltyDefinition("PenaltiesDefense", playFilter, situationFilter);
				if (penalty == null)
				{
					return false;
				}
				int penaltyYards = penalty.GetRank();
				// Yardage is capped at a sixth of BallPosition. Example: BallPosition 60 allows
				// 10, so a rank-15 penalty costs 10.
				int maxYards = (int)((double)BallPosition / 3.0 / 2.0);
				if (penalty.GetRank() > maxYards)
				{
					penaltyYards = maxYards;
				}
				AdvanceBallPosition(penaltyYards * -1);
				offensivePlayer.GameStats.Penalties++;
				offensivePlayer.GameStats.PenaltyYards += penaltyYards;
				FillPlayData(game, string.Format("{0}|{1} {2}||Penalty! {3} {4}residing on the {5} gets flagged. #334# {6}.", new object[]
				{
					game.OffensiveTeam.TeamID,
					Game.Time(ClockSnapshot),
					game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition),
					game.FieldLocation(BallPosition),
					game.OffensiveTeam.Mascot,
					offensivePlayer.ShortName,
					penalty.GetLabel()
				}), true, playData, 0);
			}
			else if (defenseChance > GameDataUtilities.NextIntBetween(1, 600))
			{
				if (SecondsRemaining <= 0)
				{
					return false;
				}
				result = true;
				// The defensive foul looks up the "PenaltiesOffense" category. It is skipped once
				// SecondsRemaining has reached zero.
				DepthChart2 penalty2 = FindPenaltyDefinition("PenaltiesOffense", playFilter, situationFilter);
				if (penalty2 == null)
				{
					return false;
				}
				// A fixed-yardage penalty smaller than the play's gain is dropped and returns
				// false, so the play result stands.
				if (penalty2.GetRank() != 0 && penalty2.GetRank() < playYards)
				{
					return false;
				}
				// Rank 0 means the penalty is worth the play's own yardage. The cap below only
				// checks the rank, so in that case the yardage is not capped.
				int penaltyYards2 = (penalty2.GetRank() == 0) ? playYards : penalty2.GetRank();
				// The cap is a sixth of the distance left to 300. Example: BallPosition 240 allows
				// 10.
				int maxYards2 = (int)((double)(300 - BallPosition) / 3.0 / 2.0);
				if (penalty2.GetRank() > maxYards2)
				{
					penaltyYards2 = maxYards2;
				}
				// An active penalty gives an automatic first down whatever the distance. Otherwise
				// a new set of downs is given only if the ball now reaches FirstDownLine.
				if (penalty2.IsActive())
				{
					AdvanceBallPosition(penaltyYards2);
					FirstDownLine = Math.Min(300, BallPosition + 30);
					Down = 1;
					FillPlayData(game, string.Format("{0}|{1} {2}||Penalty! {3} {4}residing on the {5} gets flagged. #334# {6}.", new object[]
					{
						game.OffensiveTeam.TeamID,
						Game.Time(ClockSnapshot),
						game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition),
						game.FieldLocation(BallPosition),
						game.DefensiveTeam.Mascot,
						defensivePlayer.ShortName,
						penalty2.GetLabel()
					}), true, playData, 0);
				}
				else
				{
					// Down is left as it was unless the line is reached, so a short penalty
					// replays the same down with less distance.
					AdvanceBallPosition(penaltyYards2);
					if (BallPosition >= FirstDownLine)
					{
						FirstDownLine = Math.Min(300, BallPosition + 30);
						Down = 1;
					}
					FillPlayData(game, string.Format("{0}|{1} {2}||Penalty! {3} {4}residing on the {5} gets flagged. #334# {6}.", new object[]
					{
						game.OffensiveTeam.TeamID,
						Game.Time(ClockSnapshot),
						game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition),
						game.FieldLocation(BallPosition),
						game.DefensiveTeam.Mascot,
						defensivePlayer.ShortName,
						penalty2.GetLabel()
					}), true, playData, 0);
				}
				// The defensive player's stats are charged after the narration. The yards recorded
				// are the possibly capped value.
				defensivePlayer.GameStats.Penalties++;
				defensivePlayer.GameStats.PenaltyYards += penaltyYards2;
			}
		}
		return result;
	}

	/// <summary>
	/// Once per call, may injure one on-field player from either side. It skips leagues with
	/// injuries disabled and exhibition or Pro Bowl games. The player's injury fields and morale
	/// are set, messages are sent, the injury is narrated, and a news article follows for severe
	/// cases.
	/// </summary>
	public static void ProcessInjuries(PFS.Game game)
	{
		if (SessionState.CurrentLeague.GetDisableInjuries())
		{
			return;
		}
		if (game.GameType == GameType.Exhibition || game.GameType == GameType.ProBowl)
		{
			return;
		}
		// The injury table lives in SessionState.ScoutList and is loaded the first time it is
		// needed.
		if (SessionState.ScoutList.Count == 0)
		{
			GameDataUtilities.LoadCustomMessages();
		}
		// The gate roll is low, so most calls change nothing.
		if (GameDataUtilities.NextIntBetween(1, 100) < 8)
		{
			// Defensive players come first in the combined list. Only a random pick from it is
			// used, so the order does not affect the odds.
			List<PFS.Player> players = DefensivePlayers.ToList<PFS.Player>();
			players.AddRange(OffensivePlayers);
			if (players.Count > 0)
			{
				PFS.Player injuredPlayer = players[GameDataUtilities.NextIntBetween(0, players.Count - 1)];
				// Only entries whose severity range is not zero at both ends can be chosen.
				List<AttributeSettings> injuries = SessionState.ScoutList.Where((AttributeSettings o) => o.GetIndex() > 0 || o.GetCount() > 0).ToList<AttributeSettings>();
				AttributeSettings injury = injuries[GameDataUtilities.NextIntBetween(0, injuries.Count - 1)];
				// Severity is drawn between the entry's GetIndex and GetCount values and then
				// decides the tier.
				int severity = GameDataUtilities.NextIntBetween(injury.GetIndex(), injury.GetCount());
				int roll = GameDataUtilities.NextIntBetween(1, 100);
				// Endurance moves the threshold to 93 (below 50) or 99 (above 75). Example at 96:
				// a severe case needs a roll above 96, a moderate one above 91, and a minor one
				// above 61. Minor injuries are therefore the most likely to stick.
				int threshold = 96;
				if (injuredPlayer.Endurance < 50)
				{
					threshold -= 3;
				}
				if (injuredPlayer.Endurance > 75)
				{
					threshold += 3;
				}
				// Only the severe tier sends a team message, and only to teams not run by the CPU.
				if (severity > 70 && roll > threshold)
				{
					injuredPlayer.InjuryDesc = injury.GetDisplayName();
					injuredPlayer.InjurySeverity = severity;
					if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
					{
						injuredPlayer.Personality.Morale -= GameDataUtilities.NextIntBetween(1, 20);
						injuredPlayer.Personality.Morale = GameDataUtilities.Clamp(injuredPlayer.Personality.Morale, 1, 100);
					}
					// GetTeamById is called again for the Messages list, so the same team lookup
					// is done twice.
					if (!SessionState.CurrentLeague.GetTeamById(injuredPlayer.TeamID).CPURun)
					{
						PFS.Message teamMessage = new PFS.Message
						{
							From = "Franchise Management",
							Subject = "Injured Player",
							Type = MessageType.News,
							PlayerID = injuredPlayer.PlayerID,
							Text = injuredPlayer.FullName + " was injured. " + injuredPlayer.InjuryStatus
						};
						SessionState.CurrentLeague.GetTeamById(injuredPlayer.TeamID).Messages.Add(teamMessage);
					}
					PFS.Message historyMessage = new PFS.Message
					{
						Type = MessageType.PlayerHistory,
						Text = string.Format("Injured. Diagnosis: {0}. Prognosis: {1}.", injuredPlayer.InjuryDesc, injuredPlayer.InjuryStatus)
					};
					injuredPlayer.Messages.Add(historyMessage);
					// Each injury gets its own new PlayData row for the narration line, separate
					// from the play's row.
					PFS.PlayData playData = new PFS.PlayData();
					game.GamePlayData.Add(playData);
					FillPlayData(game, string.Format("{0}|{1} {2}|{3}|{4} is injured.", new object[]
					{
						injuredPlayer.TeamID,
						Game.Time(ClockSnapshot),
						game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition),
						game.FieldLocation(BallPosition),
						injuredPlayer.FullNameWithPosition
					}), true, playData, 0);
					// The article is written only when a template with non-empty text exists.
					// Otherwise the method ends with no news entry.
					NewsTemplate template = GameDataUtilities.GetRandomNewsMessage(NewsMessageType.Injury, injuredPlayer.Position);
					if (template != null && template.GetText().Length > 0)
					{
						string value = template.GetText();
						PFS.NewsMessage newsMessage = new PFS.NewsMessage
						{
							ArticleHeader = string.Format("Player Injury: Week {0} - {1} {2} {3}", new object[]
							{
								GameDataUtilities.GetYardsDescription(game.WeekNumber),
								injuredPlayer.Position,
								injuredPlayer.FullName,
								injuredPlayer.TeamAbbreviation
							}),
							PlayerID = injuredPlayer.PlayerID,
							TeamID = injuredPlayer.TeamID,
							Type = NewsMessageType.Injury,
							ArticleDate = DateTime.Now
						};
						// Walks every NewsMessagePlaceholder value. The ones listed are left
						// untouched, and every other placeholder name in the text is replaced with
						// the player's full name.
						value = ((IEnumerable<NewsMessagePlaceholder>)Enum.GetValues(typeof(NewsMessagePlaceholder))).Cast<NewsMessagePlaceholder>().Aggregate(value, delegate(string s, NewsMessagePlaceholder currentphkey)
						{
							switch (currentphkey)
							{
							case NewsMessagePlaceholder.GAMINGNUMBER:
							case NewsMessagePlaceholder.INDUSTRYNAMES:
							case NewsMessagePlaceholder.INDUSTRYNUMBER:
							case NewsMessagePlaceholder.PLAYERNAMES:
							case NewsMessagePlaceholder.PLAYERNUMBER:
							case NewsMessagePlaceholder.TEAMNAMES:
							case NewsMessagePlaceholder.TEAMNUMBER:
							case NewsMessagePlaceholder.ARTICLEOPINIONMEDIA:
							case NewsMessagePlaceholder.ARTICLEOPINIONMEDIAORG:
							case NewsMessagePlaceholder.ARTICLEOPINIONMEDIAPERSON:
							case NewsMessagePlaceholder.ARTICLEOPINIONMEDIAPERSONNAME:
							case NewsMessagePlaceholder.ARTICLEOPINIONFAN:
							case NewsMessagePlaceholder.ARTICLEOPINIONFANTYPE:
							case NewsMessagePlaceholder.ARTICLEOPINIONFANTEAM:
							case NewsMessagePlaceholder.ARTICLEOPINION:
								return s;
							default:
								return s.Replace(currentphkey.ToString(), injuredPlayer.FullName);
							}
						});
						newsMessage.ArticleText = value.Trim();
						SessionState.CurrentLeague.GetNewsMessages().Add(newsMessage);
						return;
					}
				}
				else if (severity > 30 && roll > threshold - 5)
				{
					// This is the moderate tier: a history message and a narration line, with no
					// team message or news article.
					injuredPlayer.InjuryDesc = injury.GetDisplayName();
					injuredPlayer.InjurySeverity = severity;
					if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
					{
						injuredPlayer.Personality.Morale -= GameDataUtilities.NextIntBetween(1, 10);
						injuredPlayer.Personality.Morale = GameDataUtilities.Clamp(injuredPlayer.Personality.Morale, 1, 100);
					}
					PFS.Message historyMessage2 = new PFS.Message
					{
						Type = MessageType.PlayerHistory,
						Text = string.Format("Injured. Diagnosis: {0}. Prognosis: {1}.", injuredPlayer.InjuryDesc, injuredPlayer.InjuryStatus)
					};
					injuredPlayer.Messages.Add(historyMessage2);
					PFS.PlayData playData2 = new PFS.PlayData();
					game.GamePlayData.Add(playData2);
					FillPlayData(game, string.Format("{0}|{1} {2}|{3}|{4} is injured.", new object[]
					{
						injuredPlayer.TeamID,
						Game.Time(ClockSnapshot),
						game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition),
						game.FieldLocation(BallPosition),
						injuredPlayer.FullNameWithPosition
					}), true, playData2, 0);
					return;
				}
				else if (severity <= 30 && roll > threshold - 35)
				{
					// This is the minor tier. It uses the same steps as the moderate tier but a
					// smaller morale loss of 1 to 5.
					injuredPlayer.InjuryDesc = injury.GetDisplayName();
					injuredPlayer.InjurySeverity = severity;
					if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
					{
						injuredPlayer.Personality.Morale -= GameDataUtilities.NextIntBetween(1, 5);
						injuredPlayer.Personality.Morale = GameDataUtilities.Clamp(injuredPlayer.Personality.Morale, 1, 100);
					}
					PFS.Message historyMessage3 = new PFS.Message
					{
						Type = MessageType.PlayerHistory,
						Text = string.Format("Injured. Diagnosis: {0}. Prognosis: {1}.", injuredPlayer.InjuryDesc, injuredPlayer.InjuryStatus)
					};
					injuredPlayer.Messages.Add(historyMessage3);
					PFS.PlayData playData3 = new PFS.PlayData();
					game.GamePlayData.Add(playData3);
					FillPlayData(game, string.Format("{0}|{1} {2}|{3}|{4} is injured.", new object[]
					{
						injuredPlayer.TeamID,
						Game.Time(ClockSnapshot),
						game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition),
						game.FieldLocation(BallPosition),
						injuredPlayer.FullNameWithPosition
					}), true, playData3, 0);
				}
			}
		}
	}

	/// <summary>
	/// Same tiered injury roll as ProcessInjuries, but for one given player, behind a gate roll
	/// below 10. Players with TeamID 0 are skipped. The moderate and minor tiers here write no
	/// history message, and both take up to 10 morale.
	/// </summary>
	public static void ApplyPlayInjury(PFS.Game game, PFS.Player player)
	{
		if (SessionState.CurrentLeague.GetDisableInjuries())
		{
			return;
		}
		if (game.GameType == GameType.Exhibition || game.GameType == GameType.ProBowl)
		{
			return;
		}
		if (player.TeamID == 0)
		{
			return;
		}
		if (SessionState.ScoutList.Count == 0)
		{
			GameDataUtilities.LoadCustomMessages();
		}
		if (GameDataUtilities.NextIntBetween(1, 100) < 10)
		{
			// The filter matches ProcessInjuries, so both methods draw from the same set of
			// injuries.
			List<AttributeSettings> injuries = SessionState.ScoutList.Where((AttributeSettings o) => o.GetIndex() > 0 || o.GetCount() > 0).ToList<AttributeSettings>();
			AttributeSettings injury = injuries[GameDataUtilities.NextIntBetween(0, injuries.Count - 1)];
			int severity = GameDataUtilities.NextIntBetween(injury.GetIndex(), injury.GetCount());
			int roll = GameDataUtilities.NextIntBetween(1, 100);
			int threshold = 96;
			if (player.Endurance < 50)
			{
				threshold -= 3;
			}
			if (player.Endurance > 75)
			{
				threshold += 3;
			}
			if (severity > 70 && roll > threshold)
			{
				player.InjuryDesc = injury.GetDisplayName();
				player.InjurySeverity = severity;
				if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
				{
					player.Personality.Morale -= GameDataUtilities.NextIntBetween(1, 20);
					player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
				}
				if (!SessionState.CurrentLeague.GetTeamById(player.TeamID).CPURun)
				{
					PFS.Message teamMessage = new PFS.Message
					{
						From = "Franchise Management",
						Subject = "Injured Player",
						Type = MessageType.News,
						PlayerID = player.PlayerID,
						Text = player.FullName + " was injured. " + player.InjuryStatus
					};
					SessionState.CurrentLeague.GetTeamById(player.TeamID).Messages.Add(teamMessage);
				}
				PFS.Message historyMessage = new PFS.Message
				{
					Type = MessageType.PlayerHistory,
					Text = string.Format("Injured. Diagnosis: {0}. Prognosis: {1}.", player.InjuryDesc, player.InjuryStatus)
				};
				player.Messages.Add(historyMessage);
				PFS.PlayData playData = new PFS.PlayData();
				game.GamePlayData.Add(playData);
				FillPlayData(game, string.Format("{0}|{1} {2}|{3}|{4} is injured.", new object[]
				{
					player.TeamID,
					Game.Time(ClockSnapshot),
					game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition),
					game.FieldLocation(BallPosition),
					player.FullNameWithPosition
				}), true, playData, 0);
				return;
			}
			// The severe branch returned above, so these checks are reached only when it did not
			// apply.
			if (severity > 30 && roll > threshold - 5)
			{
				player.InjuryDesc = injury.GetDisplayName();
				player.InjurySeverity = severity;
				if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
				{
					player.Personality.Morale -= GameDataUtilities.NextIntBetween(1, 10);
					player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
				}
				PFS.PlayData playData2 = new PFS.PlayData();
				game.GamePlayData.Add(playData2);
				FillPlayData(game, string.Format("{0}|{1} {2}|{3}|{4} is injured.", new object[]
				{
					player.TeamID,
					Game.Time(ClockSnapshot),
					game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition),
					game.FieldLocation(BallPosition),
					player.FullNameWithPosition
				}), true, playData2, 0);
				return;
			}
			if (severity <= 30 && roll > threshold - 35)
			{
				player.InjuryDesc = injury.GetDisplayName();
				player.InjurySeverity = severity;
				if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
				{
					player.Personality.Morale -= GameDataUtilities.NextIntBetween(1, 10);
					player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
				}
				PFS.PlayData playData3 = new PFS.PlayData();
				game.GamePlayData.Add(playData3);
				FillPlayData(game, string.Format("{0}|{1} {2}|{3}|{4} is injured.", new object[]
				{
					player.TeamID,
					Game.Time(ClockSnapshot),
					game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition),
					game.FieldLocation(BallPosition),
					player.FullNameWithPosition
				}), true, playData3, 0);
			}
		}
	}

	/// <summary>
	/// Off-field version with no game: there are no game-type checks and no narration. The gate
	/// roll is out of 1000, so it fires very rarely. Only the severe tier sends team and history
	/// messages.
	/// </summary>
	public static void ApplyRandomInjury(PFS.Player player)
	{
		if (SessionState.CurrentLeague.GetDisableInjuries())
		{
			return;
		}
		if (player.TeamID == 0)
		{
			return;
		}
		if (SessionState.ScoutList.Count == 0)
		{
			GameDataUtilities.LoadCustomMessages();
		}
		// A roll below 5 out of about 1000 reaches the injury table.
		if (GameDataUtilities.NextIntBetween(1, 1000) < 5)
		{
			// Unlike the in-game methods, this picks from the whole table without the
			// severity-range filter.
			List<AttributeSettings> injuries = SessionState.ScoutList.ToList<AttributeSettings>();
			AttributeSettings injury = injuries[GameDataUtilities.NextIntBetween(0, injuries.Count - 1)];
			int severity = GameDataUtilities.NextIntBetween(injury.GetIndex(), injury.GetCount());
			int roll = GameDataUtilities.NextIntBetween(1, 100);
			int threshold = 96;
			if (player.Endurance < 50)
			{
				threshold -= 3;
			}
			if (player.Endurance > 75)
			{
				threshold += 3;
			}
			if (severity > 70 && roll > threshold)
			{
				player.InjuryDesc = injury.GetDisplayName();
				player.InjurySeverity = severity;
				if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
				{
					player.Personality.Morale -= GameDataUtilities.NextIntBetween(1, 20);
					player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
				}
				if (!SessionState.CurrentLeague.GetTeamById(player.TeamID).CPURun)
				{
					PFS.Message teamMessage = new PFS.Message
					{
						From = "Franchise Management",
						Subject = "Injured Player",
						Type = MessageType.News,
						PlayerID = player.PlayerID,
						Text = player.FullName + " was injured. " + player.InjuryStatus
					};
					SessionState.CurrentLeague.GetTeamById(player.TeamID).Messages.Add(teamMessage);
				}
				PFS.Message historyMessage = new PFS.Message
				{
					Type = MessageType.PlayerHistory,
					Text = string.Format("Injured. Diagnosis: {0}. Prognosis: {1}.", player.InjuryDesc, player.InjuryStatus)
				};
				player.Messages.Add(historyMessage);
				return;
			}
			// The moderate and minor tiers only set the injury fields and, when personalities are
			// on, lower morale.
			if (severity > 30 && roll > threshold - 5)
			{
				player.InjuryDesc = injury.GetDisplayName();
				player.InjurySeverity = severity;
				if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
				{
					player.Personality.Morale -= GameDataUtilities.NextIntBetween(1, 10);
					player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
					return;
				}
			}
			else if (severity <= 30 && roll > threshold - 35)
			{
				player.InjuryDesc = injury.GetDisplayName();
				player.InjurySeverity = severity;
				if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
				{
					player.Personality.Morale -= GameDataUtilities.NextIntBetween(1, 10);
					player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
				}
			}
		}
	}

	/// <summary>
	/// After a play, every on-field player loses energy, with the flag set for players not on the
	/// home team. Then every roster player of both teams gains energy. Players on the field
	/// therefore get both calls, in that order.
	/// </summary>
	public static void UpdatePlayerEnergy(PFS.Game game)
	{
		// Subtraction runs before the roster-wide AddEnergy loops. Changing the order changes the
		// net result for players on the field.
		foreach (PFS.Player offensivePlayer in OffensivePlayers)
		{
			offensivePlayer.SubtractEnergy(offensivePlayer.TeamID != game.HomeTeamID);
		}
		foreach (PFS.Player defensivePlayer in DefensivePlayers)
		{
			defensivePlayer.SubtractEnergy(defensivePlayer.TeamID != game.HomeTeamID);
		}
		// This loop covers the full rosters, so bench players recover each play too.
		foreach (PFS.Player offensiveTeamPlayer in game.OffensiveTeam.Players)
		{
			offensiveTeamPlayer.AddEnergy();
		}
		foreach (PFS.Player defensiveTeamPlayer in game.DefensiveTeam.Players)
		{
			defensiveTeamPlayer.AddEnergy();
		}
	}

	/// <summary>
	/// Returns a random penalty definition from SessionState.DepthCharts whose source equals
	/// category and whose code and note contain the filters, ignoring case. It returns null when
	/// none match.
	/// </summary>
	public static DepthChart2 FindPenaltyDefinition(string category, string playFilter, string situationFilter)
	{
		// The definitions are loaded from XML the first time the list is found empty.
		if (SessionState.DepthCharts.Count == 0)
		{
			GameDataUtilities.LoadSettingsFromXml();
		}
		DepthChart2 result = null;
		// Each filter is a substring match after lower-casing, so a short filter can match many
		// entries.
		List<DepthChart2> matches = SessionState.DepthCharts.Where((DepthChart2 o) => o.GetSource() == category && o.GetCode().ToLower().Contains(playFilter.ToLower()) && o.GetNote().ToLower().Contains(situationFilter.ToLower())).ToList<DepthChart2>();
		if (matches.Count > 0)
		{
			// Each match has the same chance of being picked.
			result = matches[GameDataUtilities.NextIntBetween(0, matches.Count<DepthChart2>() - 1)];
		}
		return result;
	}
}
