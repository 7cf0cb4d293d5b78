/*
 * Persisted record for one slot: an id, a ball-carrier percentage, a list of actions next to a
 * single action string, and receiver and rusher flags. These are stored under protobuf tags 1 to
 * 6, and those numbers must stay fixed for saved data to load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace PFS
{
    #region Slot
    [ProtoContract]
    [Serializable]
    public class Slot
    {
        [ProtoMember(1)]
        int m_SlotID;

        [ProtoMember(2)]
        int m_BallCarrierPct;

        /// <summary>
        /// Set here and again in the constructor, so Actions starts as an empty list rather than
        /// null.
        /// </summary>
        [ProtoMember(3)]
        List<Action> m_Actions = new List<Action>();

        [ProtoMember(4)]
        bool m_ValidReceiver;

        [ProtoMember(5)]
        bool m_ValidRusher;

        /// <summary>
        /// Stored under its own tag, apart from m_Actions; nothing in this class keeps the string
        /// and the list in step.
        /// </summary>
        [ProtoMember(6)]
        string m_Action;

        public Slot()
        {
            Actions = new List<Action>();
        }

        public int SlotID
        {
            get { return m_SlotID; }
            set { m_SlotID = value; }
        }
        public int BallCarrierPct
        {
            get { return m_BallCarrierPct; }
            set { m_BallCarrierPct = value; }
        }
        public List<Action> Actions
        {
            get { return m_Actions; }
            set { m_Actions = value; }
        }
        public bool ValidReceiver
        {
            get { return m_ValidReceiver; }
            set { m_ValidReceiver = value; }
        }
        public bool ValidRusher
        {
            get { return m_ValidRusher; }
            set { m_ValidRusher = value; }
        }
        public string Action
        {
            get { return m_Action; }
            set { m_Action = value; }
        }

    }
    #endregion
}
