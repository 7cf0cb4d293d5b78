/*
 * Defines the punting formation as a Formation with two parts. A default setup fills an
 * eleven-slot depth chart, giving each slot a label and a primary position. GetPositionList names
 * the positions each slot accepts. Only the constructor called with true runs the default setup.
 * Each default primary position is one of the positions GetPositionList returns for that slot, so
 * a change on one side needs the matching change on the other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProtoBuf;
using PFS;
using PFS.Properties;
using System.Text;

namespace PFS
{
    [ProtoContract]
    [Serializable]
    public sealed class Punt : Formation
    {
        /// <summary>
        /// Does no setup of its own, so DepthChart, Name and Type keep whatever Formation or a
        /// later assignment gives them.
        /// </summary>
        public Punt() { }

        /// <summary>
        /// Passing false behaves exactly like the parameterless constructor.
        /// </summary>
        public Punt(bool DEFAULT)
        {
            if (DEFAULT == true)
            {
                DEFAULT_SetupOFF();
            }
        }

        /// <summary>
        /// Builds a new list on every call. Slots are numbered 1 to 11, and any other number
        /// matches no case, so GetPositionList(0) or GetPositionList(12) returns an empty list.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int Slot)
        {
            List<Enums.Position> ret = new List<Enums.Position>();
            switch (Slot)
            {
                case 1:
                    ret.Add(Enums.Position.P);
                    ret.Add(Enums.Position.K);
                    break;
                // Slots 2 and 3 accept the same five positions, though each is written as its own
                // case.
                case 2:
                    ret.Add(Enums.Position.RB);
                    ret.Add(Enums.Position.FB);
                    ret.Add(Enums.Position.FS);
                    ret.Add(Enums.Position.CB);
                    ret.Add(Enums.Position.SS);
                    break;
                case 3:
                    ret.Add(Enums.Position.RB);
                    ret.Add(Enums.Position.FB);
                    ret.Add(Enums.Position.FS);
                    ret.Add(Enums.Position.CB);
                    ret.Add(Enums.Position.SS);
                    break;
                // Slots 4 and 5 share one list, though the default chart makes both WR.
                case 4:
                case 5:
                    ret.Add(Enums.Position.WR);
                    ret.Add(Enums.Position.TE);
                    ret.Add(Enums.Position.RB);
                    ret.Add(Enums.Position.FS);
                    ret.Add(Enums.Position.CB);
                    ret.Add(Enums.Position.SS);
                    break;
                case 6:
                    ret.Add(Enums.Position.TE);
                    ret.Add(Enums.Position.WR);
                    ret.Add(Enums.Position.FS);
                    ret.Add(Enums.Position.CB);
                    ret.Add(Enums.Position.SS);
                    break;
                // The five slots from 7 to 11 share one list, so T, G or C may fill any of them
                // whatever primary position the default chart gives each.
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    ret.Add(Enums.Position.T);
                    ret.Add(Enums.Position.G);
                    ret.Add(Enums.Position.C);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Replaces any existing DepthChart with a new one, then sets Name and Type. The loop
        /// writes entries 0 to 2 of every slot, so each slot of the new chart must hold at least
        /// three entries or the indexing throws.
        /// </summary>
        private void DEFAULT_SetupOFF()
        {
            DepthChart = new PFS.DepthChart(true);
            Name = Enums.Formation.Punt;
            Type = StringTable.GetString(805526682);

            // All three entries of a slot get the same label and primary position, e.g. every
            // Slot_7 entry gets T.
            for (int i = 0; i < 3; i++)
            {
                DepthChart.Slot_1[i].SlotLabel = StringTable.GetString(805527936);
                DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.P;
                DepthChart.Slot_2[i].SlotLabel = StringTable.GetString(805529201);
                DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.RB;
                DepthChart.Slot_3[i].SlotLabel = StringTable.GetString(805527945);
                DepthChart.Slot_3[i].PrimaryPosition = Enums.Position.FB;
                DepthChart.Slot_4[i].SlotLabel = StringTable.GetString(805534022);
                DepthChart.Slot_4[i].PrimaryPosition = Enums.Position.WR;
                DepthChart.Slot_5[i].SlotLabel = StringTable.GetString(805533872);
                DepthChart.Slot_5[i].PrimaryPosition = Enums.Position.WR;
                DepthChart.Slot_6[i].SlotLabel = StringTable.GetString(805529154);
                DepthChart.Slot_6[i].PrimaryPosition = Enums.Position.TE;
                DepthChart.Slot_7[i].SlotLabel = StringTable.GetString(805529315);
                DepthChart.Slot_7[i].PrimaryPosition = Enums.Position.T;
                DepthChart.Slot_8[i].SlotLabel = StringTable.GetString(805529329);
                DepthChart.Slot_8[i].PrimaryPosition = Enums.Position.G;
                DepthChart.Slot_9[i].SlotLabel = StringTable.GetString(805529255);
                DepthChart.Slot_9[i].PrimaryPosition = Enums.Position.C;
                DepthChart.Slot_10[i].SlotLabel = StringTable.GetString(805529320);
                DepthChart.Slot_10[i].PrimaryPosition = Enums.Position.G;
                DepthChart.Slot_11[i].SlotLabel = StringTable.GetString(805529306);
                DepthChart.Slot_11[i].PrimaryPosition = Enums.Position.T;
            }
        }
    }
}
