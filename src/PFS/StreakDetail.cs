/*
 * Tracks one streak for one player: the streak kind, the current run and the best run reached,
 * with only those values and the player id persisted. StreakName, Player and Team are computed on
 * every read. Player and Team look the player up in SessionState.CurrentLeague, so those two need
 * a loaded league.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace PFS
{
    #region StreakDetail
    [ProtoContract]
    [Serializable]
    public class StreakDetail
    {
        #region getters and setters
        [ProtoMember(1)]
        Enums.Streaks m_Streak;

        [ProtoMember(2)]
        double m_CurrentStreakValue;

        [ProtoMember(3)]
        double m_MaxStreakValue;

        [ProtoMember(4)]
        int m_PlayerID;

        #endregion

        public StreakDetail() { }  //serialization

        /// <summary>
        /// A new detail starts with both the current and the max value at zero, which
        /// GetStreaksList in Streaks leaves out of its results.
        /// </summary>
        public StreakDetail(Enums.Streaks streak, int playerid)
        {
            Streak = streak;
            PlayerID = playerid;
            CurrentStreakValue = 0;
            MaxStreakValue = 0;
        }

        #region non-persisted getters
        public string StreakName
        {
            get { return GameDataUtilities.GetEnumValueDescription(Streak); }
        }

        public string Player
        {
            get
            {
                // A PlayerID of 0 is shown as "N/A" without consulting the league at all.
                if (PlayerID == 0)
                    return "N/A";
                else
                    return SessionState.CurrentLeague.FindPlayer(PlayerID).FullNameWithPosition;
            }
        }

        public string Team
        {
            get 
            {
                // Looks the player up once for this check and again for the team id. A TeamID of 0
                // shows "N/A", and any other id shows that team's Mascot.
                if (SessionState.CurrentLeague.FindPlayer(PlayerID).TeamID == 0)
                    return "N/A";
                else
                    return SessionState.CurrentLeague.GetTeamById(SessionState.CurrentLeague.FindPlayer(PlayerID).TeamID).Mascot;
            }
        }

        #endregion

        #region persisted getters and setters
        public Enums.Streaks Streak
        {
            get { return m_Streak; }
            set { m_Streak = value; }
        }

        public double CurrentStreakValue
        {
            get { return m_CurrentStreakValue; }
            set { m_CurrentStreakValue = value; }
        }

        public double MaxStreakValue
        {
            get { return m_MaxStreakValue; }
            set { m_MaxStreakValue = value; }
        }
        
        public int PlayerID
        {
            get { return m_PlayerID; }
            set { m_PlayerID = value; }
        }

        #endregion

    }
    #endregion
}
