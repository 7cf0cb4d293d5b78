/*
 * Simulates one running play frame by frame and then settles its outcome. After the setup (player
 * selection, a stats snapshot, a pre-snap penalty roll, action assignment and ball-carrier
 * choice), each frame moves every offensive player, checks the end zone and the sidelines, and
 * then retargets and moves each defender and tests for tackles. When the loop stops, the Y
 * progress is turned into a whole-number gain. That gain drives the play-log line, the ball
 * position, the rushing stats, any fumble recovery and the final outcome call. Most state, such as
 * BallPosition, Down, FirstDownLine and the player lists, lives in shared static members of the
 * partial class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static PFS.Enums;
using PFS;

    public static partial class PlaySimulator
    {
        public static void PlayOut(Game G, Play offensePlay, Play defensePlay)
        {
            // The flags below record which of the three loop exits ended the play and whether a
            // fumble happened; player ends up as the tackler and stays null when nobody tackles.
            PlayData play;
            Player player = null;
            bool boolTackled = false;
            bool boolSackFumble = false;
            bool boolEndZone = false;
            bool boolFumble = false;
            PlayerCoordinate pc;
            PlayerCoordinate pd;

            // The clock is captured before any time is consumed, so every log line stamps the play
            // with its starting time, not the time after the frames ran.
            ClockSnapshot = SecondsRemaining;
            ClockStopped = false;
            #region --SETUP--

            //SETUP PLAYERS--
            PickPlayersForPlay(offensePlay, defensePlay, G);

            // The play record is built and added to the game's play list before the penalty roll,
            // so even a play that is cancelled by a false start is kept, with each player's
            // pre-play stat line.
            play = new PlayData();
            play.OffensiveFormation = offensePlay.Formation.ToString();
            play.OffensivePlayName = offensePlay.Name;
            play.DefensiveFormation = defensePlay.Formation.ToString();
            play.DefensivePlayName = defensePlay.Name;
            play.GameID = G.GameID;
            play.OffensiveStats = new List<string>();
            play.DefensiveStats = new List<string>();

            foreach (Player P in OffensivePlayers)
                play.OffensiveStats.Add(P.GameStats.ShortPerformanceDisplay(P, false, false));
            foreach (Player D in DefensivePlayers)
                play.DefensiveStats.Add(D.GameStats.ShortPerformanceDisplay(D, false, false));
            G.GamePlayData.Add(play);


            //PENALTY
            if (RollPenalty(G, "General", "False Start", 0, play))
                return;

            // Both calls take the PAT flag from the offensive play, so the defense reacts to the
            // offense's play type rather than its own.
            AssignPlayerActions(OffensivePlayers, offensePlay, G, offensePlay.Type == "PAT");
            AssignPlayerActions(DefensivePlayers, defensePlay, G, offensePlay.Type == "PAT");

            // A CPU-run offense with no primary receiver set gets its strategy filled in first,
            // because PickBallCarrier reads StrategyPrimaryReceiver right after this.
            if (G.OffensiveTeam.CPURun)
                if (G.OffensiveTeam.StrategyPrimaryReceiver == 0)
                    G.OffensiveTeam.AutoSetStrategy();

            Player Ball = PickBallCarrier(offensePlay, G.OffensiveTeam.StrategyPrimaryReceiver);
            Ball.HasBall = true;
            // The carrier pays an energy cost of 5 for each run play.
            Ball.Energy -= 5;

            //SET DEFENDER TARGET--
            foreach (Player P in DefensivePlayers)
                if (P.CurrentAction.Equals("Man", StringComparison.OrdinalIgnoreCase))
                    P.TargetPlayer = FindNearestOffensivePlayer(P);


            #endregion
            #region --LOOP--
            // The loop has no frame cap and runs until a tackle, the ball reaching Y 300, or the
            // carrier leaving the 0 to 180 X range.
            for (int frame = 1; !boolTackled && !boolEndZone && !boolSackFumble; frame++)
            {
                // One unit of time of possession is charged per frame, so a longer run uses more
                // clock.
                ConsumeTimeOfPossession(G, 1);

                //OFFENSE MOVE--
                foreach (Player O in OffensivePlayers)
                {
                    //CYCLE THROUGH EACH FRAME--
                    RunPlayerTurn(O, Ball, frame, offensePlay);

                    if (!SessionState.CurrentLeague.GetDisablePlayDisplay())
                    {
                        // Coordinates are stored only when at least one team is human-run, the
                        // league is Sandbox or Career, or the game is a playoff game, and the play
                        // display is enabled.
                        if (!G.HomeTeam.CPURun || !G.AwayTeam.CPURun || SessionState.CurrentLeague.GetLeagueType() == LeagueType.Sandbox || SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career || G.GameType == GameType.Playoffs)
                        {
                            // PLAYERS AT A DEAD STOP ARE NOT RECORDED UNTIL THEY ARE IN MOTION AGAIN.
                            if (frame == 1 || !(GameDataUtilities.IsApproximatelyFloat(O.Velocity.X, 0f) && GameDataUtilities.IsApproximatelyFloat(O.Velocity.Y, 0f)))
                            {
                                pc = new PlayerCoordinate();
                                pc.PlayerID = O.PlayerID;
                                pc.HasBall = (O.PlayerID == Ball.PlayerID);
                                // Convert.ToInt16 rounds the float position to the nearest whole
                                // number, with ties going to the even value.
                                pc.X = Convert.ToInt16(O.X);
                                pc.Y = Convert.ToInt16(O.Y);
                                pc.Frame = Convert.ToInt16(frame);
                                play.OffensiveTeam.Add(pc);
                            }
                        }
                    }
                }

                if (Ball.Y >= 300)
                    boolEndZone = true;

                // Crossing either sideline ends the run at once and stops the clock; the flag is
                // named for sacks and fumbles but is set only here.
                if (Ball.X >= 180 || Ball.X <= 0)
                {
                    ClockStopped = true;
                    boolSackFumble = true;
                    break;
                }

                // Defenders neither move nor tackle in the frame where the carrier reaches the end
                // zone, so a run that gets to Y 300 cannot be stopped in that same frame.
                if (!boolEndZone && !boolSackFumble)
                {

                    //TARGET--
                    foreach (Player D in DefensivePlayers)
                    {
                        // The missed-tackle flag is cleared for each defender at the start of
                        // every frame, so it reflects only the current frame.
                        D.MissedTackle = false;
                        switch (D.CurrentAction)
                        {
                            case "Man":
                                // Man defenders switch to the carrier once he passes the line by a
                                // margin that shrinks with intelligence: 0 above 90, 2 above 70, 4
                                // above 50, else 6. With BallPosition 150 and intelligence 60, the
                                // switch happens once Y passes 154. After the switch the target is
                                // never re-evaluated.
                                if (D.TargetPlayer == null || D.TargetPlayer.PlayerID != Ball.PlayerID)
                                {
                                    if (D.Intelligence > 90)
                                        D.TargetPlayer = Ball.Y > BallPosition ? Ball : D.TargetPlayer;
                                    else if (D.Intelligence > 70)
                                        D.TargetPlayer = Ball.Y > BallPosition + 2 ? Ball : D.TargetPlayer;
                                    else if (D.Intelligence > 50)
                                        D.TargetPlayer = Ball.Y > BallPosition + 4 ? Ball : D.TargetPlayer;
                                    else
                                        D.TargetPlayer = Ball.Y > BallPosition + 6 ? Ball : D.TargetPlayer;
                                }
                                break;
                            case "Blitz":
                                D.TargetPlayer = Ball;
                                break;
                            // Zone defenders are retargeted every frame. They fall back to
                            // OffensivePlayers[0] until the carrier nears the line; smarter
                            // defenders react earlier, e.g. above 90 they start chasing at
                            // BallPosition minus 6.
                            case "Zone Middle":
                            case "Zone Deep":
                                if (D.Intelligence > 90)
                                    D.TargetPlayer = Ball.Y > BallPosition - 6 ? Ball : OffensivePlayers[0];
                                else if (D.Intelligence > 80)
                                    D.TargetPlayer = Ball.Y > BallPosition - 4 ? Ball : OffensivePlayers[0];
                                else if (D.Intelligence > 70)
                                    D.TargetPlayer = Ball.Y > BallPosition - 2 ? Ball : OffensivePlayers[0];
                                else
                                    D.TargetPlayer = Ball.Y > BallPosition ? Ball : OffensivePlayers[0];
                                break;
                            // Shallow zones use tighter thresholds. Low-intelligence defenders
                            // wait until the carrier is 3 past the line, while those above 90
                            // start chasing 3 before it.
                            case "Zone Shallow":
                                if (D.Intelligence > 90)
                                    D.TargetPlayer = Ball.Y > BallPosition - 3 ? Ball : OffensivePlayers[0];
                                else if (D.Intelligence > 80)
                                    D.TargetPlayer = Ball.Y > BallPosition - 1 ? Ball : OffensivePlayers[0];
                                else if (D.Intelligence > 70)
                                    D.TargetPlayer = Ball.Y > BallPosition + 1 ? Ball : OffensivePlayers[0];
                                else
                                    D.TargetPlayer = Ball.Y > BallPosition + 3 ? Ball : OffensivePlayers[0];
                                break;
                            // Blitzers and any action not listed above chase the carrier directly.
                            default:
                                D.TargetPlayer = Ball;
                                break;
                        }


                        UpdatePlayerTurn(D, frame, offensePlay);

                        if (!G.HomeTeam.CPURun || !G.AwayTeam.CPURun || SessionState.CurrentLeague.GetLeagueType() == LeagueType.Sandbox || SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career || G.GameType == GameType.Playoffs)
                        {
                            if (!SessionState.CurrentLeague.GetDisablePlayDisplay())
                            {
                                if (frame == 1 || !(GameDataUtilities.IsApproximatelyFloat(D.Velocity.X, 0f) && GameDataUtilities.IsApproximatelyFloat(D.Velocity.Y, 0f)))
                                {
                                    pd = new PlayerCoordinate();
                                    pd.PlayerID = D.PlayerID;
                                    pd.HasBall = (D.PlayerID == Ball.PlayerID);
                                    pd.X = Convert.ToInt16(D.X);
                                    pd.Y = Convert.ToInt16(D.Y);
                                    pd.Frame = Convert.ToInt16(frame);
                                    play.DefensiveTeam.Add(pd);
                                }
                            }
                        }
                    }

                    //TACKLE--
                    foreach (Player D in DefensivePlayers)
                    {
                        // Only the first defender in list order who collides with the carrier and
                        // passes ResolveTackle ends the play. Defenders after him are skipped for
                        // the rest of the frame.
                        if (Ball.CollidesWith(D) && ResolveTackle(G, D, Ball, offensePlay, defensePlay))
                        {
                            // The penalty check gets the gain so far in the same one-third-of-Y
                            // units used for gain below; if a penalty is called, the play ends
                            // with no tackle stats.
                            if (RollPenalty(G, "Defense", "False Start", (int)((Ball.Y - BallPosition) / 3d), play))
                                return;

                            D.GameStats.Tackles++;

                            if (Ball.Y < BallPosition)
                                D.GameStats.TacklesForLoss++;

                            boolTackled = true;
                            player = D;

                            //FUMBLE
                            if (AttemptKickBlock(G, D, Ball, false))
                            {
                                player = D;
                                D.GameStats.ForcedFumbles++;
                                Ball.GameStats.Fumbles++;
                                boolFumble = true;
                                ApplyPlayInjury(G, Ball);
                            }
                            break;
                        }
                        // Each defender that did not make a tackle this frame can shed his block
                        // with a chance set by Strength, e.g. Strength 70 succeeds on rolls 1 to
                        // 69.
                        if (GameDataUtilities.NextIntBetween(1, 100) < D.Attributes.Strength)
                            D.EngagedInBlock = false;
                    }
                }
            }
            #endregion

            // The Y position is capped at 300 and converted with integer truncation toward zero at
            // three Y units per gain unit. BallPosition 150 and Y 172 give 22/3 = 7, Y 145 gives
            // -5/3 = -1, and Y 320 is counted as 300.
            var gain = (int)((Math.Min(300d, (double)Ball.Y) - BallPosition) / 3d);

            // A run that reaches the end zone or the first-down line is credited at least 1, e.g.
            // BallPosition 298 and Y 300 give 2/3 = 0, which becomes 1.
            if (gain == 0)
            {
                if (boolEndZone || Ball.Y >= FirstDownLine)
                    gain = 1;
            }

            // Small forward progress that still truncates to zero is logged without the signed
            // gain suffix; otherwise the suffix uses the format +0;-#, so zero prints as +0.
            if (gain == 0 && Ball.Y > BallPosition)
            {
                if (boolSackFumble)
                    FillPlayData(G, string.Format("{0}{1:mm-ss}|{2}^{3}|{4}", G.OffensiveTeam.TeamID, Game.Time(ClockSnapshot), G.DownAndDistance(Down, BallPosition, (decimal)(FirstDownLine - BallPosition)), G.FieldLocation(BallPosition), Ball.ShortName), true, play, gain);
                else if (boolTackled)
                    FillPlayData(G, string.Format("{0}{1:mm-ss}|{2}^{3}|{4}<{5}", G.OffensiveTeam.TeamID, Game.Time(ClockSnapshot), G.DownAndDistance(Down, BallPosition, (decimal)(FirstDownLine - BallPosition)), G.FieldLocation(BallPosition), Ball.ShortName, player.ShortName), true, play, gain);
                else
                    FillPlayData(G, string.Format("{0}{1:mm-ss}|{2}^{3}|{4}", G.OffensiveTeam.TeamID, Game.Time(ClockSnapshot), G.DownAndDistance(Down, BallPosition, (decimal)(FirstDownLine - BallPosition)), G.FieldLocation(BallPosition), Ball.FullName), true, play, gain);
            }
            else if (boolSackFumble)
            {
                FillPlayData(G, string.Format("{0}{1:mm-ss}|{2}^{3}|{4}|{5:+0;-#}", G.OffensiveTeam.TeamID, Game.Time(ClockSnapshot), G.DownAndDistance(Down, BallPosition, (decimal)(FirstDownLine - BallPosition)), G.FieldLocation(BallPosition), Ball.ShortName, gain), true, play, gain);
            }
            else if (boolTackled)
            {
                FillPlayData(G, string.Format("{0}{1:mm-ss}|{2}^{3}|{4}<{6}|{5:+0;-#}", G.OffensiveTeam.TeamID, Game.Time(ClockSnapshot), G.DownAndDistance(Down, BallPosition, (decimal)(FirstDownLine - BallPosition)), G.FieldLocation(BallPosition), Ball.ShortName, gain, player.ShortName), true, play, gain);
            }
            else
            {
                FillPlayData(G, string.Format("{0}{1:mm-ss}|{2}^{3}|{4}|{5:+0;-#}", G.OffensiveTeam.TeamID, Game.Time(ClockSnapshot), G.DownAndDistance(Down, BallPosition, (decimal)(FirstDownLine - BallPosition)), G.FieldLocation(BallPosition), Ball.FullName, gain), true, play, gain);
            }


            // A touchdown pins the ball at 300 instead of adding the truncated gain, which could
            // fall short of the goal line.
            if (boolEndZone)
                BallPosition = 300;
            else
                AdvanceBallPosition(gain);

            // Highlights collect only runs of 50 or more with the display enabled, outside
            // preseason, exhibition and Pro Bowl games.
            if (!SessionState.CurrentLeague.GetDisablePlayDisplay())
                if (gain >= 50)
                    if (G.GameType != GameType.Preseason && G.GameType != GameType.Exhibition && G.GameType != GameType.ProBowl)
                        SessionState.CurrentLeague.GetGameHighlights().Add(play);

            // Both branches record the same rushing stats; the end-zone branch just skips the
            // fumble handling, which can only apply to a tackled runner.
            if (!boolEndZone)
            {
                Ball.GameStats.RushingAttempts++;
                Ball.GameStats.RushingYards += gain;
                if (gain > 20)
                    Ball.GameStats.Rush20++;
                if (gain > 40)
                    Ball.GameStats.Rush40++;

                if (gain > Ball.GameStats.LongestRun)
                    Ball.GameStats.LongestRun = gain;

                if (boolFumble)
                {
                    // The fumble recoverer is drawn at random from the players of both teams who
                    // are close enough to the ball carrier (he always is).
                    List<Player> candidates = OffensivePlayers.Concat(DefensivePlayers).Where(x => x.CloseEnoughToRecoverFumble(Ball)).ToList();
                    // The carrier is always among the candidates, so the list is never empty when
                    // the index is drawn.
                    Player rec = candidates[GameDataUtilities.NextIntBetween(0, candidates.Count - 1)];
                    rec.GameStats.RecoveredFumbles++;

                    if (OffensivePlayers.Contains(rec))
                    {
                        FillPlayData(G, string.Format("<b><font COLOR=\"#008C48\">FUMBLE RECOVERY - BY {0} > {1}</font></b>", Ball.ShortName, rec.ShortName), false, play, gain);
                    }
                    else
                    {
                        // A defensive recovery ends the method here, so ApplyPlayOutcome is not
                        // called for a lost fumble.
                        Ball.GameStats.FumblesLost++;
                        StartPossession(G);
                        AddPoints(G, rec, StringTable.Get(805550705), play);
                        return;
                    }
                }
            }
            else
            {
                    Ball.GameStats.RushingAttempts++;
                    Ball.GameStats.RushingYards += gain;
                    if (gain > 20)
                        Ball.GameStats.Rush20++;
                    if (gain > 40)
                        Ball.GameStats.Rush40++;

                    if (gain > Ball.GameStats.LongestRun)
                        Ball.GameStats.LongestRun = gain;
            }

            // The last argument adds back the distance left to 300 after the ball moved. After a
            // touchdown BallPosition is 300, so it equals gain; with gain 5 and BallPosition 240
            // it is 5 - (240 - 300) = 65.
            ApplyPlayOutcome(G, offensePlay.Type, Ball, gain - (BallPosition - 300), player, play);

        }
    }
