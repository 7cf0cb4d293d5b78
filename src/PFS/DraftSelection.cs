/*
 * Records a completed draft selection (player, team, season, round, pick, draft value and
 * position) as a protobuf-net contract that is also marked [Serializable]. Team and Player are
 * read-only lookups in SessionState.CurrentLeague by TeamID and PlayerID; they carry no tag and
 * are not stored.
 */
#region

using System;
using ProtoBuf;

#endregion

namespace PFS
{
    [Serializable]
    [ProtoContract]
    public class DraftSelection
    {
        /// <summary>
        /// The fields are declared out of tag order. protobuf-net goes by the tag numbers, so the
        /// declaration order may change freely but the numbers must not.
        /// </summary>
        [ProtoMember(7)] private double m_DraftValue;
        [ProtoMember(5)] private int m_Pick;
        [ProtoMember(2)] private int m_PlayerID;
        [ProtoMember(6)] private Enums.Position m_Position;
        [ProtoMember(4)] private int m_Round;
        [ProtoMember(1)] private int m_Season;
        [ProtoMember(3)] private int m_TeamID;

        public DraftSelection()
        {
        }

        /// <summary>
        /// The parameter names match the property names, so "this." is what makes each assignment
        /// reach the property instead of the parameter.
        /// </summary>
        public DraftSelection(int PlayerID, int TeamID, int Season, int Round, int Pick, double DraftValue, Enums.Position Position)
        {
            this.PlayerID = PlayerID;
            this.TeamID = TeamID;
            this.Season = Season;
            this.Round = Round;
            this.Pick = Pick;
            this.DraftValue = DraftValue;
            this.Position = Position;
        }

        #region Properties

        public int Season
        {
            get { return m_Season; }
            set { m_Season = value; }
        }

        public int PlayerID
        {
            get { return m_PlayerID; }
            set { m_PlayerID = value; }
        }

        public int TeamID
        {
            get { return m_TeamID; }
            set { m_TeamID = value; }
        }

        public int Round
        {
            get { return m_Round; }
            set { m_Round = value; }
        }

        public int Pick
        {
            get { return m_Pick; }
            set { m_Pick = value; }
        }

        public double DraftValue
        {
            get { return m_DraftValue; }
            set { m_DraftValue = value; }
        }

        public Enums.Position Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        }

        /// <summary>
        /// Recomputed on every read, so it reflects whichever league is loaded and fails if none
        /// is.
        /// </summary>
        public string Team
        {
            get { return SessionState.CurrentLeague.GetTeamById(TeamID).Mascot; }
        }

        public string Player
        {
            get { return SessionState.CurrentLeague.FindPlayer(PlayerID).FullName; }
        }

        #endregion
    }
}
