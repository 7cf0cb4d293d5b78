/*
 * Describes the dime defensive formation on top of Formation. Passing true to the constructor
 * builds a fresh depth chart and gives each of its eleven slots a label and a primary position.
 * GetPositionList uses the same slot numbers 1 to 11 to report the positions that a slot may take.
 * When you change a slot's primary position, check that slot's case in GetPositionList as well.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace PFS
{
    [ProtoContract]

    [System.Serializable]
    public sealed class Dime : Formation
    {
        /// <summary>
        /// This constructor leaves DepthChart, Name and Type unset, so this class adds nothing to
        /// the object.
        /// </summary>
        public Dime() { }
        public Dime(bool First)
        {
            // Passing false gives the same bare object as the parameterless constructor.
            if (First)
            {
                CreateNew();
            }
        }

        /// <summary>
        /// A new list is built on each call, so callers can change it without affecting later
        /// calls. Any slot outside 1 to 11 matches no case and gets an empty list rather than an
        /// exception. For example, slot 6 returns SS, LB, CB, LB, so a position can appear twice.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int Slot)
        {
            List<Enums.Position> Pos = new List<Enums.Position>();

            switch (Slot)
            {
                case 1:
                case 2:
                    Pos.Add(Enums.Position.DE);
                    Pos.Add(Enums.Position.DT);
                    break;
                case 3:
                case 4:
                    Pos.Add(Enums.Position.DE);
                    Pos.Add(Enums.Position.DT);
                    break;
                case 5:
                    Pos.Add(Enums.Position.LB);
                    Pos.Add(Enums.Position.LB);
                    Pos.Add(Enums.Position.DE);
                    break;
                case 6:
                case 7:
                    Pos.Add(Enums.Position.SS);
                    Pos.Add(Enums.Position.LB);
                    Pos.Add(Enums.Position.CB);
                    Pos.Add(Enums.Position.LB);
                    break;
                case 8:
                case 9:
                    Pos.Add(Enums.Position.SS);
                    Pos.Add(Enums.Position.CB);
                    break;
                case 10:
                    Pos.Add(Enums.Position.FS);
                    Pos.Add(Enums.Position.SS);
                    Pos.Add(Enums.Position.LB);
                    break;
                case 11:
                    Pos.Add(Enums.Position.SS);
                    Pos.Add(Enums.Position.LB);
                    Pos.Add(Enums.Position.LB);
                    break;
            }
            return Pos;
        }

        private void CreateNew()
        {
            // The loop below indexes 0 to 2 in every slot, so each slot must hold at least three
            // entries or the assignment throws.
            DepthChart = new DepthChart(true);
            Name = Enums.Formation.Dime;
            Type = "DIME";

            // Depth levels 0, 1 and 2 each get the same label and primary position as the starter.
            for (int i = 0; i < 3; i++)
            {
                DepthChart.Slot_1[i].SlotLabel          = "DE Right";
                DepthChart.Slot_1[i].PrimaryPosition    = Enums.Position.DE;

                DepthChart.Slot_2[i].SlotLabel          = "DE Left";
                DepthChart.Slot_2[i].PrimaryPosition    = Enums.Position.DE;

                DepthChart.Slot_3[i].SlotLabel          = "DT Right";
                DepthChart.Slot_3[i].PrimaryPosition    = Enums.Position.DT;

                DepthChart.Slot_4[i].SlotLabel          = "DT Left";
                DepthChart.Slot_4[i].PrimaryPosition    = Enums.Position.DT;

                DepthChart.Slot_5[i].SlotLabel          = "LB";
                DepthChart.Slot_5[i].PrimaryPosition    = Enums.Position.LB;

                DepthChart.Slot_6[i].SlotLabel          = "SS (Rover)";
                DepthChart.Slot_6[i].PrimaryPosition    = Enums.Position.SS;

                //7
                DepthChart.Slot_7[i].SlotLabel          = "SS (Rover)";
                DepthChart.Slot_7[i].PrimaryPosition    = Enums.Position.SS;

                DepthChart.Slot_8[i].SlotLabel          = "CB Right";
                DepthChart.Slot_8[i].PrimaryPosition    = Enums.Position.CB;

                DepthChart.Slot_9[i].SlotLabel          = "CB Left";
                DepthChart.Slot_9[i].PrimaryPosition    = Enums.Position.CB;

                // The FS primary position is in slot 10's allowed list, along with SS and
                // OLB.
                DepthChart.Slot_10[i].SlotLabel         = "FS";
                DepthChart.Slot_10[i].PrimaryPosition   = Enums.Position.FS;

                DepthChart.Slot_11[i].SlotLabel         = "OLB Right";
                DepthChart.Slot_11[i].PrimaryPosition   = Enums.Position.SS;
            }       

        }

        /*Slot#	Item A
1	DE Right
2	DE Left
3	DT Right
4	DT Left
5	LB
6	SS (Rover)
7	SS (Rover)
8	CB Right
9	CB Left
10	FS
11	OLB Right*/
    }
}
