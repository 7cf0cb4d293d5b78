/*
 * Keeps a player's streak records as one flat list of StreakDetail entries and updates them after
 * games. The position constructor seeds the list with a winning-streak entry plus the streaks
 * suited to that position. EvaluatePlayerStreak walks the whole list against one game's
 * PlayerStats. EvaluatePlayerStreakByValue updates a single named streak from an already computed
 * pass or fail value. Both extend the run and lift the max on a pass, but reset the run on a miss
 * only when asked to, and GetStreaksList returns the entries that have ever been extended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace PFS
{
    //this class is much better suited to the list structure.  If we do 4 or 5 investments/streaks
    //it is too much wasted RAM to track all these while players are dynamically created/destroyed
    //so attaching a streak class to each player is an incredible waste of memory
    #region Streaks
    [ProtoContract]
    [Serializable]
    public class Streaks
    {

        #region getters and setters
        /// <summary>
        /// The only persisted member; the initializer gives both constructors an empty list to
        /// start from.
        /// </summary>
        [ProtoMember(1)]
        List<StreakDetail> m_StreakDetails = new List<StreakDetail>();

        #endregion

        public Streaks() { }  //serialization

        public Streaks(int playerid, Enums.Position pos)
        {
            // Every player gets WinningStreak first, whatever the position, so even a lineman's
            // list holds one entry.
            StreakDetails.Add(new StreakDetail(Enums.Streaks.WinningStreak, playerid));


            // Resulting list sizes: QB 6; RB, FB, WR and TE 5; the six defensive positions 3; K
            // and P 2 each; G, T and C 1. Any position not named in the switch also ends with only
            // WinningStreak.
            switch (pos)
            {
                case Enums.Position.QB:
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWith300Yards, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWPassTD, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWNoInt, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWith2PassTD, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWith200Yards, playerid));
                    break;

                case Enums.Position.RB:
                case Enums.Position.FB:
                case Enums.Position.WR:
                case Enums.Position.TE:
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWRecTD, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWRushTD, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWith100YardsRushing, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWith100YardsReceiving, playerid));
                    break;

                case Enums.Position.CB:
                case Enums.Position.LB:
                case Enums.Position.DE:
                case Enums.Position.DT:
                case Enums.Position.SS:
                case Enums.Position.FS:
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWSack, playerid));
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.GamesWInt, playerid));
                    break;

                case Enums.Position.K:
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.ConsecutiveGamesPlayed, playerid));
                    break;

                case Enums.Position.P:
                    StreakDetails.Add(new StreakDetail(Enums.Streaks.ConsecutiveGamesPlayed, playerid));
                    break;

                case Enums.Position.G:
                case Enums.Position.T:
                case Enums.Position.C:
                    break;
            }
        }

        /// <summary>
        /// Applies one game's stats to every entry in turn, and every case follows one pattern.
        /// When the game meets the condition, CurrentStreakValue rises by one and MaxStreakValue
        /// follows it upward. When it does not, the run resets to 0 if ClearOnFailure is set;
        /// otherwise it is left alone, so the game neither extends nor breaks it. Kinds with no
        /// case here, such as WinningStreak, GamesWith2PassTD and GamesWith200Yards, are untouched.
        /// Example: current 3 and max 5, then a 320-yard passing game gives 4 and 5; a later
        /// 250-yard game with clearing gives 0 and 5.
        /// </summary>
        public void EvaluatePlayerStreak(PlayerStats Stats, bool ClearOnFailure)
        {

            foreach (StreakDetail sd in StreakDetails)
            {
                switch (sd.Streak)
                {
                    
                    // A game counts as played only when Games is exactly 1, so the stats passed in
                    // must cover a single game; a value of 0 or 2 is handled as a miss.
                    case Enums.Streaks.ConsecutiveGamesPlayed:
                        //player played, performance value > 0
                        if (Stats.Games == 1)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWInt:
                        if (Stats.Interceptions > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWSack:
                        if (Stats.Sacks > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    // A clean game needs at least one pass attempt; a game with no attempts is a
                    // miss even with no interceptions, so it resets the run when clearing is on.
                    case Enums.Streaks.GamesWNoInt:
                        if (Stats.PassingInterceptions == 0 && Stats.PassingAttempts > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    // The yardage thresholds are inclusive: 100 rushing yards extends this streak
                    // and 99 does not. The same holds for receiving at 100 and passing at 300.
                    case Enums.Streaks.GamesWith100YardsRushing:
                        if (Stats.RushingYards >= 100)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWith100YardsReceiving:
                        if (Stats.ReceivingYards >= 100)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWith300Yards:
                        if (Stats.PassingYards >= 300)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;

                    case Enums.Streaks.GamesWPassTD:
                        if (Stats.PassingTouchdowns > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;
                    case Enums.Streaks.GamesWRushTD:
                        if (Stats.RushingTouchdowns > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;
                    case Enums.Streaks.GamesWRecTD:
                        if (Stats.ReceivingTouchdowns > 0)
                        {
                            sd.CurrentStreakValue++;
                            if (sd.CurrentStreakValue > sd.MaxStreakValue)
                                sd.MaxStreakValue = sd.CurrentStreakValue;
                        }
                        else if (ClearOnFailure)
                        {
                            sd.CurrentStreakValue = 0;
                        }
                        break;
                }
            }
        }

        //for performance stats, based on earlier evaluation
        public void EvaluatePlayerStreakByValue(Enums.Streaks streak, int streakvalue, bool ClearOnFailure)
        {
            // Only the first entry of the matching kind is updated; the break ends the scan there,
            // and a kind missing from the list changes nothing. A streakvalue of exactly 1 is a
            // pass that extends the run. Any other number, 0 or 2 included, is a miss that resets
            // the run only when ClearOnFailure is set.
            foreach (StreakDetail sd in StreakDetails)
            {
                if (sd.Streak == streak)
                {
                    if (streakvalue == 1)
                    {
                        sd.CurrentStreakValue++;
                        if (sd.CurrentStreakValue > sd.MaxStreakValue)
                            sd.MaxStreakValue = sd.CurrentStreakValue;
                    }
                    else if (ClearOnFailure)
                    {
                        sd.CurrentStreakValue = 0;
                    }
                    break;
                }
            }
        }

        /// <summary> 
        /// only the streaks in play, not their contextual comparator or value 
        /// </summary> 
        public PlayerList<StreakDetail> GetStreaksList()
        {
            // Keeps entries whose MaxStreakValue is above zero, meaning they were extended at
            // least once, even if the current run has since fallen back to 0. The same
            // StreakDetail objects are added, so changes made through the returned list reach the
            // stored entries.
            PlayerList<StreakDetail> returnList = new PlayerList<StreakDetail>();
            foreach (StreakDetail sd in StreakDetails)
            {
                if (sd.MaxStreakValue > 0d)
                {
                    returnList.Add(sd);
                }
            }
            return returnList;
        }

        #region getters and setters
        /// <summary>
        /// Replacing the list here also replaces what gets persisted, since m_StreakDetails is the
        /// only protobuf member.
        /// </summary>
        public List<StreakDetail> StreakDetails
        {
            get { return m_StreakDetails; }
            set { m_StreakDetails = value; }
        }
        #endregion
    }
    #endregion
}
