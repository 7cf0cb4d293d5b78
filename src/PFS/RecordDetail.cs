/*
 * Holds one league record entry: which record and its type, the season and week it was set, the
 * player, team and opposing team involved, and its value. These are kept in protobuf-serialized
 * fields. The display properties resolve the stored IDs against SessionState.CurrentLeague each
 * time they are read, so their results depend on the league loaded at that moment. An ID of 0
 * means none. The string properties return one shared fallback string both for 0 and for an ID the
 * league cannot resolve.
 */
using PFS;
using PFS.Properties;
using System;
using System.Text;
using ProtoBuf;

namespace PFS
{
    [ProtoContract]
    [Serializable]
    public class RecordDetail
    {
        /// <summary>
        /// The ProtoMember numbers 1 to 8 identify these fields in serialized data, so renumbering
        /// or reusing one breaks reading data already saved.
        /// </summary>
        [ProtoMember(1)]
        private Enums.Records m_Record;

        [ProtoMember(2)]
        private Enums.RecordType m_RecordType;

        [ProtoMember(3)]
        private int m_Season;

        [ProtoMember(4)]
        private int m_Week;

        [ProtoMember(5)]
        private int m_PlayerID;

        [ProtoMember(6)]
        private int m_TeamID;

        [ProtoMember(7)]
        private int m_VsTeamID;

        [ProtoMember(8)]
        private double m_RecordValue;

        public RecordDetail() { }

        /// <summary>
        /// Leaves season, week, both team IDs and the value at 0, so Team then resolves through the
        /// player.
        /// </summary>
        public RecordDetail(Enums.Records record, Enums.RecordType type, int playerid)
        {
            Record = record;
            RecordType = type;
            PlayerID = playerid;
        }

        /// <summary>
        /// Skips the league lookup when PlayerID is 0. The fallback string is also returned when
        /// FindPlayer finds nothing.
        /// </summary>
        public string PlayerName
        {
            get
            {
                if (PlayerID == 0) { return StringTable.GetString(805543150); }
                Player p = SessionState.CurrentLeague.FindPlayer(PlayerID);
                if (p == null) { return StringTable.GetString(805543150); }
                return p.FullNameWithPosition;
            }
        }

        public string TeamMascot
        {
            get
            {
                if (TeamID == 0) { return StringTable.GetString(805543150); }
                Team t = SessionState.CurrentLeague.GetTeamById(TeamID);
                if (t != null) { return t.Mascot; }
                else { return StringTable.GetString(805543150); }
            }
        }

        public string TeamAbbreviation
        {
            get
            {
                if (TeamID == 0) { return StringTable.GetString(805543150); }
                Team t = SessionState.CurrentLeague.GetTeamById(TeamID);
                if (t != null) { return t.Abbreviation; }
                else { return StringTable.GetString(805543150); }
            }
        }

        /// <summary>
        /// A nonzero TeamID wins, and its lookup result is returned even when null, with no
        /// fallback to the player's team. For example, TeamID 0 and PlayerID 12 yields player 12's
        /// team, or null if the player or that player's team is missing.
        /// </summary>
        public Team Team
        {
            get
            {
                if (TeamID != 0) { return SessionState.CurrentLeague.GetTeamById(TeamID); }
                if (PlayerID != 0)
                {
                    Player p = SessionState.CurrentLeague.FindPlayer(PlayerID);
                    if (p != null && p.Team != null) { return p.Team; }
                    else { return null; }
                }
                return null;
            }
        }

        /// <summary>
        /// Resolves VsTeamID the same way TeamMascot resolves TeamID and returns the opposing
        /// team's mascot, not its abbreviation.
        /// </summary>
        public string VsTeam
        {
            get
            {
                if (VsTeamID == 0) { return StringTable.GetString(805543150); }
                Team t = SessionState.CurrentLeague.GetTeamById(VsTeamID);
                if (t != null) { return t.Mascot; }
                else { return StringTable.GetString(805543150); }
            }
        }

        public Enums.Records Record
        {
            get { return m_Record; }
            set { m_Record = value; }
        }

        public Enums.RecordType RecordType
        {
            get { return m_RecordType; }
            set { m_RecordType = value; }
        }

        /// <summary>
        /// Convert.ToInt16 converts the enum's underlying value and throws OverflowException if
        /// that value lies outside the Int16 range, as does RecordID.
        /// </summary>
        [Tag("RecordType")]
        public Int16 RecordTypeID
        {
            get { return Convert.ToInt16(m_RecordType); }
        }

        [Tag("RecordID")]
        public Int16 RecordID
        {
            get { return Convert.ToInt16(m_Record); }
        }

        /// <summary>
        /// Computed from Record through GameDataUtilities on every read, and neither stored nor
        /// serialized.
        /// </summary>
        public string RecordName
        {
            get { return GameDataUtilities.GetEnumValueDescription(Record); }
        }

        [Tag("Week")]
        public int Week
        {
            get { return m_Week; }
            set { m_Week = value; }
        }

        [Tag("Season")]
        public int Season
        {
            get { return m_Season; }
            set { m_Season = value; }
        }

        [Tag("PlayerID")]
        public int PlayerID
        {
            get { return m_PlayerID; }
            set { m_PlayerID = value; }
        }

        [Tag("TeamID")]
        public int TeamID
        {
            get { return m_TeamID; }
            set { m_TeamID = value; }
        }

        [Tag("VsTeamID")]
        public int VsTeamID
        {
            get { return m_VsTeamID; }
            set { m_VsTeamID = value; }
        }

        [Tag("RecordValue")]
        public double RecordValue
        {
            get { return m_RecordValue; }
            set { m_RecordValue = value; }
        }
    }

}
