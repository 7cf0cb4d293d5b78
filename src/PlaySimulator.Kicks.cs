public static partial class PlaySimulator
{
    /// <summary>
    /// Resolves a punt along one of two paths: a rare block, where the ball barely moves and the
    /// blocker may run it back, or a normal kick. A normal kick can end in a touchback, no return,
    /// or a return. Both paths hand the ball over through StartPossession and end in
    /// ApplyPlayOutcome, except the touchback path, which stops after StartPossession. Field spots
    /// are in BallPosition units, which the code converts at three per yard, and distances are
    /// divided by 3 before stats and text use them.
    /// </summary>
    public static void ResolvePunt(PFS.Game game)
    {
        // The second lookup key is the same for both teams, so the offensive and defensive calls
        // come from the same kind of play.
        PFS.Play offensivePlay = FindPlayFromPlaybook(game.OffensiveTeam, StringTable.Get(805526682), StringTable.Get(805551158));
        PFS.Play defensivePlay = FindPlayFromPlaybook(game.DefensiveTeam, StringTable.Get(805521609), StringTable.Get(805551158));
        // The code below reads OffensivePlayers and DefensivePlayers after this call by slot:
        // offensive slot 0 is the punter and defensive slot 0 is the normal returner.
        PickPlayersForPlay(offensivePlay, defensivePlay, game);
        // Adding "" to Formation turns it into its string form for the PlayData record.
        PFS.PlayData playData = new PFS.PlayData { OffensiveFormation = offensivePlay.Formation + "", OffensivePlayName = offensivePlay.Name, DefensiveFormation = defensivePlay.Formation + "", DefensivePlayName = defensivePlay.Name, GameID = game.GameID, OffensiveStats = new System.Collections.Generic.List<string>(), DefensiveStats = new System.Collections.Generic.List<string>() };
        // Stat lines are captured before any stat below changes, so each entry shows the player's
        // totals as they stood before this punt.
        foreach (PFS.Player offensivePlayer in OffensivePlayers)
        {
            playData.OffensiveStats.Add(offensivePlayer.GameStats.ShortPerformanceDisplay(offensivePlayer, false, false));
        }
        foreach (PFS.Player defensivePlayer in DefensivePlayers)
        {
            playData.DefensiveStats.Add(defensivePlayer.GameStats.ShortPerformanceDisplay(defensivePlayer, false, false));
        }
        game.GamePlayData.Add(playData);
        // Down-and-distance, clock text and the start spot are saved now because the ball moves
        // and the clock runs before the description is built.
        string downAndDistance = game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition);
        string time = PFS.Game.Time(ClockSnapshot);
        int startPosition = BallPosition;
        PFS.Player punter = OffensivePlayers[0];
        // The block roll runs from 1 to 400 and must come in under blockChance, which is 3, or 6
        // when KickAccuracy is under 80, so blocks stay near a 1 percent event.
        int blockChance = 3;
        if (punter.KickAccuracy < 80)
        {
            blockChance = 6;
        }
        if (GameDataUtilities.NextIntBetween(1, 400) < blockChance)
        {
            // Indexes 1 to 10 pick the blocker from every slot but 0, the slot the normal path
            // uses as returner.
            PFS.Player blocker = DefensivePlayers[GameDataUtilities.NextIntBetween(1, 10)];
            blocker.HasBall = true;
            blocker.GameStats.BlockedPunt += 1;
            // A blocked punt moves from -15 to 15 units in steps of 3, so -5 to 5 yards; for
            // example, a roll of -2 gives -6 units and -2 yards, and negative values go into
            // PuntYards too.
            int puntDistance = GameDataUtilities.NextIntBetween(-5, 5) * 3;
            // The clamp keeps the ball from passing 300, and the Min with 150 caps the move at 50
            // yards before the division by 3.
            if (puntDistance + BallPosition > 300)
            {
                puntDistance = 300 - BallPosition;
            }
            puntDistance = System.Math.Min(150, puntDistance) / 3;
            punter.GameStats.Punts += 1;
            punter.GameStats.PuntYards += puntDistance;
            AdvanceBallPosition(puntDistance);// update case state
            if (puntDistance > punter.GameStats.LongestPunt)
            {
                punter.GameStats.LongestPunt = puntDistance;
            }
            bool returned = false;
            // The first FillPlayData call for a play passes true with the saved pre-snap text, and
            // each follow-up call passes false.
            FillPlayData(game, string.Format(StringTable.Get(805554151), game.DefensiveTeam.TeamID, time, downAndDistance, game.FieldLocation(startPosition, true), punter.ShortName, blocker.ShortName), true, playData, 0);
            // StartPossession runs before the return logic, so every BallPosition check below
            // reads the spot that StartPossession leaves.
            StartPossession(game);
            int returnYards = 0;
            // A return happens only when a 1 to 100 roll beats the threshold: 90 gives roughly a
            // 10 percent chance, and 99, used when BallPosition is under 30, gives roughly 1
            // percent.
            int returnThreshold = 90;
            if (BallPosition < 30)
            {
                returnThreshold = 99;
            }
            if (GameDataUtilities.NextIntBetween(1, 100) > returnThreshold)
            {
                // The base return runs from -15 to a third of Speed plus Agility in units; for
                // example, Speed 80 and Agility 70 give -15 to 50 units, or -5 to 16 yards after
                // division.
                returnYards = GameDataUtilities.NextIntBetween(-15, (blocker.Attributes.Speed + blocker.Attributes.Agility) / 3);
                // A roll under 3, about 2 percent, adds up to four times Speed in units on top of
                // the base return.
                if (GameDataUtilities.NextIntBetween(1, 100) < 3)
                {
                    returnYards += GameDataUtilities.NextIntBetween(1, blocker.Attributes.Speed * 4);
                }
                // A return of 300 units or more from BallPosition 0 or lower is reset to 300 to
                // 309 units; any other return that would pass 300 is cut to reach exactly 300.
                if (returnYards >= 300 && BallPosition <= 0)
                {
                    returnYards = GameDataUtilities.NextIntBetween(300, 309);
                }
                else if (BallPosition + returnYards > 300)
                {
                    returnYards = 300 - BallPosition;
                }
                // The return is now in yards, and that same value goes to the returner's stats,
                // AdvanceBallPosition and ApplyPlayOutcome.
                returnYards /= 3;
                blocker.GameStats.PuntReturns += 1;
                blocker.GameStats.PuntReturnYards += returnYards;
                if (returnYards > blocker.GameStats.LongestPuntReturn)
                {
                    blocker.GameStats.LongestPuntReturn = returnYards;
                }
                returned = true;
            }
            // 60 units is 20 yards. A return whose units truncate to 0 yards, such as -2 units,
            // also counts here because only returnYards is checked.
            if (returnYards == 0 && BallPosition < 60)
            {
                punter.GameStats.PuntsInside20 += 1;
            }
            if (returned)
            {
                // Clock use grows with the return: maxSeconds is 7, then 10, 12, 15 or 20 for
                // returns over 20, 40, 60 or 80 yards, and ConsumeRandomTime draws from maxSeconds
                // - 5 to maxSeconds; for example, 45 yards takes 7 to 12 seconds.
                int maxSeconds = 7;
                if (returnYards > 80)
                {
                    maxSeconds = 20;
                }
                else if (returnYards > 60)
                {
                    maxSeconds = 15;
                }
                else if (returnYards > 40)
                {
                    maxSeconds = 12;
                }
                else if (returnYards > 20)
                {
                    maxSeconds = 10;
                }
                ConsumeRandomTime(game, maxSeconds - 5, maxSeconds);
                ClockStopped = true;
                FillPlayData(game, string.Format(StringTable.Get(805553962), returnYards), false, playData, returnYards);
            }
            else
            {
                ConsumeRandomTime(game, 3, 6);
                ClockStopped = true;
                FillPlayData(game, string.Format(StringTable.Get(805553931)), false, playData, returnYards);
            }
            AdvanceBallPosition(returnYards);// update case state
            // FirstDownLine is zeroed after the handover, and ApplyPlayOutcome receives the
            // defensive play's type and the ball carrier.
            FirstDownLine = 0;
            ApplyPlayOutcome(game, defensivePlay.Type, blocker, returnYards, null, playData);
        }
        else
        {
            // Defensive slot 0 returns every unblocked punt.
            PFS.Player returner = DefensivePlayers[0];
            returner.HasBall = true;
            // Strength is 45 plus a roll from 15 to KickDistance, as a fraction. For example,
            // KickDistance 70 and a roll of 40 give 0.85, so 0.85 * 50 * 3 truncates to 127 units,
            // which later becomes 42 yards.
            double kickStrength = (45 + GameDataUtilities.NextIntBetween(15, punter.Attributes.KickDistance)) * 0.01;
            int puntDistance = (int)(kickStrength * 50 * 3);
            // KickDistance above 95 adds up to 60 units on a roll under 5, and KickAccuracy above
            // 95 separately adds up to 30 on its own roll.
            if (punter.Attributes.KickDistance > 95 && GameDataUtilities.NextIntBetween(1, 100) < 5)
            {
                puntDistance += GameDataUtilities.NextIntBetween(1, 60);
            }
            if (punter.Attributes.KickAccuracy > 95 && GameDataUtilities.NextIntBetween(1, 100) < 5)
            {
                puntDistance += GameDataUtilities.NextIntBetween(1, 30);
            }
            // A kick that would land within 30 units of 300 is pushed 30 units further, so most
            // such kicks reach 300 and go to the touchback check.
            if (puntDistance + BallPosition >= 270)
            {
                puntDistance += 30;
            }
            bool touchback = false;
            if (puntDistance + BallPosition >= 300)
            {
                // Once a kick reaches 300, a roll under pinChance drops it between 270 and 299
                // instead. pinChance is 1, plus one each for KickAccuracy above 80 and above 90.
                int pinChance = 1;
                if (punter.Attributes.KickAccuracy > 80)
                {
                    pinChance++;
                }
                if (punter.Attributes.KickAccuracy > 90)
                {
                    pinChance++;
                }
                if (GameDataUtilities.NextIntBetween(1, 100) < pinChance)
                {
                    puntDistance = GameDataUtilities.NextIntBetween(270, 299) - BallPosition;
                }
                else if (puntDistance + BallPosition >= 300)
                {
                    touchback = true;
                    puntDistance = 300 - BallPosition;
                }
            }
            // The kick is kept between 30 and 300 units, that is 10 to 100 yards, before
            // conversion.
            puntDistance = System.Math.Max(System.Math.Min(300, puntDistance), 30) / 3;
            punter.GameStats.Punts += 1;
            punter.GameStats.PuntYards += puntDistance;
            AdvanceBallPosition(puntDistance);// update case state
            if (puntDistance > punter.GameStats.LongestPunt)
            {
                punter.GameStats.LongestPunt = puntDistance;
            }
            // On a touchback, BallPosition is set to 240 before StartPossession. On the other
            // path, StartPossession runs first at the landing spot.
            if (touchback)
            {
                ConsumeRandomTime(game, 3, 5);
                ClockStopped = true;
                FillPlayData(game, string.Format(StringTable.Get(805554045), game.DefensiveTeam.TeamID, time, downAndDistance, game.FieldLocation(startPosition, true), punter.ShortName, puntDistance), true, playData, puntDistance);
                BallPosition = 240;
                StartPossession(game);
            }
            else
            {
                ConsumeRandomTime(game, 3, 5);
                ClockStopped = true;
                bool returned = false;
                FillPlayData(game, string.Format(StringTable.Get(805553990), game.DefensiveTeam.TeamID, time, downAndDistance, game.FieldLocation(startPosition, true), punter.ShortName, puntDistance), true, playData, puntDistance);
                StartPossession(game);
                int returnYards = 0;
                // Return odds depend on the spot after StartPossession: the roll must beat 40, or
                // 60 when BallPosition is under 60, or 90 when it is under 30. That gives roughly
                // 60, 40 and 10 percent.
                int returnThreshold = 40;
                if (BallPosition < 60)
                {
                    returnThreshold = 60;
                }
                if (BallPosition < 30)
                {
                    returnThreshold = 90;
                }
                if (GameDataUtilities.NextIntBetween(1, 100) > returnThreshold)
                {
                    returnYards = GameDataUtilities.NextIntBetween(-15, (returner.Attributes.Speed + returner.Attributes.Agility) / 3);
                    // The breakaway bonus here fires on a roll under 5, about 4 percent, slightly
                    // more often than on a blocked punt.
                    if (GameDataUtilities.NextIntBetween(1, 100) < 5)
                    {
                        returnYards += GameDataUtilities.NextIntBetween(1, returner.Attributes.Speed * 4);
                    }
                    // This matches the blocked-punt cap, but the deep-return case applies from
                    // BallPosition 1 or lower.
                    if (returnYards >= 300 && BallPosition <= 1)
                    {
                        returnYards = GameDataUtilities.NextIntBetween(300, 309);
                    }
                    else if (BallPosition + returnYards > 300)
                    {
                        returnYards = 300 - BallPosition;
                    }
                    // A return cannot leave the ball at or behind 15 units. For example,
                    // BallPosition 10 with a return of -15 or of 3 becomes 5 units, ending at 15,
                    // which is 1 yard after division.
                    if (returnYards + BallPosition <= 15)
                    {
                        returnYards = 15 - BallPosition;
                    }
                    returnYards /= 3;
                    returner.GameStats.PuntReturns += 1;
                    returner.GameStats.PuntReturnYards += returnYards;
                    if (returnYards > returner.GameStats.LongestPuntReturn)
                    {
                        returner.GameStats.LongestPuntReturn = returnYards;
                    }
                    returned = true;
                }
                if (returnYards == 0 && BallPosition < 60)
                {
                    punter.GameStats.PuntsInside20 += 1;
                }
                if (returned)
                {
                    // A returned punt takes 5 to 10 seconds; an unreturned one takes 3 to 5.
                    ConsumeRandomTime(game, 5, 10);
                    ClockStopped = true;
                    FillPlayData(game, string.Format(StringTable.Get(805553814), returner.ShortName, returnYards), false, playData, returnYards);
                }
                else
                {
                    ConsumeRandomTime(game, 3, 5);
                    ClockStopped = true;
                    FillPlayData(game, string.Format(StringTable.Get(805553931)), false, playData, returnYards);
                }
                AdvanceBallPosition(returnYards);// update case state
                FirstDownLine = 0;
                ApplyPlayOutcome(game, defensivePlay.Type, returner, returnYards, null, playData);
            }
        }
    }
    /// <summary>
    /// Resolves a kickoff from BallPosition 90. It may exit at the end of a half or the game, may
    /// switch to an onside kick late in the fourth quarter, and otherwise decides a touchback or
    /// runs a return that ends in ApplyPlayOutcome.
    /// </summary>
    public static void ResolveKickoff(PFS.Game game)
    {
        // With no time left, the kickoff is skipped only when quarter is 2 or at least 4; in
        // quarters 1 and 3 it still runs.
        if (SecondsRemaining <= 0)
        {
            if (quarter == 2 || quarter >= 4)
            {
                return;// end 2nd and final 4th
            }
        }
        if (!ShouldContinueGame(game))
        {
            return;
        }
        // deficit is measured from the kicking side, game.OffensiveTeam, and is positive when that
        // side trails.
        if (quarter == 4)
        {
            bool tryOnside = false;
            int deficit;
            if (game.OffensiveTeam.TeamID == game.HomeTeam.TeamID)
            {
                deficit = game.AwayScore - game.HomeScore;
            }
            else
            {
                deficit = game.HomeScore - game.AwayScore;
            }
            // The checks run in order: trailing with under 60 seconds; trailing with 120 or fewer
            // and a roll above 70; trailing by more than 8 with 180 or fewer; trailing by more
            // than 15 with 300 or fewer. For example, down 10 with 150 seconds left fails the
            // first two and meets the third.
            if (deficit > 0 && SecondsRemaining < 60)
            {
                tryOnside = true;
            }
            else if (deficit > 0 && SecondsRemaining <= 120 && GameDataUtilities.NextIntBetween(1, 100) > 70)
            {
                tryOnside = true;
            }
            else if (deficit > 8 && SecondsRemaining <= 180)
            {
                tryOnside = true;
            }
            else if (deficit > 15 && SecondsRemaining <= 300)
            {
                tryOnside = true;
            }
            if (tryOnside)
            {
                // ResolveOnsideKick picks its own plays and players, so returning here skips all
                // of the normal kickoff setup.
                ResolveOnsideKick(game);
                return;
            }
        }
        PFS.Play offensivePlay = FindPlayFromPlaybook(game.OffensiveTeam, StringTable.Get(805526682), StringTable.Get(805551160));
        PFS.Play defensivePlay = FindPlayFromPlaybook(game.DefensiveTeam, StringTable.Get(805521609), StringTable.Get(805551160));
        PickPlayersForPlay(offensivePlay, defensivePlay, game);
        PFS.PlayData playData = new PFS.PlayData { OffensiveFormation = offensivePlay.Formation + "", OffensivePlayName = offensivePlay.Name, DefensiveFormation = defensivePlay.Formation + "", DefensivePlayName = defensivePlay.Name, GameID = game.GameID, OffensiveStats = new System.Collections.Generic.List<string>(), DefensiveStats = new System.Collections.Generic.List<string>() };
        foreach (PFS.Player offensivePlayer in OffensivePlayers)
        {
            playData.OffensiveStats.Add(offensivePlayer.GameStats.ShortPerformanceDisplay(offensivePlayer, false, false));
        }
        foreach (PFS.Player defensivePlayer in DefensivePlayers)
        {
            playData.DefensiveStats.Add(defensivePlayer.GameStats.ShortPerformanceDisplay(defensivePlayer, false, false));
        }
        game.GamePlayData.Add(playData);
        // Kickoffs start at 90 units, that is 30 yards.
        BallPosition = 90;
        PFS.Player kicker = OffensivePlayers[0];
        // The returner is slot 0 or slot 1, with about even odds.
        PFS.Player returner = GameDataUtilities.NextIntBetween(1, 100) > 50 ? DefensivePlayers[0] : DefensivePlayers[1];
        returner.HasBall = true;
        // Strength is a roll from 70 to the larger of KickDistance and 75, as a fraction of 90
        // yards. For example, a roll of 80 gives 72 yards and a landing spot of 90 + 216 = 306
        // units; landingSpot is capped at 324, 8 yards past 300.
        double kickStrength = GameDataUtilities.NextIntBetween(70, System.Math.Max(kicker.Attributes.KickDistance, 75)) * 0.01;
        int kickYards = (int)(kickStrength * 90);
        int landingSpot = System.Math.Min(324, BallPosition + kickYards * 3);
        // landingSpot is kept apart from BallPosition because the depth past 300 is needed later
        // for the return cap and netReturn.
        AdvanceBallPosition(kickYards);
        int touchbackChance = 85;
        if (landingSpot > 315)
        {
            touchbackChance = 90;
        }
        // The touchback check runs only when BallPosition ends at exactly 300. A kick of 80 yards
        // or more is then always a touchback; otherwise a roll under touchbackChance decides,
        // which is 85, or 90 when the kick lands past 315.
        if (BallPosition == 300)
        {
            if (kickYards >= 80 || GameDataUtilities.NextIntBetween(1, 100) < touchbackChance)
            {
                ClockStopped = true;
                BallPosition = 240;
                StartPossession(game);
                FillPlayData(game, string.Format(StringTable.Get(805553900), game.OffensiveTeam.TeamID, PFS.Game.Time(ClockSnapshot), game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition), game.FieldLocation(BallPosition), kicker.ShortName, kickYards), true, playData, 0);
                return;
            }
        }
        StartPossession(game);
        // maxReturn lets the return reach 300 from the spot StartPossession leaves. A kick landing
        // past 300 raises the floor to 25 units and sets the cap to landingSpot.
        int maxReturn = 300 - BallPosition;
        int minReturn = 1;
        if (landingSpot > 300)
        {
            minReturn = 25;
            maxReturn = landingSpot;
        }
        // The base return rolls from minReturn to Speed + Agility - 50 units; for example, Speed
        // 80 and Agility 70 allow up to 100 units, or 33 yards.
        int returnYards = GameDataUtilities.NextIntBetween(minReturn, returner.Attributes.Speed + returner.Attributes.Agility - 50);
        // A roll above 975 out of 1000, about 2.5 percent, adds up to twice Speed plus Agility in
        // units.
        if (GameDataUtilities.NextIntBetween(1, 1000) > 975)
        {
            returnYards += GameDataUtilities.NextIntBetween(0, (returner.Attributes.Speed + returner.Attributes.Agility) * 2);
        }
        returnYards = System.Math.Min(returnYards, maxReturn) / 3;
        returner.GameStats.KickoffReturns += 1;
        returner.GameStats.KickoffReturnYards += returnYards;
        if (returnYards > returner.GameStats.LongestKickoffReturn)
        {
            returner.GameStats.LongestKickoffReturn = returnYards;
        }
        // netReturn takes off the end-zone depth in yards; for example, a landing at 306 takes off
        // 2. Stats, the description and ApplyPlayOutcome get returnYards, while the clock and
        // AdvanceBallPosition use netReturn.
        int netReturn = returnYards;
        if (landingSpot > 300)
        {
            netReturn -= (landingSpot - 300) / 3;
        }
        int maxSeconds = 7;
        if (netReturn > 80)
        {
            maxSeconds = 20;
        }
        else if (netReturn > 60)
        {
            maxSeconds = 15;
        }
        else if (netReturn > 40)
        {
            maxSeconds = 12;
        }
        else if (netReturn > 20)
        {
            maxSeconds = 10;
        }
        ConsumeRandomTime(game, maxSeconds - 5, maxSeconds);
        ClockStopped = true;
        AdvanceBallPosition(netReturn);
        FirstDownLine = 0;
        FillPlayData(game, string.Format(StringTable.Get(805553706), game.OffensiveTeam.TeamID, PFS.Game.Time(ClockSnapshot), game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition), game.FieldLocation(BallPosition), kicker.ShortName, kickYards, returner.ShortName, returnYards), true, playData, returnYards);
        ApplyPlayOutcome(game, defensivePlay.Type, returner, returnYards, null, playData);
    }
    /// <summary>
    /// Resolves an onside kick. The kicking side recovers on a roll above the threshold, about 15
    /// percent, or 20 with KickAccuracy above 90, and gets a fresh set of downs. Otherwise the
    /// receiving side takes the ball and makes a short return, and a ball past 299 becomes a
    /// touchback at 240.
    /// </summary>
    public static void ResolveOnsideKick(PFS.Game game)
    {
        // The 1 to 10 seconds are taken before plays and players are picked.
        ConsumeRandomTime(game, 1, 10);
        ClockStopped = true;
        PFS.Play offensivePlay = FindPlayFromPlaybook(game.OffensiveTeam, StringTable.Get(805526682), StringTable.Get(805551160));
        PFS.Play defensivePlay = FindPlayFromPlaybook(game.DefensiveTeam, StringTable.Get(805521609), StringTable.Get(805551160));
        PickPlayersForPlay(offensivePlay, defensivePlay, game);
        PFS.PlayData playData = new PFS.PlayData { OffensiveFormation = offensivePlay.Formation + "", OffensivePlayName = offensivePlay.Name, DefensiveFormation = defensivePlay.Formation + "", DefensivePlayName = defensivePlay.Name, GameID = game.GameID, OffensiveStats = new System.Collections.Generic.List<string>(), DefensiveStats = new System.Collections.Generic.List<string>() };
        foreach (PFS.Player offensivePlayer in OffensivePlayers)
        {
            playData.OffensiveStats.Add(offensivePlayer.GameStats.ShortPerformanceDisplay(offensivePlayer, false, false));
        }
        foreach (PFS.Player defensivePlayer in DefensivePlayers)
        {
            playData.DefensiveStats.Add(defensivePlayer.GameStats.ShortPerformanceDisplay(defensivePlayer, false, false));
        }
        game.GamePlayData.Add(playData);
        BallPosition = 90;
        PFS.Player kicker = OffensivePlayers[0];
        bool recovered = false;
        int recoveryThreshold = 85;
        if (kicker.KickAccuracy > 90)
        {
            recoveryThreshold -= 5;
        }
        PFS.Player recoverer;
        if (GameDataUtilities.NextIntBetween(1, 100) > recoveryThreshold)
        {
            recovered = true;
            // Offensive slots 1 to 10 leave out slot 0, the kicker, and defensive slots 2 to 10
            // leave out slots 0 and 1.
            recoverer = OffensivePlayers[GameDataUtilities.NextIntBetween(1, 10)];
        }
        else
        {
            recoverer = DefensivePlayers[GameDataUtilities.NextIntBetween(2, 10)];
        }
        recoverer.HasBall = true;
        // Onside kicks travel 10 to 20 yards from 90.
        int kickYards = GameDataUtilities.NextIntBetween(10, 20);
        AdvanceBallPosition(kickYards);
        if (recovered)
        {
            // FirstDownLine is 30 units, 10 yards, past the spot and capped at 300.
            // StartPossession is not called on this path, and ApplyPlayOutcome gets 0 yards.
            Down = 1;
            FirstDownLine = System.Math.Min(300, BallPosition + 30);
            FillPlayData(game, string.Format(StringTable.Get(805553756), game.OffensiveTeam.TeamID, PFS.Game.Time(ClockSnapshot), game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition), game.FieldLocation(BallPosition), kicker.ShortName, recoverer.ShortName), true, playData, 0);
            ApplyPlayOutcome(game, defensivePlay.Type, recoverer, 0, null, playData);
            return;
        }
        // Past 299, the ball is placed at 240 before StartPossession, as with other touchbacks.
        if (BallPosition > 299)
        {
            BallPosition = 240;
            StartPossession(game);
            FillPlayData(game, string.Format(StringTable.Get(805552512), game.OffensiveTeam.TeamID, PFS.Game.Time(ClockSnapshot), game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition), game.FieldLocation(BallPosition), kicker.ShortName, kickYards), true, playData, 0);
            return;
        }
        StartPossession(game);
        // The return runs from -10 to 10 units, that is -3 to 3 yards after division.
        int returnYards = GameDataUtilities.NextIntBetween(-10, 10);
        returnYards = System.Math.Min(returnYards, 300) / 3;
        recoverer.GameStats.KickoffReturns += 1;
        recoverer.GameStats.KickoffReturnYards += returnYards;
        if (returnYards > recoverer.GameStats.LongestKickoffReturn)
        {
            recoverer.GameStats.LongestKickoffReturn = returnYards;
        }
        AdvanceBallPosition(returnYards);
        FirstDownLine = 0;
        FillPlayData(game, string.Format(StringTable.Get(805552582), game.OffensiveTeam.TeamID, PFS.Game.Time(ClockSnapshot), game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition), game.FieldLocation(BallPosition), kicker.ShortName, kickYards, recoverer.ShortName, returnYards), true, playData, returnYards);
        ApplyPlayOutcome(game, defensivePlay.Type, recoverer, returnYards, null, playData);
    }
    /// <summary>
    /// Resolves the free kick after a safety, using plays passed in by the caller. The kick goes
    /// from BallPosition 60; a ball past 299 becomes a touchback at 240, and otherwise
    /// StartPossession runs and a possible return ends in ApplyPlayOutcome.
    /// </summary>
    public static void ResolveSafetyFreeKick(PFS.Game game, PFS.Play offensivePlay, PFS.Play defensivePlay)
    {
        if (!ShouldContinueGame(game))
        {
            return;
        }
        PickPlayersForPlay(offensivePlay, defensivePlay, game);
        PFS.PlayData playData = new PFS.PlayData { OffensiveFormation = offensivePlay.Formation + "", OffensivePlayName = offensivePlay.Name, DefensiveFormation = defensivePlay.Formation + "", DefensivePlayName = defensivePlay.Name, GameID = game.GameID, OffensiveStats = new System.Collections.Generic.List<string>(), DefensiveStats = new System.Collections.Generic.List<string>() };
        foreach (PFS.Player offensivePlayer in OffensivePlayers)
        {
            playData.OffensiveStats.Add(offensivePlayer.GameStats.ShortPerformanceDisplay(offensivePlayer, false, false));
        }
        foreach (PFS.Player defensivePlayer in DefensivePlayers)
        {
            playData.DefensiveStats.Add(defensivePlayer.GameStats.ShortPerformanceDisplay(defensivePlayer, false, false));
        }
        game.GamePlayData.Add(playData);
        BallPosition = 60;
        string downAndDistance = game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition);
        string time = PFS.Game.Time(ClockSnapshot);
        int startPosition = BallPosition;
        PFS.Player kicker = OffensivePlayers[0];
        PFS.Player returner = DefensivePlayers[0];
        returner.HasBall = true;
        // Strength is 40 plus a roll from 15 to KickDistance; for example, a roll of 45 gives
        // 0.85, so 127 units, or 42 yards.
        double kickStrength = (40 + GameDataUtilities.NextIntBetween(15, kicker.Attributes.KickDistance)) * 0.01;
        int kickDistance = (int)(kickStrength * 50 * 3);
        if (kickDistance + BallPosition > 300)
        {
            kickDistance = 300 - BallPosition;
        }
        // The kick is held to 30 to 220 units, so 10 to 73 yards after division.
        kickDistance = System.Math.Max(System.Math.Min(220, kickDistance), 30) / 3;
        AdvanceBallPosition(kickDistance);// update case state
        // This kick is recorded only in the kicker's LongestPunt; Punts and PuntYards are not
        // changed here.
        if (kickDistance > kicker.GameStats.LongestPunt)
        {
            kicker.GameStats.LongestPunt = kickDistance;
        }
        if (BallPosition > 299)
        {
            FillPlayData(game, string.Format(StringTable.Get(805552480), game.DefensiveTeam.TeamID, time, downAndDistance, game.FieldLocation(startPosition, true), kicker.ShortName, kickDistance), true, playData, 0);
            BallPosition = 240;
            StartPossession(game);
            return;
        }
        FillPlayData(game, string.Format(StringTable.Get(805552288), game.DefensiveTeam.TeamID, time, downAndDistance, game.FieldLocation(startPosition, true), kicker.ShortName, kickDistance), true, playData, kickDistance);
        StartPossession(game);
        int returnYards = 0;
        // The return chance falls as accuracy rises: the roll must beat KickAccuracy - 60, so
        // accuracy 90 needs a roll above 30, roughly 70 percent.
        if (GameDataUtilities.NextIntBetween(1, 100) > kicker.Attributes.KickAccuracy - 60)
        {
            returnYards = GameDataUtilities.NextIntBetween(-15, (returner.Attributes.Speed + returner.Attributes.Agility) / 3);
            if (GameDataUtilities.NextIntBetween(1, 100) < 3)
            {
                returnYards += GameDataUtilities.NextIntBetween(1, returner.Attributes.Speed * 4);
            }
            if (BallPosition + returnYards > 300)
            {
                returnYards = 300 - BallPosition;
            }
            returnYards /= 3;
            returner.GameStats.PuntReturns += 1;
            returner.GameStats.PuntReturnYards += returnYards;
            if (returnYards > returner.GameStats.LongestPuntReturn)
            {
                returner.GameStats.LongestPuntReturn = returnYards;
            }
        }
        // The kicker gets PuntsInside20 under the same rule as punts: no return yards and
        // BallPosition under 60 units.
        if (returnYards == 0 && BallPosition < 60)
        {
            kicker.GameStats.PuntsInside20 += 1;
        }
        // The same description is written whether or not a return happened, with returnYards
        // possibly 0.
        FillPlayData(game, string.Format(StringTable.Get(805553814), returner.ShortName, returnYards), false, playData, returnYards);
        AdvanceBallPosition(returnYards);// update case state
        FirstDownLine = 0;
        ApplyPlayOutcome(game, defensivePlay.Type, returner, returnYards, null, playData);
    }
    /// <summary>
    /// Runs back a ball for the two playType values it checks, the first crediting interception
    /// return yards and the second fumble return yards. Return yards come from up to three random
    /// bursts and are capped at 301 - BallPosition units. The ball then advances, or is placed at
    /// 60 when the runback ends at or behind 0. For any other playType, returnYards stays 0 and
    /// ApplyPlayOutcome gets 0 yards.
    /// </summary>
    private static void AddPoints(PFS.Game game, PFS.Player player, string playType, PFS.PlayData playData)
    {
        bool downedInEndZone = false;
        int returnYards = 0;
        if (playType == StringTable.Get(805554162))
        {
            // Three separate rolls stack: above 25, about 75 percent, adds -5 to a tenth of Speed
            // plus Agility, and above 67 and above 90 each add up to half of it. For example,
            // Speed 80 and Agility 70 allow 15, 75 and 75 yards.
            if (GameDataUtilities.NextIntBetween(1, 100) > 25)
            {
                returnYards += GameDataUtilities.NextIntBetween(-5, (player.Attributes.Speed + player.Attributes.Agility) / 10);
            }
            if (GameDataUtilities.NextIntBetween(1, 100) > 67)
            {
                returnYards += GameDataUtilities.NextIntBetween(-5, (player.Attributes.Speed + player.Attributes.Agility) / 2);
            }
            if (GameDataUtilities.NextIntBetween(1, 100) > 90)
            {
                returnYards += GameDataUtilities.NextIntBetween(-5, (player.Attributes.Speed + player.Attributes.Agility) / 2);
            }
            // Yards become units here; the cap of 301 - BallPosition lets the runback end one unit
            // past 300.
            returnYards *= 3;
            returnYards = System.Math.Min(301 - BallPosition, returnYards);
            // A runback ending at or behind 0 sets downedInEndZone, which writes a different
            // description and credits no return yards.
            if (BallPosition + returnYards <= 0)
            {
                downedInEndZone = true;
            }
            if (!downedInEndZone)
            {
                player.GameStats.InterceptionReturnYards += returnYards / 3;
                FillPlayData(game, string.Format(StringTable.Get(805552375), game.FieldLocation(BallPosition), player.ShortName, returnYards / 3), false, playData, 0);
            }
            else
            {
                FillPlayData(game, string.Format(StringTable.Get(805552163), player.ShortName), false, playData, 0);
            }
        }
        else if (playType == StringTable.Get(805550705))// fumble
        {
            // Fumble runbacks use smaller odds, roughly 25, 10 and 5 percent, and the first burst
            // is up to a quarter of Speed plus Agility.
            if (GameDataUtilities.NextIntBetween(1, 100) > 75)
            {
                returnYards += GameDataUtilities.NextIntBetween(-5, (player.Attributes.Speed + player.Attributes.Agility) / 4);
            }
            if (GameDataUtilities.NextIntBetween(1, 100) > 90)
            {
                returnYards += GameDataUtilities.NextIntBetween(-5, (player.Attributes.Speed + player.Attributes.Agility) / 2);
            }
            if (GameDataUtilities.NextIntBetween(1, 100) > 95)
            {
                returnYards += GameDataUtilities.NextIntBetween(-5, (player.Attributes.Speed + player.Attributes.Agility) / 2);
            }
            returnYards *= 3;
            returnYards = System.Math.Min(301 - BallPosition, returnYards);
            if (BallPosition + returnYards <= 0)
            {
                downedInEndZone = true;
            }
            if (!downedInEndZone)
            {
                player.GameStats.FumbleReturnYards += returnYards / 3;
                FillPlayData(game, string.Format(StringTable.Get(805552233), game.FieldLocation(BallPosition), player.ShortName, returnYards / 3), false, playData, 0);
            }
            else
            {
                FillPlayData(game, string.Format(StringTable.Get(805553049), player.ShortName), false, playData, 0);
            }
        }
        if (!downedInEndZone)
        {
            AdvanceBallPosition(returnYards / 3);
            FirstDownLine = 0;
            ApplyPlayOutcome(game, playType, player, returnYards / 3, null, playData);
            return;
        }
        // When downed at or behind 0, the ball goes to 60 units, 20 yards, and ApplyPlayOutcome
        // gets 0 yards.
        BallPosition = 60;
        FirstDownLine = 0;
        ApplyPlayOutcome(game, playType, player, 0, null, playData);
    }
    /// <summary>
    /// Resolves a field goal attempt. It turns BallPosition into a kick distance and rolls against
    /// a threshold built from the kicker's ratings, while updating the distance buckets and the
    /// made streak. A make scores 3 and chains into ResolveKickoff; a miss checks for a block and
    /// hands over through StartPossession.
    /// </summary>
    public static void ResolveFieldGoal(PFS.Game game)
    {
        PFS.Play offensivePlay = FindPlayFromPlaybook(game.OffensiveTeam, StringTable.Get(805526682), StringTable.Get(805551297));
        PFS.Play defensivePlay = FindPlayFromPlaybook(game.DefensiveTeam, StringTable.Get(805521609), StringTable.Get(805551297));
        PickPlayersForPlay(offensivePlay, defensivePlay, game);
        PFS.PlayData playData = new PFS.PlayData { OffensiveFormation = offensivePlay.Formation + "", OffensivePlayName = offensivePlay.Name, DefensiveFormation = defensivePlay.Formation + "", DefensivePlayName = defensivePlay.Name, GameID = game.GameID, OffensiveStats = new System.Collections.Generic.List<string>(), DefensiveStats = new System.Collections.Generic.List<string>() };
        foreach (PFS.Player offensivePlayer in OffensivePlayers)
        {
            playData.OffensiveStats.Add(offensivePlayer.GameStats.ShortPerformanceDisplay(offensivePlayer, false, false));
        }
        foreach (PFS.Player defensivePlayer in DefensivePlayers)
        {
            playData.DefensiveStats.Add(defensivePlayer.GameStats.ShortPerformanceDisplay(defensivePlayer, false, false));
        }
        game.GamePlayData.Add(playData);
        // kickSpot is the distance to 300 plus 21 units, that is 7 yards, and distance adds 10
        // more yards; for example, BallPosition 240 gives 81 units, 27, then 37 yards.
        int kickSpot = 300 - BallPosition + 21;
        int distance = kickSpot / 3 + 10;
        // Seasons below the checked value drop the 10-yard addition, so the same spot gives 27
        // yards. difficulty still uses kickSpot, while the bands and stats use the adjusted
        // distance.
        if (SessionState.CurrentLeague.GetCurrentSeason() < 1974)
        {
            distance -= 10;
        }
        PFS.Player kicker = OffensivePlayers[0];
        // For example, accuracy 85 and distance rating 90 give a threshold of 255.
        int successThreshold = 80 + kicker.Attributes.KickAccuracy + kicker.Attributes.KickDistance;
        // difficulty is kickSpot / 3, lowered by 80, 65, 50 or 25 under 20, 30, 40 or 50 yards,
        // and raised by 70 at 50 or more plus another 50 at 60 or more. For example, 37 yards
        // gives 27 - 50 = -23, a roll of 1 to 277, and with threshold 255 roughly 92 percent
        // makes.
        int difficulty = kickSpot / 3;
        if (distance < 20)
        {
            difficulty -= 80;
        }
        else if (distance < 30)
        {
            difficulty -= 65;
        }
        else if (distance < 40)
        {
            difficulty -= 50;
        }
        else if (distance < 50)
        {
            difficulty -= 25;
        }
        if (distance >= 50)
        {
            difficulty += 70;
        }
        if (distance >= 60)
        {
            difficulty += 50;
        }
        int roll = GameDataUtilities.NextIntBetween(1, 300 + difficulty);
        // The attempt is counted in its band before the outcome is known, and makes use the same
        // band limits.
        if (distance < 20)
        {
            kicker.GameStats.FGA_u20 += 1;
        }
        else if (distance < 30)
        {
            kicker.GameStats.FGA_2029 += 1;
        }
        else if (distance < 40)
        {
            kicker.GameStats.FGA_3039 += 1;
        }
        else if (distance < 50)
        {
            kicker.GameStats.FGA_4049 += 1;
        }
        else
        {
            kicker.GameStats.FGA_50 += 1;
        }
        if (roll < successThreshold)
        {
            // A make passes 1 and false to the streak; misses and blocks pass 0 and true.
            kicker.RegularSeasonStreaks.EvaluatePlayerStreakByValue(PFS.Enums.Streaks.ConsecutiveFGMade, 1, false);
            if (distance < 20)
            {
                kicker.GameStats.FGM_u20 += 1;
            }
            else if (distance < 30)
            {
                kicker.GameStats.FGM_2029 += 1;
            }
            else if (distance < 40)
            {
                kicker.GameStats.FGM_3039 += 1;
            }
            else if (distance < 50)
            {
                kicker.GameStats.FGM_4049 += 1;
            }
            else
            {
                kicker.GameStats.FGM_50 += 1;
            }
            if (distance > kicker.GameStats.LongestFG)
            {
                kicker.GameStats.LongestFG = distance;
            }
            AddOffensiveScore(game, 3);// update case state
            // The summary item is built after AddOffensiveScore, so it carries the updated
            // HomeScore and AwayScore.
            game.ScoringSummaryItems.Add(new PFS.ScoringSummaryItem(game.OffensiveTeam.TeamID, quarter, ClockSnapshot, string.Format(StringTable.Get(805553123), distance, kicker.FullName), game.HomeScore, game.AwayScore, StringTable.Get(805551297)));
            FillPlayData(game, string.Format(StringTable.Get(805553096), game.OffensiveTeam.TeamID, PFS.Game.Time(ClockSnapshot), game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition), game.FieldLocation(BallPosition), distance, kicker.ShortName), true, playData, distance);
            // BallPosition is set to 240 before ResolveKickoff, which resets it to 90 when the
            // kickoff goes ahead; if ResolveKickoff returns early at the end of a half or the
            // game, the ball stays at 240.
            BallPosition = 240;
            ResolveKickoff(game);
        }
        else
        {
            int blockChance = 5;
            // The blocker comes from slots 0 to 10. A roll of 1 to 200 must come in under 5, or 8
            // when Speed plus Agility exceeds 190, roughly 2 or 3.5 percent.
            PFS.Player blocker = DefensivePlayers[GameDataUtilities.NextIntBetween(0, 10)];
            if (blocker.Attributes.Speed + blocker.Attributes.Agility > 190)
            {
                blockChance = 8;
            }
            if (GameDataUtilities.NextIntBetween(1, 200) < blockChance)
            {
                blocker.GameStats.BlockedFG += 1;
                kicker.RegularSeasonStreaks.EvaluatePlayerStreakByValue(PFS.Enums.Streaks.ConsecutiveFGMade, 0, true);
                FillPlayData(game, string.Format(StringTable.Get(805552922), game.OffensiveTeam.TeamID, PFS.Game.Time(ClockSnapshot), game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition), game.FieldLocation(BallPosition), distance, kicker.ShortName, blocker.ShortName), true, playData, 0);
            }
            else
            {
                kicker.RegularSeasonStreaks.EvaluatePlayerStreakByValue(PFS.Enums.Streaks.ConsecutiveFGMade, 0, true);
                FillPlayData(game, string.Format(StringTable.Get(805552998), game.OffensiveTeam.TeamID, PFS.Game.Time(ClockSnapshot), game.DownAndDistance(Down, BallPosition, FirstDownLine - BallPosition), game.FieldLocation(BallPosition), distance, kicker.ShortName), true, playData, 0);
            }
            // Missed and blocked kicks both end with StartPossession at the current BallPosition,
            // which is not moved here.
            StartPossession(game);
        }
    }
}
