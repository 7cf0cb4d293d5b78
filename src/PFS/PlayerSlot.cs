/*
 * Pairs a player id with a slot label, the positions that slot allows and one primary position, as
 * serializable formation data with no logic of its own.
 */
using System.Collections.Generic;

namespace PFS
{
    /// <summary>
    /// Container used within the formations. Contains a player along with their available slot positions.
    /// </summary>
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract()]
    public class PlayerSlot
    {
        #region Member Variables

        [global::ProtoBuf.ProtoMember(1)]
        private int m_PlayerID;
        [global::ProtoBuf.ProtoMember(2)]
        private string m_SlotLabel;
        /// <summary>
        /// The initializer and the constructor each create an empty list, so ValidPositions is
        /// non-null for a new instance. The setter still accepts any list, including null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        private List<Enums.Position> m_ValidPositions = new List<Enums.Position>();
        [global::ProtoBuf.ProtoMember(4)]
        private Enums.Position m_PrimaryPosition;

        #endregion

        public PlayerSlot()
        {
            PlayerID = 0;
            SlotLabel = string.Empty;
            ValidPositions = new List<Enums.Position>();
        }

        #region Properties
        public int PlayerID
        {
            get { return this.m_PlayerID; }
            set { this.m_PlayerID = value; }
        }
        public string SlotLabel
        {
            get { return this.m_SlotLabel; }
            set { this.m_SlotLabel = value; }
        }
        public List<Enums.Position> ValidPositions
        {
            get { return this.m_ValidPositions; }
            set { this.m_ValidPositions = value; }
        }
        /// <summary>
        /// The constructor leaves this at the enum's default value, and it is not checked against
        /// ValidPositions.
        /// </summary>
        public Enums.Position PrimaryPosition
        {
            get { return m_PrimaryPosition; }
            set { m_PrimaryPosition = value; }
        }

        #endregion
    }
}
