/*
 * Runs one simulated football game, from the pre-game checks to the final result. The clock, down,
 * quarter and overtime progress live in static fields shared by every caller. SimulateGame checks
 * both teams' rosters, positions and cap, then resets players and stats. It then plays four
 * 900-second quarters: each pass through the loop consumes clock, asks ChoosePlay for two actions,
 * and sends the first action's Type to ResolvePlay, PlayOut, ResolvePunt or ResolveFieldGoal. A
 * tie after regulation is settled by the league's overtime format, which has separate playoff and
 * non-playoff settings, before ApplyGameOutcome records the game. ShouldContinueGame reads the
 * same quarter and overtime flags that the modified sudden-death loops update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using PFS;
using static PFS.Enums;

/// <summary>
/// Match engine for Professional Football Simulator
/// </summary>
public static partial class PlaySimulator
{
    /// <summary>
    /// SimulateGame never resets BallPosition or Down between quarters, so field position and down
    /// carry from quarter 1 into 2 and from 3 into 4 unless the called play methods change them.
    /// </summary>
    private static int BallPosition = 60;
    private static int Down = 1;
    /// <summary>
    /// Every period, regulation or overtime, starts with both clock fields at 900 seconds, which is
    /// 15 minutes.
    /// </summary>
    private static int ClockSnapshot = 900;
    /// <summary>
    /// Each period's play loop runs only while this is above zero. Nothing in SimulateGame lowers
    /// it, so ending a period depends on the methods called inside the loop.
    /// </summary>
    private static int SecondsRemaining = 900;
    private static int FirstDownLine;
    /// <summary>
    /// Set to true at the start of every period and after every punt and field goal. Other play
    /// types leave it to the called methods.
    /// </summary>
    private static bool ClockStopped;
    /// <summary>
    /// Holds 1 to 4 in regulation and 5 for every overtime period. ShouldContinueGame therefore
    /// cannot tell one overtime period from the next.
    /// </summary>
    private static int quarter;
    /// <summary>
    /// These four fields drive the modified sudden-death rules. They are reset once before overtime
    /// starts, not per period, except overtimeFirstTeamId, which is re-read after each overtime
    /// kickoff. ShouldContinueGame reads the values left here.
    /// </summary>
    private static bool overtimeDecided;
    private static bool overtimeFirstPossession = true;
    private static bool OvertimeWindowOpen;
    private static int overtimeFirstTeamId;
    /// <summary>
    /// Both lists are readonly, so the references never change, but their contents are shared by
    /// every caller of this static class.
    /// </summary>
    public static readonly List<Player> DefensivePlayers = new List<Player>();
    public static readonly List<Player> OffensivePlayers = new List<Player>();

    /// <summary>
    /// Determines whether play continues in the current period of the specified game.
    /// </summary>
    /// <param name="a">The game.</param>
    /// <returns></returns>
    public static bool ShouldContinueGame(Game game)
    {
        // Play goes on in any regulation quarter, and in overtime whenever the score is level. For
        // example, quarter 5 with the score at 17-17 returns true whatever the format.
        if (quarter < 5 || game.HomeScore == game.AwayScore)
        {
            return true;
        }

        var isPlayoffs = game.GameType == GameType.Playoffs;
        // From here on, quarter is 5 and the score is not tied. Playoff games use the playoff
        // format setting and all other games use the regular one.
        var format = isPlayoffs ? SessionState.CurrentLeague.GetPlayoffOvertimeFormat() : SessionState.CurrentLeague.GetOvertimeFormat();

        if (format == OvertimeFormat.SuddenDeath)
        {
            return false;
        }

        // Only a non-playoff OneExtraQuarter stops on a lead. A playoff game with that format
        // falls through to the final true.
        if (!isPlayoffs && format == OvertimeFormat.OneExtraQuarter)
        {
            return false;
        }

        if (format == OvertimeFormat.ModifiedSuddenDeath)
        {
            // Example: 24-17 gives a margin of 7, which is more than 3, so the game ends at once.
            // A 20-17 margin of 3 during the first possession returns true, so the other team
            // still gets the ball.
            var margin = Math.Abs(game.HomeScore - game.AwayScore);
            if (margin > 3)
            {
                return false;
            }

            // Once the first possession is over and no answering window is open, any lead ends the
            // game.
            if (!overtimeFirstPossession && !OvertimeWindowOpen && margin > 0)
            {
                return false;
            }

            // With the window open, the game ends when the ball is back with the team that had the
            // first overtime possession. In this method that ends play even if the score is level.
            if (OvertimeWindowOpen && !overtimeFirstPossession && game.OffensiveTeam.TeamID == overtimeFirstTeamId)
            {
                return false;
            }
        }

        // Reached for UnlimitedExtraQuarters, for a playoff OneExtraQuarter, and for modified
        // sudden death when none of its stop rules matched.
        return true;
    }

    /// <summary>
    /// Starts the game
    /// </summary>
    /// <param name="a">The game.</param>
    public static void SimulateGame(Game game)
    {
        var isPlayoffs = game.GameType == GameType.Playoffs;

        // With auto-pick off and three or more entries in GetSchedules(), the game does not run. Only a
        // message is shown, on the UI thread: under Mono a box shown from the simulation's worker
        // can't be dismissed.
        if (!SessionState.AutoPick && SessionState.CurrentLeague != null && SessionState.CurrentLeague.GetSchedules().Count >= 3)
        {
            System.Action block = () => MessageBox.Show(StringTable.efe(805551799));
            // The first open form is only a handle for Invoke. If there is none, or the caller is
            // already on the UI thread, the message is shown directly.
            Form window = Application.OpenForms.Cast<Form>().FirstOrDefault();
            if (window != null && window.InvokeRequired)
                window.Invoke(block);
            else
                block();
        }
        else if (SessionState.CurrentLeague != null)
        {
            // A fresh random export key is stored on every simulated game while the league reports
            // IsUnlocked().
            if (SessionState.CurrentLeague.IsUnlocked())
            {
                SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());
            }

            // The default GameType value is grouped with regular-season and playoff games here.
            // These roster moves run before the roster-size checks below, so the checks see the
            // trimmed rosters.
            if (game.GameType == GameType.RegularSeason || game.GameType == GameType.Playoffs ||
                game.GameType == default(GameType))
            {
                SessionState.CurrentLeague.MoveInjuredToReserve(game.HomeTeam, false);
                SessionState.CurrentLeague.MoveInjuredToReserve(game.AwayTeam, false);
                SessionState.CurrentLeague.TrimRosterToLimit(game.HomeTeam, false);
                SessionState.CurrentLeague.TrimRosterToLimit(game.AwayTeam, false);
            }

            if (game.GameType == GameType.RegularSeason || game.GameType == GameType.Playoffs)
            {
                // Only human-run teams (CPURun false) are checked. The home team is checked first,
                // and the first failure shows a message and returns before any state below is
                // reset.
                if (!game.HomeTeam.CPURun && game.HomeTeam.Players.Count > SessionState.CurrentLeague.GetRosterSize())
                {
                    MessageBox.Show(game.HomeTeam.Mascot + StringTable.efe(805551751));
                    return;
                }

                if (!game.AwayTeam.CPURun && game.AwayTeam.Players.Count > SessionState.CurrentLeague.GetRosterSize())
                {
                    MessageBox.Show(game.AwayTeam.Mascot + StringTable.efe(805551751));
                    return;
                }
            }

            // Unlike the roster-size check, this position check applies to every game type. It
            // compares each position's count with the draft target for that position and stops at
            // the first position either human team is short at.
            foreach (var position in GameDataUtilities.AllPositions)
            {
                if (!game.HomeTeam.CPURun && game.HomeTeam.PositionCount(position) < Draft.TargetPositionCountPerTeam(position))
                {
                    MessageBox.Show(string.Concat(game.HomeTeam.Mascot, StringTable.efe(805551818), position));
                    return;
                }

                if (!game.AwayTeam.CPURun && game.AwayTeam.PositionCount(position) < Draft.TargetPositionCountPerTeam(position))
                {
                    MessageBox.Show(string.Concat(game.AwayTeam.Mascot, StringTable.efe(805551818), position));
                    return;
                }
            }

            if (SessionState.CurrentLeague.GetEnableStrictCap() && (game.GameType == GameType.RegularSeason || game.GameType == GameType.Playoffs))
            {
                // A team with a negative remaining salary is blocked only when GetEnableStrictCap() is set and
                // only in regular-season and playoff games.
                if (!game.HomeTeam.CPURun && game.HomeTeam.SalaryRemaining < 0.0)
                {
                    MessageBox.Show(game.HomeTeam.Mascot + StringTable.efe(805551648));
                    return;
                }

                if (!game.AwayTeam.CPURun && game.AwayTeam.SalaryRemaining < 0.0)
                {
                    MessageBox.Show(game.AwayTeam.Mascot + StringTable.efe(805551648));
                    return;
                }
            }

            // Depth charts are repaired and the cached player lists dropped before players are
            // reset, so the later starter selection works from the current roster.
            game.HomeTeam.ResetInvalidDepthCharts();
            game.AwayTeam.ResetInvalidDepthCharts();
            game.HomeTeam.PlayerList = null;
            game.AwayTeam.PlayerList = null;

            if (game.HomeTeam.PlayerList != null)
            {
                game.HomeTeam.PlayerList.Clear();
            }

            if (game.AwayTeam.PlayerList != null)
            {
                game.AwayTeam.PlayerList.Clear();
            }

            foreach (Player player in game.HomeTeam.Players)
            {
                // ResetForGame runs for every player before the injury step.
                player.ResetForGame();
                if (player.InjurySeverity > 0 && player.InjurySeverity != 100)
                {
                    // Injured players heal a little before each game: a severity of 5 with a draw
                    // of 2 becomes 3. Max(…, 0) keeps the step from being negative. A severity of
                    // 100 is never lowered here.
                    player.InjurySeverity -= Math.Max(GameDataUtilities.NextIntBetween(0, 3), 0);
                }
            }

            foreach (Player player2 in game.AwayTeam.Players)
            {
                player2.ResetForGame();
                if (player2.InjurySeverity > 0 && player2.InjurySeverity != 100)
                {
                    player2.InjurySeverity -= Math.Max(GameDataUtilities.NextIntBetween(0, 3), 0);
                }
            }

            // The last two offensive play calls start unlike, so no play counts as repeated
            // before the first call.
            SessionState.ImportFolder = string.Empty;
            SessionState.ExportFolder = null;
            // Stats are cleared before starters are set and before fresh per-game stat rows are
            // attached below.
            game.ClearStats();
            SetStartersForGame(game.HomeTeam);
            SetStartersForGame(game.AwayTeam);
            // Only home players that pass IsWithoutGameStats get a new PlayerStats row. It is
            // keyed by the current season, a week slot chosen by game type, and the player id, and
            // its Team is set to the home team id.
            foreach (Player player3 in
                from players in game.HomeTeam.Players
                where IsWithoutGameStats(players)
                select players)
            {
                switch (game.GameType)
                {
                    case GameType.Exhibition:
                        // Exhibition stats are filed under GetRegularSeasonWeeks() + 2, Pro Bowl stats under GetRegularSeasonWeeks() +
                        // 1, and every other game type under ProcessWeek(). This keeps those games' stats
                        // apart from the main record.
                        player3.GameStats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), SessionState.CurrentLeague.GetRegularSeasonWeeks() + 2, player3.PlayerID)
                        {
                            Team = game.HomeTeamID
                        };
                        break;
                    case GameType.ProBowl:
                        player3.GameStats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), SessionState.CurrentLeague.GetRegularSeasonWeeks() + 1, player3.PlayerID)
                        {
                            Team = game.HomeTeamID
                        };
                        break;
                    default:
                        player3.GameStats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), SessionState.CurrentLeague.ProcessWeek(), player3.PlayerID)
                        {
                            Team = game.HomeTeamID
                        };
                        break;
                }
            }

            // Away players are chosen with IsWithoutStats and get the same week-slot mapping as
            // home players, with Team set to the away team id.
            foreach (Player player4 in
                from alof in game.AwayTeam.Players
                where IsWithoutStats(alof)
                select alof)
            {
                switch (game.GameType)
                {
                    case GameType.Exhibition:
                        player4.GameStats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), SessionState.CurrentLeague.GetRegularSeasonWeeks() + 2, player4.PlayerID)
                        {
                            Team = game.AwayTeamID
                        };
                        break;
                    case GameType.ProBowl:
                        player4.GameStats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), SessionState.CurrentLeague.GetRegularSeasonWeeks() + 1, player4.PlayerID)
                        {
                            Team = game.AwayTeamID
                        };
                        break;
                    default:
                        player4.GameStats = new PlayerStats(SessionState.CurrentLeague.GetCurrentSeason(), SessionState.CurrentLeague.ProcessWeek(), player4.PlayerID)
                        {
                            Team = game.AwayTeamID
                        };
                        break;
                }
            }

            // CPU-run teams start each game with empty offensive and defensive playcalling
            // preferences. Human-run teams keep theirs.
            if (game.HomeTeam.CPURun)
            {
                game.HomeTeam.DefensivePlaycallingPreferences.Clear();
            }

            if (game.HomeTeam.CPURun)
            {
                game.HomeTeam.OffensivePlaycallingPreferences.Clear();
            }

            if (game.AwayTeam.CPURun)
            {
                game.AwayTeam.DefensivePlaycallingPreferences.Clear();
            }

            if (game.AwayTeam.CPURun)
            {
                game.AwayTeam.OffensivePlaycallingPreferences.Clear();
            }

            // New builders for each game keep play-by-play text from earlier games out of this
            // one.
            game.TmpPlayByPlay = new StringBuilder();
            game.TmpPlayByPlayData = new StringBuilder();
            var num = 1;
            while (num <= 4)
            {
                // Each quarter starts with a full clock, a stopped clock and its own PlayData
                // entry. FillPlayData labels the entry with a quarter-specific text.
                SecondsRemaining = 900;
                ClockSnapshot = 900;
                ClockStopped = true;
                quarter = num;
                var playData = new PlayData();
                game.GamePlayData.Add(playData);
                switch (quarter)
                {
                    case 1:
                        FillPlayData(game, StringTable.efe(805551739), true, playData, 0);
                        break;
                    case 2:
                        FillPlayData(game, StringTable.efe(805551719), true, playData, 0);
                        break;
                    case 3:
                        FillPlayData(game, StringTable.efe(805551682), true, playData, 0);
                        break;
                    case 4:
                        FillPlayData(game, StringTable.efe(805550510), true, playData, 0);
                        break;
                }

                // Only quarters 1 and 3 restore energy and start with a kickoff. Quarters 2 and 4
                // continue the possession left by the quarter before.
                if (num == 1)
                {
                    foreach (Player player5 in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                    {
                        // Energy is 100 minus injury severity, capped at 100: a severity of 20
                        // gives 80, a severity of 100 gives 0.
                        player5.Energy = Math.Min(100, 100 - player5.InjurySeverity);
                    }

                    // The home team has the ball for the opening kickoff, and the away team has it
                    // in quarter 3.
                    game.OffensiveTeam = game.HomeTeam;
                    game.DefensiveTeam = game.AwayTeam;
                    ResolveKickoff(game);
                }
                else if (num == 3)
                {
                    foreach (Player player6 in game.HomeTeam.Players.Concat(game.AwayTeam.Players))
                    {
                        player6.Energy = Math.Min(100, 100 - player6.InjurySeverity);
                    }

                    game.OffensiveTeam = game.AwayTeam;
                    game.DefensiveTeam = game.HomeTeam;
                    ResolveKickoff(game);
                }

                while (SecondsRemaining > 0)
                {
                    // Clock use is taken before play selection on every pass, even when the chosen
                    // Type matches none of the branches below.
                    ConsumeClockForPlay(game);
                    // The two ChoosePlay calls use different keys. Only the first result's Type
                    // picks the branch, and the second result is passed as the other side's action
                    // to ResolvePlay or PlayOut.
                    var action = ChoosePlay(game, StringTable.efe(805526682));
                    var action2 = ChoosePlay(game, StringTable.efe(805521609));
                    var type = action.Type;
                    if (type != null)
                    {
                        // The Type is compared against four table strings. A null or unmatched
                        // Type runs no play on this pass.
                        if (type == StringTable.efe(805550477))
                        {
                            ResolvePlay(game, action, action2);
                            // Injuries are processed only after the two play kinds that go through
                            // ResolvePlay or PlayOut, not after punts or field goals.
                            ProcessInjuries(game);
                        }
                        else if (type == StringTable.efe(805550470))
                        {
                            PlayOut(game, action, action2);
                            ProcessInjuries(game);
                        }
                        else if (type == StringTable.efe(805551158))
                        {
                            ResolvePunt(game);
                            ClockStopped = true;
                        }
                        else if (type == StringTable.efe(805551297))
                        {
                            ResolveFieldGoal(game);
                            ClockStopped = true;
                        }
                    }
                }

                num++;
            }

            // Overtime starts only if the game is tied after four quarters. Playoff games use
            // GetPlayoffOvertimeFormat() and all other games use GetOvertimeFormat().
            if (game.HomeScore == game.AwayScore)
            {
                // Playoff overtime is handled only by this switch. A playoff format with no case
                // here, such as OneExtraQuarter, leaves the game tied for the check below.
                if (isPlayoffs)
                {
                    switch (SessionState.CurrentLeague.GetPlayoffOvertimeFormat())
                    {
                        case OvertimeFormat.SuddenDeath:
                            // Each sudden-death period gets a new kickoff. The inner loop stops at
                            // the first score, and a fresh period is started only if a period ends
                            // still tied.
                            while (game.HomeScore == game.AwayScore)
                            {
                                SecondsRemaining = 900;
                                ClockSnapshot = 900;
                                ClockStopped = true;
                                quarter = 5;
                                game.Overtime = true;
                                var playData2 = new PlayData();
                                game.GamePlayData.Add(playData2);
                                FillPlayData(game, StringTable.efe(805550576), true, playData2, 0);
                                ResolveKickoff(game);
                                while (SecondsRemaining > 0 && game.HomeScore == game.AwayScore)
                                {
                                    ConsumeClockForPlay(game);
                                    var action3 = ChoosePlay(game, StringTable.efe(805526682));
                                    var action4 = ChoosePlay(game, StringTable.efe(805521609));
                                    var type = action3.Type;
                                    if (type != null)
                                    {
                                        if (type == StringTable.efe(805550477))
                                        {
                                            ResolvePlay(game, action3, action4);
                                            ProcessInjuries(game);
                                        }
                                        else if (type == StringTable.efe(805550470))
                                        {
                                            PlayOut(game, action3, action4);
                                            ProcessInjuries(game);
                                        }
                                        else if (type == StringTable.efe(805551158))
                                        {
                                            ResolvePunt(game);
                                            ClockStopped = true;
                                        }
                                        else if (type == StringTable.efe(805551297))
                                        {
                                            ResolveFieldGoal(game);
                                            ClockStopped = true;
                                        }
                                    }
                                }
                            }

                            break;
                        case OvertimeFormat.ModifiedSuddenDeath:
                            // The modified sudden-death flags are reset once here and carry across
                            // periods.
                            overtimeDecided = false;
                            overtimeFirstPossession = true;
                            OvertimeWindowOpen = false;
                            while (!overtimeDecided)
                            {
                                SecondsRemaining = 900;
                                ClockSnapshot = 900;
                                ClockStopped = true;
                                quarter = 5;
                                game.Overtime = true;
                                var playData3 = new PlayData();
                                game.GamePlayData.Add(playData3);
                                FillPlayData(game, StringTable.efe(805550576), true, playData3, 0);
                                ResolveKickoff(game);
                                // A score on the kickoff itself settles overtime before any play
                                // is run. The team on offense after the kickoff is recorded as the
                                // first-possession team.
                                overtimeDecided = game.HomeScore != game.AwayScore;
                                overtimeFirstTeamId = game.OffensiveTeam.TeamID;
                                while (SecondsRemaining > 0 && !overtimeDecided)
                                {
                                    // The rules are checked before every play, in this order. Any
                                    // lead above 3, such as a touchdown, ends overtime at once.
                                    if (Math.Abs(game.HomeScore - game.AwayScore) > 3)
                                    {
                                        overtimeDecided = true;
                                        break;
                                    }

                                    // After the first possession has closed with no window open,
                                    // any lead ends overtime. This is the next-score-wins phase.
                                    if (!overtimeFirstPossession && !OvertimeWindowOpen && Math.Abs(game.HomeScore - game.AwayScore) > 0)
                                    {
                                        overtimeDecided = true;
                                        break;
                                    }

                                    // With the window open, a lead that still stands when the
                                    // first team gets the ball back ends overtime. Example: first
                                    // team kicks to 23-20, the other team punts, and the first
                                    // team's return to offense ends it.
                                    if (OvertimeWindowOpen && !overtimeFirstPossession && game.OffensiveTeam.TeamID == overtimeFirstTeamId && game.HomeScore != game.AwayScore)
                                    {
                                        overtimeDecided = true;
                                        break;
                                    }

                                    // If the other team tied during the window, for example 23-23,
                                    // the window closes when the first team has the ball again,
                                    // and the next score wins.
                                    if (OvertimeWindowOpen && !overtimeFirstPossession && game.OffensiveTeam.TeamID == overtimeFirstTeamId && game.HomeScore == game.AwayScore)
                                    {
                                        overtimeFirstPossession = false;
                                        OvertimeWindowOpen = false;
                                    }

                                    // The ball changed hands during the first possession with no
                                    // score, so the first possession ends with no window and the
                                    // next score wins.
                                    if (overtimeFirstPossession && game.OffensiveTeam.TeamID != overtimeFirstTeamId && game.HomeScore == game.AwayScore)
                                    {
                                        overtimeFirstPossession = false;
                                        OvertimeWindowOpen = false;
                                    }

                                    // The first team led by exactly 3 when it lost the ball, so a
                                    // window opens in which the other team may answer.
                                    if (overtimeFirstPossession && game.OffensiveTeam.TeamID != overtimeFirstTeamId && Math.Abs(game.HomeScore - game.AwayScore) == 3)
                                    {
                                        overtimeFirstPossession = false;
                                        OvertimeWindowOpen = true;
                                    }

                                    ConsumeClockForPlay(game);
                                    var action5 = ChoosePlay(game, StringTable.efe(805526682));
                                    var action6 = ChoosePlay(game, StringTable.efe(805521609));
                                    var type = action5.Type;
                                    if (type != null)
                                    {
                                        if (type == StringTable.efe(805550477))
                                        {
                                            ResolvePlay(game, action5, action6);
                                            ProcessInjuries(game);
                                        }
                                        else if (type == StringTable.efe(805550470))
                                        {
                                            PlayOut(game, action5, action6);
                                            ProcessInjuries(game);
                                        }
                                        else if (type == StringTable.efe(805551158))
                                        {
                                            ResolvePunt(game);
                                            ClockStopped = true;
                                        }
                                        else if (type == StringTable.efe(805551297))
                                        {
                                            ResolveFieldGoal(game);
                                            ClockStopped = true;
                                        }
                                    }
                                }
                            }

                            break;
                        case OvertimeFormat.UnlimitedExtraQuarters:
                            // Unlimited extra quarters play every period to the full clock, even
                            // after a score. A new period starts only if the score is level when
                            // the clock runs out.
                            while (game.HomeScore == game.AwayScore)
                            {
                                SecondsRemaining = 900;
                                ClockSnapshot = 900;
                                ClockStopped = true;
                                quarter = 5;
                                game.Overtime = true;
                                var playData4 = new PlayData();
                                game.GamePlayData.Add(playData4);
                                FillPlayData(game, StringTable.efe(805550576), true, playData4, 0);
                                ResolveKickoff(game);
                                while (SecondsRemaining > 0)
                                {
                                    ConsumeClockForPlay(game);
                                    var action7 = ChoosePlay(game, StringTable.efe(805526682));
                                    var action8 = ChoosePlay(game, StringTable.efe(805521609));
                                    var type = action7.Type;
                                    if (type != null)
                                    {
                                        if (type == StringTable.efe(805550477))
                                        {
                                            ResolvePlay(game, action7, action8);
                                            ProcessInjuries(game);
                                        }
                                        else if (type == StringTable.efe(805550470))
                                        {
                                            PlayOut(game, action7, action8);
                                            ProcessInjuries(game);
                                        }
                                        else if (type == StringTable.efe(805551158))
                                        {
                                            ResolvePunt(game);
                                            ClockStopped = true;
                                        }
                                        else if (type == StringTable.efe(805551297))
                                        {
                                            ResolveFieldGoal(game);
                                            ClockStopped = true;
                                        }
                                    }
                                }
                            }

                            break;
                    }
                }
            }

            // A playoff game still tied at this point throws, so the code never records a tied
            // playoff game.
            if (game.HomeScore == game.AwayScore && isPlayoffs)
            {
                throw new Exception(StringTable.efe(805550553));
            }

            // A non-playoff single extra quarter ends at the first score or when its clock runs
            // out, and may still end tied.
            if (game.HomeScore == game.AwayScore && !isPlayoffs && SessionState.CurrentLeague.GetOvertimeFormat() == OvertimeFormat.OneExtraQuarter &&
                game.HomeScore == game.AwayScore)
            {
                SecondsRemaining = 900;
                ClockSnapshot = 900;
                ClockStopped = true;
                quarter = 5;
                game.Overtime = true;
                var playData5 = new PlayData();
                game.GamePlayData.Add(playData5);
                FillPlayData(game, StringTable.efe(805550576), true, playData5, 0);
                ResolveKickoff(game);
                while (SecondsRemaining > 0 && game.HomeScore == game.AwayScore)
                {
                    ConsumeClockForPlay(game);
                    var action9 = ChoosePlay(game, StringTable.efe(805526682));
                    var action10 = ChoosePlay(game, StringTable.efe(805521609));
                    var type = action9.Type;
                    if (type != null)
                    {
                        if (type == StringTable.efe(805550477))
                        {
                            ResolvePlay(game, action9, action10);
                            ProcessInjuries(game);
                        }
                        else if (type == StringTable.efe(805550470))
                        {
                            PlayOut(game, action9, action10);
                            ProcessInjuries(game);
                        }
                        else if (type == StringTable.efe(805551158))
                        {
                            ResolvePunt(game);
                            ClockStopped = true;
                        }
                        else if (type == StringTable.efe(805551297))
                        {
                            ResolveFieldGoal(game);
                            ClockStopped = true;
                        }
                    }
                }
            }

            // The non-playoff sudden-death, modified sudden-death and extra-quarter blocks below
            // mirror the playoff versions but read GetOvertimeFormat(). Each runs only while the game is still
            // tied.
            if (!isPlayoffs && SessionState.CurrentLeague.GetOvertimeFormat() == OvertimeFormat.SuddenDeath && game.HomeScore == game.AwayScore)
            {
                // Non-playoff sudden death works like the playoff version: each new period starts
                // with a kickoff, and play stops at the first score.
                while (game.HomeScore == game.AwayScore)
                {
                    SecondsRemaining = 900;
                    ClockSnapshot = 900;
                    ClockStopped = true;
                    quarter = 5;
                    game.Overtime = true;
                    var playData6 = new PlayData();
                    game.GamePlayData.Add(playData6);
                    FillPlayData(game, StringTable.efe(805550576), true, playData6, 0);
                    ResolveKickoff(game);
                    while (SecondsRemaining > 0 && game.HomeScore == game.AwayScore)
                    {
                        ConsumeClockForPlay(game);
                        var action11 = ChoosePlay(game, StringTable.efe(805526682));
                        var action12 = ChoosePlay(game, StringTable.efe(805521609));
                        var type = action11.Type;
                        if (type != null)
                        {
                            if (type == StringTable.efe(805550477))
                            {
                                ResolvePlay(game, action11, action12);
                                ProcessInjuries(game);
                            }
                            else if (type == StringTable.efe(805550470))
                            {
                                PlayOut(game, action11, action12);
                                ProcessInjuries(game);
                            }
                            else if (type == StringTable.efe(805551158))
                            {
                                ResolvePunt(game);
                                ClockStopped = true;
                            }
                            else if (type == StringTable.efe(805551297))
                            {
                                ResolveFieldGoal(game);
                                ClockStopped = true;
                            }
                        }
                    }
                }
            }

            if (!isPlayoffs && SessionState.CurrentLeague.GetOvertimeFormat() == OvertimeFormat.ModifiedSuddenDeath && game.HomeScore == game.AwayScore)
            {
                // The non-playoff modified sudden-death block uses the same flags and rule order
                // as the playoff block, and also resets them only once before overtime starts.
                overtimeDecided = false;
                overtimeFirstPossession = true;
                OvertimeWindowOpen = false;
                while (!overtimeDecided)
                {
                    SecondsRemaining = 900;
                    ClockSnapshot = 900;
                    ClockStopped = true;
                    quarter = 5;
                    game.Overtime = true;
                    var playData7 = new PlayData();
                    game.GamePlayData.Add(playData7);
                    FillPlayData(game, StringTable.efe(805550576), true, playData7, 0);
                    ResolveKickoff(game);
                    // As in the playoff block, a kickoff score decides overtime at once, and the
                    // team on offense after each kickoff becomes the first-possession team.
                    overtimeDecided = game.HomeScore != game.AwayScore;
                    overtimeFirstTeamId = game.OffensiveTeam.TeamID;
                    while (SecondsRemaining > 0 && !overtimeDecided)
                    {
                        // The six checks from here to the play are the same as the playoff block's
                        // and must stay in this order, since the later checks only set flags that
                        // the earlier ones read on the next pass.
                        if (Math.Abs(game.HomeScore - game.AwayScore) > 3)
                        {
                            overtimeDecided = true;
                            break;
                        }

                        if (!overtimeFirstPossession && !OvertimeWindowOpen && Math.Abs(game.HomeScore - game.AwayScore) > 0)
                        {
                            overtimeDecided = true;
                            break;
                        }

                        if (OvertimeWindowOpen && !overtimeFirstPossession && game.OffensiveTeam.TeamID == overtimeFirstTeamId && game.HomeScore != game.AwayScore)
                        {
                            overtimeDecided = true;
                            break;
                        }

                        if (OvertimeWindowOpen && !overtimeFirstPossession && game.OffensiveTeam.TeamID == overtimeFirstTeamId && game.HomeScore == game.AwayScore)
                        {
                            overtimeFirstPossession = false;
                            OvertimeWindowOpen = false;
                        }

                        if (overtimeFirstPossession && game.OffensiveTeam.TeamID != overtimeFirstTeamId && game.HomeScore == game.AwayScore)
                        {
                            overtimeFirstPossession = false;
                            OvertimeWindowOpen = false;
                        }

                        if (overtimeFirstPossession && game.OffensiveTeam.TeamID != overtimeFirstTeamId && Math.Abs(game.HomeScore - game.AwayScore) == 3)
                        {
                            overtimeFirstPossession = false;
                            OvertimeWindowOpen = true;
                        }

                        ConsumeClockForPlay(game);
                        var action13 = ChoosePlay(game, StringTable.efe(805526682));
                        var action14 = ChoosePlay(game, StringTable.efe(805521609));
                        var type = action13.Type;
                        if (type != null)
                        {
                            if (type == StringTable.efe(805550477))
                            {
                                ResolvePlay(game, action13, action14);
                                ProcessInjuries(game);
                            }
                            else if (type == StringTable.efe(805550470))
                            {
                                PlayOut(game, action13, action14);
                                ProcessInjuries(game);
                            }
                            else if (type == StringTable.efe(805551158))
                            {
                                ResolvePunt(game);
                                ClockStopped = true;
                            }
                            else if (type == StringTable.efe(805551297))
                            {
                                ResolveFieldGoal(game);
                                ClockStopped = true;
                            }
                        }
                    }
                }
            }

            if (!isPlayoffs && SessionState.CurrentLeague.GetOvertimeFormat() == OvertimeFormat.UnlimitedExtraQuarters && game.HomeScore == game.AwayScore)
            {
                // Here the inner loop runs every period to the full clock regardless of scoring,
                // so only the score at the end of a period decides whether another one starts.
                while (game.HomeScore == game.AwayScore)
                {
                    SecondsRemaining = 900;
                    ClockSnapshot = 900;
                    ClockStopped = true;
                    quarter = 5;
                    game.Overtime = true;
                    var playData8 = new PlayData();
                    game.GamePlayData.Add(playData8);
                    FillPlayData(game, StringTable.efe(805550576), true, playData8, 0);
                    ResolveKickoff(game);
                    while (SecondsRemaining > 0)
                    {
                        ConsumeClockForPlay(game);
                        var action15 = ChoosePlay(game, StringTable.efe(805526682));
                        var action16 = ChoosePlay(game, StringTable.efe(805521609));
                        var type = action15.Type;
                        if (type != null)
                        {
                            if (type == StringTable.efe(805550477))
                            {
                                ResolvePlay(game, action15, action16);
                                ProcessInjuries(game);
                            }
                            else if (type == StringTable.efe(805550470))
                            {
                                PlayOut(game, action15, action16);
                                ProcessInjuries(game);
                            }
                            else if (type == StringTable.efe(805551158))
                            {
                                ResolvePunt(game);
                                ClockStopped = true;
                            }
                            else if (type == StringTable.efe(805551297))
                            {
                                ResolveFieldGoal(game);
                                ClockStopped = true;
                            }
                        }
                    }
                }
            }

            // The result is recorded only after every period has been played. It is not reached
            // after an early validation return or the tied-playoff exception.
            ApplyGameOutcome(game);
        }
    }
}
