/*
 * Holds a formation's depth chart: eleven numbered slots, each an array of three PlayerSlot
 * entries where index 0 is the first line and 1 and 2 follow. A PlayerID of 0 marks an empty
 * entry, which IsValid, ResetInvalidSlot and Reset all rely on. Only the init constructor
 * allocates the arrays; formations then label them, and ResetInvalidSlots reconciles entries with
 * a team's roster. IsSet is only ever cleared in this class, by Init, Reset, or an empty slot or
 * lost starter; nothing here sets it true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PFS
{
    [Serializable()]
    [ProtoBuf.ProtoContract()]
    public class DepthChart
    {
        /// <summary>
        /// Protobuf member numbers 1 to 12 identify each field in serialized data, so renumbering
        /// them breaks reading data written earlier.
        /// </summary>
        [ProtoBuf.ProtoMember(1)]
        private PlayerSlot[] slot_1;

        [ProtoBuf.ProtoMember(2)]
        private PlayerSlot[] slot_2;

        [ProtoBuf.ProtoMember(3)]
        private PlayerSlot[] slot_3;

        [ProtoBuf.ProtoMember(4)]
        private PlayerSlot[] slot_4;

        [ProtoBuf.ProtoMember(5)]
        private PlayerSlot[] slot_5;

        [ProtoBuf.ProtoMember(6)]
        private PlayerSlot[] slot_6;

        [ProtoBuf.ProtoMember(7)]
        private PlayerSlot[] slot_7;

        [ProtoBuf.ProtoMember(8)]
        private PlayerSlot[] slot_8;

        [ProtoBuf.ProtoMember(9)]
        private PlayerSlot[] slot_9;

        [ProtoBuf.ProtoMember(10)]
        private PlayerSlot[] slot_10;

        [ProtoBuf.ProtoMember(11)]
        private PlayerSlot[] slot_11;

        [ProtoBuf.ProtoMember(12)]
        private bool m_IsSet;

        /// <summary>
        /// Leaves every slot array null; IsValid, ListedOnDepthChart, Reset and ResetInvalidSlots
        /// throw a NullReferenceException until the arrays are assigned.
        /// </summary>
        public DepthChart()
        {
        }

        public DepthChart(bool init)
        {
            if (init)
                Init();
        }

        /// <summary>
        /// Each slot gets three fresh PlayerSlot objects from GameDataUtilities.CreateInstances,
        /// cast to PlayerSlot[]; Cover2, Defense34 and Defense43 write indexes 0 to 2 in their Init
        /// loops, so the size 3 must stay in step with them.
        /// </summary>
        private void Init()
        {
            Slot_1 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_2 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_3 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_4 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_5 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_6 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_7 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_8 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_9 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_10 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            Slot_11 = (PlayerSlot[])GameDataUtilities.CreateInstances(3, typeof(PlayerSlot), new object[0]);
            IsSet = false;
        }

        /// <summary>
        /// Maps a 1-based slot number to its array; 0, 12 or any other number returns null, so
        /// callers must check before indexing. The array returned is the stored one, so changes to
        /// its entries change the chart.
        /// </summary>
        public PlayerSlot[] GetSlot(int Slot)
        {
            switch (Slot)
            {
                case 1:
                    return Slot_1;
                case 2:
                    return Slot_2;
                case 3:
                    return Slot_3;
                case 4:
                    return Slot_4;
                case 5:
                    return Slot_5;
                case 6:
                    return Slot_6;
                case 7:
                    return Slot_7;
                case 8:
                    return Slot_8;
                case 9:
                    return Slot_9;
                case 10:
                    return Slot_10;
                case 11:
                    return Slot_11;
            }
            return null;
        }

        public bool IsSet
        {
            get { return m_IsSet; }
            set { m_IsSet = value; }
        }
        /// <summary>
        /// True only when the first entry of all eleven slots holds a nonzero PlayerID; backups at
        /// indexes 1 and 2 are not checked, nor whether the players are still on the team.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (Slot_1[0].PlayerID == 0)
                    return false;
                if (Slot_2[0].PlayerID == 0)
                    return false;
                if (Slot_3[0].PlayerID == 0)
                    return false;
                if (Slot_4[0].PlayerID == 0)
                    return false;
                if (Slot_5[0].PlayerID == 0)
                    return false;
                if (Slot_6[0].PlayerID == 0)
                    return false;
                if (Slot_7[0].PlayerID == 0)
                    return false;
                if (Slot_8[0].PlayerID == 0)
                    return false;
                if (Slot_9[0].PlayerID == 0)
                    return false;
                if (Slot_10[0].PlayerID == 0)
                    return false;
                if (Slot_11[0].PlayerID == 0)
                    return false;
                return true;
            }
        }
        public bool ListedOnDepthChart(int PlayerID, int line)
        {
            line++;
            for (int i = line - 1; i >= 0; i--)
            {
                if (Slot_1[i].PlayerID == PlayerID)
                    return true;
                if (Slot_2[i].PlayerID == PlayerID)
                    return true;
                if (Slot_3[i].PlayerID == PlayerID)
                    return true;
                if (Slot_4[i].PlayerID == PlayerID)
                    return true;
                if (Slot_5[i].PlayerID == PlayerID)
                    return true;
                if (Slot_6[i].PlayerID == PlayerID)
                    return true;
                if (Slot_7[i].PlayerID == PlayerID)
                    return true;
                if (Slot_8[i].PlayerID == PlayerID)
                    return true;
                if (Slot_9[i].PlayerID == PlayerID)
                    return true;
                if (Slot_10[i].PlayerID == PlayerID)
                    return true;
                if (Slot_11[i].PlayerID == PlayerID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Runs ResetInvalidSlot on all eleven slots in order; each call can clear IsSet, so one
        /// bad slot leaves it false even if the rest are fine.
        /// </summary>
        public void ResetInvalidSlots(Team t)
        {
            ResetInvalidSlot(Slot_1, t);
            ResetInvalidSlot(Slot_2, t);
            ResetInvalidSlot(Slot_3, t);
            ResetInvalidSlot(Slot_4, t);
            ResetInvalidSlot(Slot_5, t);
            ResetInvalidSlot(Slot_6, t);
            ResetInvalidSlot(Slot_7, t);
            ResetInvalidSlot(Slot_8, t);
            ResetInvalidSlot(Slot_9, t);
            ResetInvalidSlot(Slot_10, t);
            ResetInvalidSlot(Slot_11, t);
        }

        /// <summary>
        /// Requires at least three entries. A fully empty slot clears IsSet and returns unchanged.
        /// Otherwise each entry whose player team t cannot find by ID is emptied; only losing the
        /// index 0 player clears IsSet, so a removed backup just leaves a gap.
        /// </summary>
        public void ResetInvalidSlot(PlayerSlot[] slot, Team t)
        {
            if (slot[0].PlayerID == 0 && slot[1].PlayerID == 0 && slot[2].PlayerID == 0)
            {
                IsSet = false;
                return;
            }
            for (int i = 0; i <= 2; i++)
            {
                // Entries already 0 are skipped, so empty places need no roster lookup.
                if (slot[i].PlayerID != 0 && t.GetPlayerByID(slot[i].PlayerID) == null)
                {
                    slot[i].PlayerID = 0;
                    if (i == 0)
                        IsSet = false;
                }
            }
        }

        /// <summary>
        /// Empties all 33 entries but keeps the PlayerSlot objects, so the SlotLabel and
        /// PrimaryPosition a formation's Init assigned survive the reset.
        /// </summary>
        public void Reset()
        {
            Slot_1[0].PlayerID = 0;
            Slot_1[1].PlayerID = 0;
            Slot_1[2].PlayerID = 0;

            Slot_2[0].PlayerID = 0;
            Slot_2[1].PlayerID = 0;
            Slot_2[2].PlayerID = 0;

            Slot_3[0].PlayerID = 0;
            Slot_3[1].PlayerID = 0;
            Slot_3[2].PlayerID = 0;

            Slot_4[0].PlayerID = 0;
            Slot_4[1].PlayerID = 0;
            Slot_4[2].PlayerID = 0;

            Slot_5[0].PlayerID = 0;
            Slot_5[1].PlayerID = 0;
            Slot_5[2].PlayerID = 0;

            Slot_6[0].PlayerID = 0;
            Slot_6[1].PlayerID = 0;
            Slot_6[2].PlayerID = 0;

            Slot_7[0].PlayerID = 0;
            Slot_7[1].PlayerID = 0;
            Slot_7[2].PlayerID = 0;

            Slot_8[0].PlayerID = 0;
            Slot_8[1].PlayerID = 0;
            Slot_8[2].PlayerID = 0;

            Slot_9[0].PlayerID = 0;
            Slot_9[1].PlayerID = 0;
            Slot_9[2].PlayerID = 0;

            Slot_10[0].PlayerID = 0;
            Slot_10[1].PlayerID = 0;
            Slot_10[2].PlayerID = 0;

            Slot_11[0].PlayerID = 0;
            Slot_11[1].PlayerID = 0;
            Slot_11[2].PlayerID = 0;

            IsSet = false;
        }

        /// <summary>
        /// The Slot_n properties hand out the stored array itself; assigning an array shorter than
        /// three would break the index 0 to 2 access used throughout this class.
        /// </summary>
        public PlayerSlot[] Slot_1
        {
            get { return slot_1; }
            set { slot_1 = value; }
        }
        public PlayerSlot[] Slot_2
        {
            get { return slot_2; }
            set { slot_2 = value; }
        }
        public PlayerSlot[] Slot_3
        {
            get { return slot_3; }
            set { slot_3 = value; }
        }
        public PlayerSlot[] Slot_4
        {
            get { return slot_4; }
            set { slot_4 = value; }
        }
        public PlayerSlot[] Slot_5
        {
            get { return slot_5; }
            set { slot_5 = value; }
        }
        public PlayerSlot[] Slot_6
        {
            get { return slot_6; }
            set { slot_6 = value; }
        }
        public PlayerSlot[] Slot_7
        {
            get { return slot_7; }
            set { slot_7 = value; }
        }
        public PlayerSlot[] Slot_8
        {
            get { return slot_8; }
            set { slot_8 = value; }
        }
        public PlayerSlot[] Slot_9
        {
            get { return slot_9; }
            set { slot_9 = value; }
        }
        public PlayerSlot[] Slot_10
        {
            get { return slot_10; }
            set { slot_10 = value; }
        }
        public PlayerSlot[] Slot_11
        {
            get { return slot_11; }
            set { slot_11 = value; }
        }
    }
}
