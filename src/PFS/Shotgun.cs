/*
 * Builds and describes the Shotgun offensive formation. Shotgun(true) creates a new DepthChart,
 * names the formation and labels its eleven slots as quarterback, running back, three receivers,
 * tight end and a line running from left tackle to right tackle. Each of the first three rows of
 * every slot gets the same label and primary position. The parameterless constructor builds
 * nothing, leaving the depth chart to be filled by deserialization or the caller. GetPositionList
 * returns, for a slot number, the positions listed for that slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace PFS
{
    #region Shotgun
    [ProtoContract]
    [Serializable]
    public sealed class Shotgun : Formation
    {
        public Shotgun() { }

        /// <summary>
        /// Passing false leaves the object just as the parameterless constructor does, with no
        /// depth chart built.
        /// </summary>
        public Shotgun(bool needsInit)
        {
            if (needsInit)
            {
                InitializeNewDepthChart();
            }
        }

        /// <summary>
        /// The argument is matched as a slot number from 1 to 11, lining up with Slot_1 to Slot_11
        /// below. For example, 4 (a WR slot) returns WR, TE, RB, FB, and 9 (the center slot)
        /// returns C, G, T. Any value outside 1 to 11 falls through the switch and returns an empty
        /// list. A new list is built on every call, so callers may change it freely.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int depth)
        {
            List<Enums.Position> tempList = new List<Enums.Position>();
            switch (depth)
            {
                case 1:
                    tempList.Add(Enums.Position.QB);
                    break;
                case 2:
                    tempList.Add(Enums.Position.RB);
                    tempList.Add(Enums.Position.FB);
                    break;
                case 3:
                case 4:
                case 5:
                    tempList.Add(Enums.Position.WR);
                    tempList.Add(Enums.Position.TE);
                    tempList.Add(Enums.Position.RB);
                    tempList.Add(Enums.Position.FB);
                    break;
                case 6:
                    tempList.Add(Enums.Position.TE);
                    tempList.Add(Enums.Position.FB);
                    tempList.Add(Enums.Position.WR);
                    break;
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    tempList.Add(Enums.Position.C);
                    tempList.Add(Enums.Position.G);
                    tempList.Add(Enums.Position.T);
                    break;
            }
            return tempList;
        }

        private void InitializeNewDepthChart()
        {
            // Replaces whatever chart the formation held, so any earlier assignments are
            // discarded.
            DepthChart = new DepthChart(true);
            Name = Enums.Formation.Shotgun;
            Type = "Offense";

            //for each depth 
            for (int depth = 0; depth < 3; depth++)
            {

                // Rows 0 to 2 of every slot get the same label and position, so each Slot_n must
                // hold at least three entries or the indexing throws. The labels tell left and
                // right tackle and guard apart, although both sides share the T or G position.
                DepthChart.Slot_1[depth].SlotLabel = "QB";
                DepthChart.Slot_1[depth].PrimaryPosition = Enums.Position.QB;
                DepthChart.Slot_2[depth].SlotLabel = "RB";
                DepthChart.Slot_2[depth].PrimaryPosition = Enums.Position.RB;
                DepthChart.Slot_3[depth].SlotLabel = "WR";
                DepthChart.Slot_3[depth].PrimaryPosition = Enums.Position.WR;
                DepthChart.Slot_4[depth].SlotLabel = "WR";
                DepthChart.Slot_4[depth].PrimaryPosition = Enums.Position.WR;
                DepthChart.Slot_5[depth].SlotLabel = "WR";
                DepthChart.Slot_5[depth].PrimaryPosition = Enums.Position.WR;
                DepthChart.Slot_6[depth].SlotLabel = "TE";
                DepthChart.Slot_6[depth].PrimaryPosition = Enums.Position.TE;
                DepthChart.Slot_7[depth].SlotLabel = "LT";
                DepthChart.Slot_7[depth].PrimaryPosition = Enums.Position.T;
                DepthChart.Slot_8[depth].SlotLabel = "LG";
                DepthChart.Slot_8[depth].PrimaryPosition = Enums.Position.G;
                DepthChart.Slot_9[depth].SlotLabel = "C";
                DepthChart.Slot_9[depth].PrimaryPosition = Enums.Position.C;
                DepthChart.Slot_10[depth].SlotLabel = "RG";
                DepthChart.Slot_10[depth].PrimaryPosition = Enums.Position.G;
                DepthChart.Slot_11[depth].SlotLabel = "RT";
                DepthChart.Slot_11[depth].PrimaryPosition = Enums.Position.T;
            }
        }
    }
    #endregion
}
