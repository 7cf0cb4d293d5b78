/*
 * Runs the play-calling and clock parts of a game simulation, all through static state shared
 * across the partial class: quarter, SecondsRemaining, BallPosition, FirstDownLine, Down,
 * ClockStopped, ClockSnapshot, OvertimeWindowOpen and the OffensivePlayers list. Ball positions
 * are stored at three units per yard, so the field spans 0 to 300 and yards to go is the unit gap
 * divided by 3. ChoosePlay first classifies the situation through both scenario methods to fetch
 * each coach's preferences. It then rolls a play type and takes a play either from a fixed
 * playbook (FindPlayFromPlaybook) or at random, weighted, from a coach's playbook
 * (PickRandomPlay). Playbooks are loaded lazily on first use. The remaining methods credit points
 * by quarter, move the ball, run the clock, charge time of possession and write the play-by-play
 * record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PFS;

public static partial class PlaySimulator
{
    /// <summary>
    /// Returns a weighted random ball carrier, favoring the flagged target
    /// </summary>
    public static PFS.Player PickBallCarrier(PFS.Play play, int target)
    {
        // current is the low end of the running range each slot covers in the draw; it starts at 1
        // to match a roll that starts at 1.
        int current = 1;
        int count = 0;
        int total = 0;
        int slot = 0;

        // Create frequency table for the players and their weights
        var CarrierPercents = new Dictionary<int, int>();
        // count walks play.Slots and OffensivePlayers in step, so slot i always maps to
        // OffensivePlayers[i]; it rises for every slot, including slots that get no weight.
        foreach (var frequency in play.Slots)
        {
            var p = OffensivePlayers[count];
            // A slot with zero or negative BallCarrierPct gets no dictionary key, so it can never
            // be chosen.
            if (frequency.BallCarrierPct > 0)
            {
                var pct = frequency.BallCarrierPct;

                // These adjustments apply only when the play type equals
                // StringTable.efe(805550477).
                if (play.Type == StringTable.efe(805550477))
                {
                    // A target of 0 means no player is flagged; otherwise the flagged player's
                    // weight rises by 8.
                    if (!target.Equals(0)) if (p.PlayerID == target) pct += 8;
                    // Each penalty is floored at 1 so the weight stays positive, e.g. pct 15 with
                    // 6 catches gives Math.Max(1, -5) = 1.
                    if (p.GameStats.Catches > 5) pct = Math.Max(1, pct - 20);
                    else if (p.GameStats.Catches > 3) pct = Math.Max(1, pct - 10);
                    if (p.GameStats.ReceivingYards > 100) pct = Math.Max(1, pct - 20);
                    if (p.Hands < 80) pct = Math.Max(1, pct - 5);
                    // Backs, fullbacks and tight ends gain weight in tiers by their Hands
                    // attribute and lose 5, floored at 1, below the lowest tier; each position has
                    // its own thresholds.
                    if (p.Position == Enums.Position.RB)
                    {
                        if (p.Attributes.Hands > 70) pct += 20;
                        else if (p.Attributes.Hands > 60) pct += 15;
                        else pct = Math.Max(1, pct - 5);
                    }
                    if (p.Position == Enums.Position.FB)
                    {
                        if (p.Attributes.Hands > 75) pct += 15;
                        else if (p.Attributes.Hands > 65) pct += 10;
                        else pct = Math.Max(1, pct - 5);
                    }
                    if (p.Position == Enums.Position.TE)
                    {
                        if (p.Attributes.Hands > 85) pct += 15;
                        else if (p.Attributes.Hands > 65) pct += 10;
                        else pct = Math.Max(1, pct - 5);
                    }
                }

                // These adjustments apply only when the play type equals
                // StringTable.efe(805550470); the QB bonus needs the RunningQB bit set in
                // PlayerFlags.
                if (play.Type == StringTable.efe(805550470))
                {
                    // Nerf heavy rushers
                    if (p.GameStats.RushingYards > 135) pct = Math.Max(1, pct - 10);

                    // Buff running QBs
                    if (p.Position == Enums.Position.QB && (p.PlayerFlags & Enums.PlayerFlags.RunningQB) == Enums.PlayerFlags.RunningQB)
                        pct = Math.Max(1, pct + 12);
                    else if (p.Position == Enums.Position.TE)
                        pct = Math.Max(1, pct - 40);
                }

                // Done adding/subtracting bonus pct points, add back to the dictionary
                if (pct > 0)
                {
                    // total is the sum of all weights, so the roll range covers every slot exactly
                    // once.
                    CarrierPercents[count] = pct;
                    total += pct;
                }
                else
                {
                    CarrierPercents[count] = 1;
                    total++;
                }
            } // END percent > 0

            count++;
        }

        // Determine winner
        int winner = GameDataUtilities.NextIntBetween(1, total);
        // Each key owns the range [current, current + weight), so its chance is weight / total.
        // Example: weights 30, 10, 60 give total 100, ranges 1–30, 31–40 and 41–100, and a roll of
        // 35 picks the second slot.
        foreach (int x in CarrierPercents.Keys)
        {
            if (winner >= current && winner < current + CarrierPercents[x])
            {
                slot = x;
                break;
            }
            current += CarrierPercents[x];
        }

        // slot stays 0 when the roll falls in no range, so OffensivePlayers[0] is returned in that
        // case.
        PFS.Player PlayingPlayer = OffensivePlayers[slot];
        return PlayingPlayer;
    }

    /// <summary>
    /// A method just to determine what kind of scenario we're dealing with for the current situation.
    /// For offense team
    /// </summary>
    public static Enums.ScenarioType OffensiveScenario(PFS.Game g)
    {
        // EODorOT is true in the second quarter, the fourth and any later one. Inside the final
        // 120 seconds of those, the offense's lead or deficit wins over down and distance, while a
        // tied score falls through to the checks below.
        bool EODorOT = quarter == 2 || quarter >= 4;
        if (EODorOT && SecondsRemaining <= 120 && g.OffensiveTeam.TeamID == g.HomeTeam.TeamID && g.HomeScore > g.AwayScore) return Enums.ScenarioType.EndOfHalfWinning;
        if (EODorOT && SecondsRemaining <= 120 && g.OffensiveTeam.TeamID == g.HomeTeam.TeamID && g.HomeScore < g.AwayScore) return Enums.ScenarioType.EndOfHalfLosing;
        if (EODorOT && SecondsRemaining <= 120 && g.OffensiveTeam.TeamID == g.AwayTeam.TeamID && g.AwayScore > g.HomeScore) return Enums.ScenarioType.EndOfHalfWinning;
        if (EODorOT && SecondsRemaining <= 120 && g.OffensiveTeam.TeamID == g.AwayTeam.TeamID && g.AwayScore < g.HomeScore) return Enums.ScenarioType.EndOfHalfLosing;
        // More than 285 of the 300 units puts the ball within 5 yards of the far end.
        if (BallPosition > 285) return Enums.ScenarioType.GoalLine;

        // Integer division truncates, so a gap of 14 units is 4 yards to go.
        int ydsToGo = (FirstDownLine - BallPosition) / 3;
        // Order matters here: exactly 10 yards gives FirstAndTen before the 6-yard cut, so 11
        // yards or more is FirstAndLong.
        if (Down == 1 && ydsToGo == 10) return Enums.ScenarioType.FirstAndTen;
        if (Down == 1 && ydsToGo >= 6) return Enums.ScenarioType.FirstAndLong;
        if (Down == 1 && ydsToGo < 6) return Enums.ScenarioType.FirstAndShort;
        if (Down == 2 && ydsToGo >= 6) return Enums.ScenarioType.SecondAndLong;
        if (Down == 2 && ydsToGo < 6) return Enums.ScenarioType.SecondAndShort;
        if (Down == 3 && ydsToGo >= 6) return Enums.ScenarioType.ThirdAndLong;
        if (Down == 3 && ydsToGo < 6) return Enums.ScenarioType.ThirdAndShort;
        if (Down == 4 && ydsToGo >= 6) return Enums.ScenarioType.FourthAndLong;
        if (Down == 4 && ydsToGo < 6) return Enums.ScenarioType.FourthAndShort;
        // Only reached when Down is outside 1–4.
        throw new Exception("DetermineScenario(Game) -- Should not be here.");
    }

    /// <summary>
    /// A method just to determine what kind of scenario we're dealing with for the current situation
    /// For defense team
    /// </summary>
    public static Enums.ScenarioType DefensiveScenario(PFS.Game g)
    {
        // Same tests as OffensiveScenario, but the lead or deficit is judged from the defensive
        // team's side.
        bool EODorOT = quarter == 2 || quarter >= 4;
        if (EODorOT && SecondsRemaining <= 120 && g.DefensiveTeam.TeamID == g.HomeTeam.TeamID && g.HomeScore > g.AwayScore) return Enums.ScenarioType.EndOfHalfWinning;
        if (EODorOT && SecondsRemaining <= 120 && g.DefensiveTeam.TeamID == g.HomeTeam.TeamID && g.HomeScore < g.AwayScore) return Enums.ScenarioType.EndOfHalfLosing;
        if (EODorOT && SecondsRemaining <= 120 && g.DefensiveTeam.TeamID == g.AwayTeam.TeamID && g.AwayScore > g.HomeScore) return Enums.ScenarioType.EndOfHalfWinning;
        if (EODorOT && SecondsRemaining <= 120 && g.DefensiveTeam.TeamID == g.AwayTeam.TeamID && g.AwayScore < g.HomeScore) return Enums.ScenarioType.EndOfHalfLosing;
        if (BallPosition > 285) return Enums.ScenarioType.GoalLine;

        int ydsToGo = (FirstDownLine - BallPosition) / 3;
        if (Down == 1 && ydsToGo == 10) return Enums.ScenarioType.FirstAndTen;
        if (Down == 1 && ydsToGo >= 6) return Enums.ScenarioType.FirstAndLong;
        if (Down == 1 && ydsToGo < 6) return Enums.ScenarioType.FirstAndShort;
        // The defense cuts long from short at 5 yards on second and third down and 4 on fourth, so
        // 3rd and 5 is ThirdAndShort for the offense but ThirdAndLong here.
        if (Down == 2 && ydsToGo >= 5) return Enums.ScenarioType.SecondAndLong;
        if (Down == 2 && ydsToGo < 5) return Enums.ScenarioType.SecondAndShort;
        if (Down == 3 && ydsToGo >= 5) return Enums.ScenarioType.ThirdAndLong;
        if (Down == 3 && ydsToGo < 5) return Enums.ScenarioType.ThirdAndShort;
        if (Down == 4 && ydsToGo >= 4) return Enums.ScenarioType.FourthAndLong;
        if (Down == 4 && ydsToGo < 4) return Enums.ScenarioType.FourthAndShort;
        throw new Exception("DetermineScenario(Game) -- Should not be here.");
    }

    /// <summary>
    /// The Master Decision Tree
    /// </summary>
    public static PFS.Play ChoosePlay(PFS.Game g, string type)
    {
        // What is the play type?
        string playType;

        // Calculate yards to go
        int ydsToGo = (FirstDownLine - BallPosition) / 3;

        // Get our play calling personality and their opponents (we want to know what they do well)
        PFS.Enums.ScenarioType where = OffensiveScenario(g);
        // Both scenarios are computed so each side's preferences match its own view of the
        // situation.
        PFS.Enums.ScenarioType scenarioDef = DefensiveScenario(g);
        PFS.PlayCallingPreference ourPersonality = GameDataUtilities.GetOffensivePreference(g.OffensiveTeam, where);
        PFS.PlayCallingPreference TheirPersonality = GameDataUtilities.GetDefensivePreference(g.DefensiveTeam, scenarioDef);

        // Get our coach's preference for run vs. pass!
        int runningPreferenceOfCoach = ourPersonality.RunPassRatio;
        // The league modifier scales the coach's RunPassRatio as a percentage, truncated; e.g.
        // modifier 50 and ratio 60 give 30, which is added to the league base to form
        // chanceOfPassing.
        int passPreferenceOfCoaches = (int)(Convert.ToDecimal(SessionState.CurrentLeague.GetRunPassRatioModifier()) * runningPreferenceOfCoach / 100);
        int chanceOfPassing = SessionState.CurrentLeague.GetRunPassRatioBase() + passPreferenceOfCoaches;

        // OK we have our coach's *preference*, not his play selection
        switch (Down)
        {
            // First down adds 8 only from 6 yards out; first and short leaves the chance
            // unchanged.
            case 1:
                if (ydsToGo >= 6) chanceOfPassing += 8;
                break;
            case 2:
                if (ydsToGo >= 5) chanceOfPassing += 10;
                if (ydsToGo < 5) chanceOfPassing -= 2;
                break;
            case 3:
                if (ydsToGo >= 4) chanceOfPassing += 12;
                if (ydsToGo < 4) chanceOfPassing -= 4;
                break;
            case 4:
                if (ydsToGo >= 3) chanceOfPassing += 14;
                if (ydsToGo < 3) chanceOfPassing -= 6;
                break;
            // Any Down outside 1–4 stops play selection with an exception.
            default:
                throw new Exception("PLAY SELECTION DETERMINE GAP ERROR.");
        }

        // Field position adjustments
        if (BallPosition > 300 - 6) chanceOfPassing = (int)(0.9 * chanceOfPassing);
        // Like the 0.9 scaling past 294 units, a ball inside 18 units (6 yards) cuts the chance to
        // 65 percent, truncated; the result is then clamped to 1–100.
        if (BallPosition < 18 + 0) chanceOfPassing = (int)(0.65 * chanceOfPassing);

        // Guarantee bad things don't happen
        chanceOfPassing = Math.Max(Math.Min(chanceOfPassing, 100), 1);

        // What is the score? How is this team doing in the game?
        var ScoreDiff = 0;
        // ScoreDiff is opponent minus offense, so positive means the offense trails; e.g. home
        // offense at 10 and away at 17 gives 7.
        if (g.HomeTeamID == g.OffensiveTeam.TeamID) ScoreDiff = g.AwayScore - g.HomeScore; else ScoreDiff = g.HomeScore - g.AwayScore;

        // Chance of going for it on fourth down
        int chanceOfPassingDowns = 5;
        // chanceOfPassingDowns is the percent chance of avoiding StringTable.efe(805551158) on
        // fourth down in the fallback branch: 15 under 3 yards, 5 by default, and 0 from 10 yards
        // or whenever the offense leads.
        if (ydsToGo < 3) chanceOfPassingDowns = 15;
        if (ydsToGo >= 10) chanceOfPassingDowns = 0;
        if (ScoreDiff < 0) chanceOfPassingDowns = 0;

        // Last 2 minutes, or overtime?
        if (quarter >= 4 && Down == 4 && SecondsRemaining <= 120 && ScoreDiff > 0) chanceOfPassingDowns = 100;
        // In ModifiedSuddenDeath overtime with the window open, the fallback branch never picks
        // StringTable.efe(805551158) on fourth down.
        if (SessionState.CurrentLeague.GetPlayoffOvertimeFormat() == Enums.OvertimeFormat.ModifiedSuddenDeath && quarter > 4 && OvertimeWindowOpen)
            chanceOfPassingDowns = 100;

        // Hail Mary and long FG
        bool hMary = false;
        // longFg is the ball spot beyond which fourth down enters the kicking branch; lower means
        // farther from the goal. The kicker checks run in order and the first match wins: 154,
        // then 160, then 190, else 178.
        int longFg = 178;
        var hasWR = g.OffensiveTeam.Players;
        if (hasWR.Any(IsLongKicker))
        {
            longFg = 154;
        }
        else
        {
            var hasCB = g.OffensiveTeam.Players;
            if (hasCB.Any(IsMediumKicker))
            {
                longFg = 160;
            }
            else
            {
                var hasDL = g.OffensiveTeam.Players;
                if (hasDL.Any(IsShortKicker))
                {
                    longFg = 190;
                }
            }
        }

        // hMary tiers: trailing by more than 3 within 180 seconds, by more than 6 within 210, or
        // by more than 12 within 240.
        if (ScoreDiff > 3 && SecondsRemaining <= 180) hMary = true;
        else if (ScoreDiff > 6 && SecondsRemaining <= 210) hMary = true;
        else if (ScoreDiff > 12 && SecondsRemaining <= 240) hMary = true;

        // A roll above chanceOfPassing gives StringTable.efe(805550470); otherwise
        // StringTable.efe(805550477). The same roll rule recurs below.
        if (quarter >= 4 && hMary != false) playType = (GameDataUtilities.NextIntBetween(1, 100) > chanceOfPassing) ? StringTable.efe(805550470) : StringTable.efe(805550477);
        else if (Down == 4 && BallPosition > longFg)
        {
            // Between longFg and 210 units the code rolls to decide; beyond 210 it always picks
            // StringTable.efe(805551297).
            if (BallPosition < 210)
            {
                // Decide to go for it on 4th down
                int roll = GameDataUtilities.NextIntBetween(1, 100);

                // Example with 3 yards to go and no late-game rule: goForItProbability 90,
                // puntProbability 30. A roll of 95 gives StringTable.efe(805551297), 50 gives a
                // run/pass roll, and 20 gives StringTable.efe(805551158).
                int goForItProbability = 90;
                int puntProbability = 50;

                if (ydsToGo <= 4) puntProbability -= 20;
                // At 100 the roll can never exceed puntProbability, so only overtime reaches the
                // run/pass roll.
                if (ydsToGo >= 10) puntProbability = 100;

                // Late-game overrides, first match wins; ScoreDiff from 0 to 3 means tied or
                // trailing by up to 3.
                if (quarter >= 4 && SecondsRemaining <= 120 && hMary != false) { goForItProbability = 100; puntProbability = 0; }
                else if (quarter >= 4 && SecondsRemaining <= 60 && ScoreDiff >= 0 && ScoreDiff <= 3) goForItProbability = 0;
                else if (quarter >= 4 && SecondsRemaining <= 120 && ScoreDiff >= 0 && ScoreDiff <= 3) { goForItProbability = 50; puntProbability = 0; }
                else if (quarter >= 4 && SecondsRemaining <= 120 && ScoreDiff < 0) { goForItProbability = 100; puntProbability = 100; }

                if (roll > goForItProbability)
                    playType = StringTable.efe(805551297);
                else if (roll > puntProbability || SessionState.CurrentLeague.GetPlayoffOvertimeFormat() == Enums.OvertimeFormat.ModifiedSuddenDeath && quarter > 4 && OvertimeWindowOpen)
                    playType = (GameDataUtilities.NextIntBetween(1, 100) > chanceOfPassing) ? StringTable.efe(805550470) : StringTable.efe(805550477);
                else
                    playType = StringTable.efe(805551158);
            }
            else
                playType = StringTable.efe(805551297);
        }
        else if (quarter == 2 && SecondsRemaining < 30 && BallPosition > 178)
            playType = StringTable.efe(805551297);
        else if (quarter >= 4 && SecondsRemaining < 30 && BallPosition > longFg && ScoreDiff >= 0)
            playType = StringTable.efe(805551297);
        else
        {
            // On fourth down the fallback picks StringTable.efe(805551158) on a roll above
            // chanceOfPassingDowns or whenever the ball is inside 90 units. In the next test,
            // ScoreDiff below zero means the offense is ahead.
            if (Down == 4 && chanceOfPassingDowns < 100 && (GameDataUtilities.NextIntBetween(1, 100) > chanceOfPassingDowns || BallPosition < 90))
                playType = StringTable.efe(805551158);
            // End of a half, losing with under 90 seconds left
            else if ((quarter == 2 || quarter == 4) && SecondsRemaining < 90 && ScoreDiff < 0)
                playType = StringTable.efe(805550470);
            else
                playType = GameDataUtilities.NextIntBetween(1, 100) > chanceOfPassing ? StringTable.efe(805550470) : StringTable.efe(805550477);
        }

        // Returns which playbook?
        if (type.Equals(StringTable.efe(805526682), StringComparison.OrdinalIgnoreCase))
        {
            // For the efe(805526682) side, StringTable.efe(805551297) and
            // StringTable.efe(805551158) come from the fixed playbook of that name; other types
            // are drawn from the coach's playbook.
            if (playType == StringTable.efe(805551297) || playType == StringTable.efe(805551158))
                return FindPlayFromPlaybook(g.OffensiveTeam, StringTable.efe(805526682), playType);

            Play temp = PickRandomPlay(ourPersonality.Playbook, g.OffensiveTeam, StringTable.efe(805526682), playType);
            // The old ImportFolder moves to ExportFolder before ImportFolder is rebuilt from the
            // team mascot and the chosen play.
            SessionState.ExportFolder = SessionState.ImportFolder;
            SessionState.ImportFolder = string.Format(StringTable.efe(805550087), g.OffensiveTeam.Mascot, temp.NameAndFormation);
            return temp;
        }
        else
            return PickRandomPlay(TheirPersonality.Playbook, g.DefensiveTeam, StringTable.efe(805521609), playType);
    }

    /// <summary>
    /// Finds the first play of the given type in the named playbook.
    /// </summary>
    public static Play FindPlayFromPlaybook(PFS.Team team, string name, string playType)
    {
        // Throws when the named playbook or a play of the requested type is missing; the first
        // match in list order wins.
        if (SessionState.Playbooks.Count == 0) GameDataUtilities.LoadPlaybooks();
        Playbook book = (from theBook in SessionState.Playbooks where theBook.Name == name select theBook).FirstOrDefault();
        if (book == null) throw new Exception("LorbeDor - ReturnPlayInfo(1) -- Something is wrong for this playbook. This shouldnt happen");
        Play getTheFuckOuttaHere = (from play in book.Plays where play.Type == playType select play).FirstOrDefault();
        if (getTheFuckOuttaHere == null) throw new Exception("LorbeDor - ReturnPlayInfo(1) -- Something is wrong for this play. This shouldnt happen");
        return getTheFuckOuttaHere;
    }

    /// <summary>
    /// Finds a play by name and formation across all playbooks.
    /// </summary>
    public static Play FindPlayByName(string name, string formation)
    {
        // The search runs across all playbooks. It returns null when nothing matches name and
        // formation, rather than throwing.
        if (SessionState.Playbooks.Count == 0) GameDataUtilities.LoadPlaybooks();
        // Formation is compared by its string form, and the first match in playbook order wins
        // when several plays match.
        return SessionState.Playbooks.SelectMany(playbook => playbook.Plays.Where(play => play.Formation.ToString() == formation && play.Name == name)).FirstOrDefault();
    }

    /// <summary>
    /// Used for TEAM PLAY loading
    /// </summary>
    public static Play PickRandomPlay(string playbookName, PFS.Team team, string playbookType, string playType)
    {
        // ToList copies the global list, so adding the team's playbooks leaves
        // SessionState.Playbooks unchanged. First throws when no playbook has the name, and a
        // global playbook wins over a team one of the same name.
        if (SessionState.Playbooks.Count == 0) GameDataUtilities.LoadPlaybooks();

        // Get the play book
        var playbooks = SessionState.Playbooks.ToList();
        if (team.Playbooks.Count > 0) playbooks.AddRange(team.Playbooks);
        var playbook = playbooks.First(x => x.Name == playbookName);

        // add the plays
        var selections = new List<Play>();
        // Each play is added min(league weight maximum, Frequency) times; e.g. maximum 5 and
        // Frequency 8 give 5 copies, and Frequency 0 gives none. This branch adds every play
        // regardless of playType.
        if (playbookType == StringTable.efe(805521609))
            foreach (var play in playbook.Plays)
                for (int i = 1; i <= Math.Min(SessionState.CurrentLeague.GetPlaybookWeightMaximum(), play.Frequency); i++)
                    selections.Add(play);

        if (playbookType == StringTable.efe(805526682))
            foreach (var play in playbook.Plays.Where(x => x.Type == playType))
                for (int i = 1; i <= Math.Min(SessionState.CurrentLeague.GetPlaybookWeightMaximum(), play.Frequency); i++)
                    selections.Add(play);

        if (selections.Count == 0) return PickRandomPlay("-- todo --", team, playbookType, playType);

        // Make our pick, override if one of our pre-set plays
        var oPlay = selections[GameDataUtilities.NextIntBetween(0, selections.Count - 1)];
        // Redraws until the pick is neither Kneel Down nor Spike.
        while (oPlay.Name == "Kneel Down" || oPlay.Name == "Spike")
            oPlay = selections[GameDataUtilities.NextIntBetween(0, selections.Count - 1)]; // Don't choose spike or kneel at random, they're just special play calls

        return oPlay;
    }

    /// <summary>
    /// This function performs all the updates for the GAME object if OFFENSE is POSSESSION team.
    /// </summary>
    public static void AddOffensiveScore(PFS.Game g, int points)
    {
        // Who got points?
        switch (quarter)
        {
            // Points go to the offense's bucket for the current quarter; any quarter value outside
            // 1–4 lands in the overtime bucket.
            case 1:
                if (g.HomeTeam.TeamID == g.OffensiveTeam.TeamID) g.HomeScore1Q += points;
                if (g.AwayTeam.TeamID == g.OffensiveTeam.TeamID) g.AwayScore1Q += points;
                break;
            case 2:
                if (g.HomeTeam.TeamID == g.OffensiveTeam.TeamID) g.HomeScore2Q += points;
                if (g.AwayTeam.TeamID == g.OffensiveTeam.TeamID) g.AwayScore2Q += points;
                break;
            case 3:
                if (g.HomeTeam.TeamID == g.OffensiveTeam.TeamID) g.HomeScore3Q += points;
                if (g.AwayTeam.TeamID == g.OffensiveTeam.TeamID) g.AwayScore3Q += points;
                break;
            case 4:
                if (g.HomeTeam.TeamID == g.OffensiveTeam.TeamID) g.HomeScore4Q += points;
                if (g.AwayTeam.TeamID == g.OffensiveTeam.TeamID) g.AwayScore4Q += points;
                break;
            default:
                if (g.HomeTeam.TeamID == g.OffensiveTeam.TeamID) g.HomeScoreOT += points;
                if (g.AwayTeam.TeamID == g.OffensiveTeam.TeamID) g.AwayScoreOT += points;
                break;
        }
    }

    /// <summary>
    /// This function performs all the updates for the GAME object if DEFENSE is POSSESSION team.
    /// </summary>
    public static void AddDefensiveScore(PFS.Game g, int points)
    {
        // Who got points?
        switch (quarter)
        {
            // Credits the team that is not on offense, for points scored by the defense.
            case 1:
                if (g.HomeTeam.TeamID != g.OffensiveTeam.TeamID) g.HomeScore1Q += points;
                if (g.AwayTeam.TeamID != g.OffensiveTeam.TeamID) g.AwayScore1Q += points;
                break;
            case 2:
                if (g.HomeTeam.TeamID != g.OffensiveTeam.TeamID) g.HomeScore2Q += points;
                if (g.AwayTeam.TeamID != g.OffensiveTeam.TeamID) g.AwayScore2Q += points;
                break;
            case 3:
                if (g.HomeTeam.TeamID != g.OffensiveTeam.TeamID) g.HomeScore3Q += points;
                if (g.AwayTeam.TeamID != g.OffensiveTeam.TeamID) g.AwayScore3Q += points;
                break;
            case 4:
                if (g.HomeTeam.TeamID != g.OffensiveTeam.TeamID) g.HomeScore4Q += points;
                if (g.AwayTeam.TeamID != g.OffensiveTeam.TeamID) g.AwayScore4Q += points;
                break;
            default:
                if (g.HomeTeam.TeamID != g.OffensiveTeam.TeamID) g.HomeScoreOT += points;
                if (g.AwayTeam.TeamID != g.OffensiveTeam.TeamID) g.AwayScoreOT += points;
                break;
        }
    }

    /// <summary>
    /// Moves the ball by the specified amount of yards, keeping it on the field.
    /// </summary>
    private static void AdvanceBallPosition(int adjustment)
    {
        // Yards become units; the clamp keeps the ball on the field, e.g. 290 plus 5 yards gives
        // 305, stored as 300.
        BallPosition += (adjustment * 3);
        BallPosition = Math.Max(0, Math.Min(300, BallPosition));
    }

    /// <summary>
    /// Checks coach tempo and runs the clock.
    /// </summary>
    private static void ConsumeClockForPlay(PFS.Game g)
    {
        // These defaults apply to any tempo value the switch does not list.
        int min = 5;
        int max = 25;

        switch (g.OffensiveTeam.Tempo)
        {
            case Enums.Tempo.VerySlow:
                min = 15;
                max = 25;
                break;
            case Enums.Tempo.Slow:
                min = 10;
                max = 20;
                break;
            case Enums.Tempo.Normal:
                min = 5;
                max = 20;
                break;
            case Enums.Tempo.Fast:
                min = 5;
                max = 15;
                break;
            case Enums.Tempo.VeryFast:
                min = 3;
                max = 12;
                break;
        }

        // Up late win late
        if (SecondsRemaining <= 120)
        {
            // Inside the final 120 seconds of any quarter, a leading offense uses 20–25 seconds
            // and a tied or trailing one 3–12, replacing the tempo range.
            if (g.OffensiveTeam.TeamID == g.HomeTeam.TeamID && g.HomeScore > g.AwayScore) { min = 20; max = 25; }
            if (g.OffensiveTeam.TeamID == g.HomeTeam.TeamID && g.HomeScore <= g.AwayScore) { min = 3; max = 12; }
            if (g.OffensiveTeam.TeamID == g.AwayTeam.TeamID && g.AwayScore > g.HomeScore) { min = 20; max = 25; }
            if (g.OffensiveTeam.TeamID == g.AwayTeam.TeamID && g.AwayScore <= g.HomeScore) { min = 3; max = 12; }
        }

        int stopWatchAdjustment = 0;
        // A stopped clock uses no time.
        if (ClockStopped == false) stopWatchAdjustment = GameDataUtilities.NextIntBetween(min, max);

        // Capping at the time left keeps SecondsRemaining from going below zero; e.g. 8 left and a
        // draw of 15 uses 8.
        if ((SecondsRemaining - stopWatchAdjustment) < 0)
            stopWatchAdjustment = SecondsRemaining;
        SecondsRemaining -= stopWatchAdjustment;

        // The used time is charged to the offense's possession total.
        if (g.OffensiveTeam.TeamID == g.HomeTeam.TeamID) g.HomeTimeOfPossession += stopWatchAdjustment;
        else g.AwayTimeOfPossession += stopWatchAdjustment;

        // ClockSnapshot is the clock value FillPlayData writes into the play record.
        ClockSnapshot = SecondsRemaining;
    }

    /// <summary>
    /// Sets stopWatch via override.
    /// </summary>
    private static void ConsumeTimeOfPossession(PFS.Game g, int addatime)
    {
        // A fixed amount is charged to the offense with the same cap at the time left.
        int stopWatchAdjustment = addatime;
        if (g.OffensiveTeam.TeamID == g.HomeTeam.TeamID)
        {
            if ((SecondsRemaining - stopWatchAdjustment) < 0)
                stopWatchAdjustment = SecondsRemaining;
            SecondsRemaining -= stopWatchAdjustment;
            g.HomeTimeOfPossession += stopWatchAdjustment;
        }
        else
        {
            if ((SecondsRemaining - stopWatchAdjustment) < 0)
                stopWatchAdjustment = SecondsRemaining;
            SecondsRemaining -= stopWatchAdjustment;
            g.AwayTimeOfPossession += stopWatchAdjustment;
        }
    }

    /// <summary>
    /// Sets stopWatch via random @ spread!
    /// </summary>
    private static void ConsumeRandomTime(PFS.Game g, int min, int max)
    {
        // Unlike ConsumeClockForPlay, this draws time even when ClockStopped is true.
        int stopWatchAdjustment = GameDataUtilities.NextIntBetween(min, max);
        if (g.OffensiveTeam.TeamID == g.HomeTeam.TeamID)
        {
            if ((SecondsRemaining - stopWatchAdjustment) < 0)
                stopWatchAdjustment = SecondsRemaining;
            SecondsRemaining -= stopWatchAdjustment;
            g.HomeTimeOfPossession += stopWatchAdjustment;
        }
        else
        {
            if ((SecondsRemaining - stopWatchAdjustment) < 0)
                stopWatchAdjustment = SecondsRemaining;
            SecondsRemaining -= stopWatchAdjustment;
            g.AwayTimeOfPossession += stopWatchAdjustment;
        }
    }

    /// <summary>
    /// Save that stat!
    /// </summary>
    private static void FillPlayData(PFS.Game g, string playByPlay, bool interrupt, PFS.PlayData p, int gain)
    {
        string toGo = "10+";
        decimal test = FirstDownLine - BallPosition;
        if (test >= 0)
        {
            if ((decimal)BallPosition + test >= 300) toGo = "goal";
            else if (test < 3) toGo = "<3";
            else
            {
                int temp = (int)test / 3;
                toGo = temp.ToString();
            }
        }

        int passH = 0, rushH = 0, passV = 0, rushV = 0;

        foreach (var player in g.HomeTeam.Players)
        {
            passH += player.GameStats.PassingYards;
            rushH += player.GameStats.RushingYards;
        }
        foreach (var player in g.AwayTeam.Players)
        {
            passV += player.GameStats.PassingYards;
            rushV += player.GameStats.RushingYards;
        }
        // The record has the 10 '|'-separated fields PlaybackForm.ShowPlayDetails reads: quarter,
        // clock, side of the field the ball is on (3 home, 0 away), spot, down and distance, home,
        // away, offense side, scrimmage line, first-down line. An offense of null gives an empty
        // offense side.
        var dd = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}|{9}", quarter, ClockSnapshot, (g.OffensiveTeam != null && g.OffensiveTeam.TeamID == g.HomeTeamID) == (BallPosition <= 150) ? 3 : 0, g.BallOn(BallPosition), Down + " & " + toGo, g.HomeScore, g.AwayScore, g.OffensiveTeam != null ? g.OffensiveTeam.TeamID == g.HomeTeamID ? "Home" : "Away" : "", BallPosition, FirstDownLine);
        // When interrupt is true, the text is replaced, otherwise appended to the existing play.
        // The data record, gain and team IDs are always overwritten.
        if (interrupt)
        {
            p.PlayByPlay = playByPlay;
            p.PlayByPlayData = dd;
            p.Gain = gain;
            // A missing offensive or defensive team is stored as ID 0.
            p.OffensiveTeamID = g.OffensiveTeam != null ? g.OffensiveTeam.TeamID : 0;
            p.DefensiveTeamID = g.DefensiveTeam != null ? g.DefensiveTeam.TeamID : 0;
        }
        else
        {
            p.PlayByPlay += playByPlay;
            p.PlayByPlayData = dd;
            p.Gain = gain;
            p.OffensiveTeamID = g.OffensiveTeam != null ? g.OffensiveTeam.TeamID : 0;
            p.DefensiveTeamID = g.DefensiveTeam != null ? g.DefensiveTeam.TeamID : 0;
        }
    }
}
